// Stand-in for Unity's Component; Unity is not in the repo.
namespace UnityEngine {
	public class Component : Object {
		/// <summary>
		/// A settable field in this stub; Unity's gameObject is a read-only property.
		/// </summary>
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
}
