// Stand-in for Unity's Time; Unity is not in the repo. Engine.Frame sets deltaTime.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
	}
}
