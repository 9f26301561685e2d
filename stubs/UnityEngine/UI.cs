// A plain stand-in for the Unity engine's UI, written from the callers in src/. Nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Transform rectTransform { get { return transform; } }
	}

	public class Image : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Button : Component {}
}
