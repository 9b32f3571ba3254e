// Stand-in for Unity's UI components on the menu canvas: only Text.text and Image.sprite.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
