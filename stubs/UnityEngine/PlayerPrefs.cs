// Stand-in for Unity's PlayerPrefs; Unity is not in the repo. Values are kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine {
	public static class PlayerPrefs {
		/// <summary>
		/// Unity's PlayerPrefs exposes no table of its entries; this one lets the host's prefs
		/// command list them.
		/// </summary>
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt (string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0f) { return Get(key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }

		public static void DeleteAll () {
			values.Clear();
		}

		static T Get<T> (string key, T defaultValue) {
			return values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;
		}
	}
}
