// Stand-in for the engine's player loop, which Unity runs and is not in the repo: frames, scripts' Start and Update, level loads.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static int pending = -1;
		public static bool quit;

		// Start runs once, before the first Update, for each enabled script on an active object.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			MonoBehaviour[] waiting;
			while ((waiting = Running().Where(s => !s.started).ToArray()).Length > 0) {
				foreach (MonoBehaviour script in waiting) {
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in Running().ToArray()) Call(script, "Update", null);
			if (pending >= 0) {
				foreach (GameObject gameObject in GameObject.level.ToArray()) Object.Destroy(gameObject);
				Application.loadedLevel = pending;
				pending = -1;
				Levels.Build(Application.loadedLevel);
			}
		}

		// Runs frames until any level asked for has loaded and every script has started.
		public static void Settle () {
			while (pending >= 0 || Running().Any(s => !s.started)) Frame(0f);
		}

		static IEnumerable<MonoBehaviour> Running () {
			return GameObject.level.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(s => s.enabled);
		}

		internal static void Call (object target, string method, object value) {
			MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found != null) found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : new[] { value }, null);
		}
	}
}
