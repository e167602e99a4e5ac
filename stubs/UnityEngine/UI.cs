// Stand-in for the game engine's interface parts (UnityEngine.UI): images and texts, printed by
// the start, never drawn.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
		public float fillAmount = 1;
	}

	public class Text : Behaviour {
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}
}
