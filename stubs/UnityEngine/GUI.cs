// Stand-in of the Unity engine: UnityEngine.GUI (immediate-mode GUI). Nothing is drawn and nobody
// clicks: a button reports not clicked, a text field keeps its text; the colour is kept.
namespace UnityEngine
{
	public class GUI
	{
		public static Color color { get; set; } = Color.white;

		public static bool Button(Rect position, string text)
		{
			return false;
		}

		public static string TextField(Rect position, string text)
		{
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}
}
