// Stand-in for Unity's Camera; Unity is not in the repo. main is the camera of the object tagged MainCamera.
namespace UnityEngine {
	public class Camera : Component {
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }
	}
}
