// Stand-in for Unity's GameObject; Unity is not in the repo. level holds the loaded level's objects in the order they were made.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		internal static List<GameObject> level = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			level.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (!transform.parent || transform.parent.gameObject.activeInHierarchy); }
		}
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component component in components) {
				if (component is T found) return found;
			}
			return null;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the method, public or private, on each script of an active object.
		public void SendMessage (string methodName, object value = null) {
			// A message no script handles is ignored here, unlike Unity, whose default
			// RequireReceiver option logs an error.
			if (!activeInHierarchy) return;
			foreach (Component component in components.ToArray()) {
				if (component is MonoBehaviour) Engine.Call(component, methodName, value);
			}
		}

		public static GameObject Find (string name) {
			return level.Find(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return level.Find(g => g.tag == tag && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return level.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}
}
