// Stand-in for Unity's Random; Unity is not in the repo.
namespace UnityEngine {
	public static class Random {
		static System.Random random = new System.Random();

		public static int Range (int min, int max) {
			return random.Next(min, max);
		}
	}
}
