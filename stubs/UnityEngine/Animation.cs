// Stand-in for Unity's Animation; Unity is not in the repo. Play writes the clip's name and sends the clip's event, if the level gives it one.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Animation : Component {
		public Dictionary<string, string> events = new Dictionary<string, string>();

		public void Play (string animation) {
			Console.WriteLine("animation " + animation);
			if (events.TryGetValue(animation, out string method)) gameObject.SendMessage(method);
		}
	}
}
