// Stand-in of the Unity engine: UnityEngine.GUI (immediate-mode GUI). Nothing is drawn: a button
// reports a click of the mouse that EngineHost.SetInput feeds, a text field takes the text typed
// while the mouse is on it; the colour is kept.
namespace UnityEngine
{
	public class GUI
	{
		public static Color color { get; set; } = Color.white;

		/// <summary>
		/// A click on the button: the left mouse button released in this frame with the mouse on its
		/// rectangle (GUI space: y down from the top of the screen).
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Vector3 mouse = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
		}

		/// <summary>
		/// The text, with what is typed in this frame while the mouse is on the field ('\b' erases
		/// the last character).
		/// </summary>
		public static string TextField(Rect position, string text)
		{
			Vector3 mouse = Input.mousePosition;
			if (!position.Contains(new Vector2(mouse.x, Screen.height - mouse.y)))
			{
				return text;
			}
			foreach (char c in Input.inputString)
			{
				text = c == '\b' ? text.Substring(0, System.Math.Max(0, text.Length - 1)) : text + c;
			}
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}
}
