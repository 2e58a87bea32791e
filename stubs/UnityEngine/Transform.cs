// Stand-in for Unity's Transform; Unity is not in the repo. position is the world position.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
			}
		}

		public void Translate (float x, float y, float z) {
			position = position + new Vector3(x, y, z);
			foreach (Transform child in children) child.Translate(x, y, z);
		}

		public Transform FindChild (string name) {
			return children.Find(c => c.name == name);
		}
	}
}
