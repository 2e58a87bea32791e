// Stand-in for Unity's GUIText; Unity is not in the repo.
namespace UnityEngine {
	public class GUIText : Component {
		public string text;
	}
}
