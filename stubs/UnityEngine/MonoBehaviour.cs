// Stand-in for Unity's MonoBehaviour; Unity is not in the repo. Engine.Frame runs Start and Update.
using System;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool started;

		public static void print (object message) {
			Console.WriteLine(message);
		}
	}
}
