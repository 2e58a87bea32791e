// Stand-in for Unity's AudioSource; Unity is not in the repo. A sound is one written line.
using System;

namespace UnityEngine {
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("sound " + clip.name);
		}
	}
}
