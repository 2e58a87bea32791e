// Stand-in for Unity's AudioClip; Unity is not in the repo. A blank placeholder that carries only a name.
namespace UnityEngine {
	public class AudioClip : Object {
	}
}
