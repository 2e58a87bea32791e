// Stand-in for Unity's Object; Unity is not in the repo. A destroyed object is false in an if.
namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object obj) {
			return obj != null && !obj.destroyed;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = Copy(source, position - source.transform.position);
			copy.name = source.name + "(Clone)";
			return copy;
		}

		static GameObject Copy (GameObject source, Vector3 offset) {
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = source.transform.position + offset;
			foreach (Component component in source.components) {
				if (component is Transform) continue;
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform.children) {
				Copy(child.gameObject, offset).transform.parent = copy.transform;
			}
			return copy;
		}

		// The object leaves the level and its parent's children, but keeps its name and parent.
		public static void Destroy (Object obj) {
			// Takes effect at once and accepts only a GameObject in this stub; Unity removes the
			// object after the current Update loop and can also destroy a single component.
			GameObject gameObject = (GameObject)obj;
			if (gameObject.transform.parent) gameObject.transform.parent.children.Remove(gameObject.transform);
			Remove(gameObject);
		}

		static void Remove (GameObject gameObject) {
			gameObject.destroyed = true;
			GameObject.level.Remove(gameObject);
			foreach (Component component in gameObject.components) component.destroyed = true;
			foreach (Transform child in gameObject.transform.children) Remove(child.gameObject);
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			return GameObject.level.FindAll(g => g.activeInHierarchy && g.GetComponent<T>()).ConvertAll(g => g.GetComponent<T>()).ToArray();
		}
	}
}
