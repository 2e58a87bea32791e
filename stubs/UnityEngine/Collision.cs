// Stand-in for Unity's Collision; Unity and its physics engine are not in the repo.
namespace UnityEngine {
	public class Collision {
	}
}
