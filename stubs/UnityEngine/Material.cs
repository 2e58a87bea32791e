// Stand-in for Unity's Material; Unity is not in the repo. A struct, so that each copied renderer has its own.
namespace UnityEngine {
	public struct Material {
		public Color color;
	}
}
