// Stand-in for Unity's Renderer; Unity is not in the repo.
namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}
}
