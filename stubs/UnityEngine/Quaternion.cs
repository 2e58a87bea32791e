// Stand-in for Unity's Quaternion; Unity is not in the repo. Nothing is rotated here.
namespace UnityEngine {
	public struct Quaternion {
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion();
		}
	}
}
