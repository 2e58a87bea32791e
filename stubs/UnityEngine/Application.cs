// Stand-in for Unity's Application; Unity is not in the repo. A level asked for loads at the end of the frame.
using System;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index) {
			Engine.pending = index;
		}

		public static void OpenURL (string url) {
			Console.WriteLine("open " + url);
		}

		public static void Quit () {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}
}
