// Stand-in for Unity's Color; Unity is not in the repo.
namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;
		public static readonly Color red = new Color { r = 1f, a = 1f };
	}
}
