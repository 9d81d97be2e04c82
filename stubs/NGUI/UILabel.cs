// Stands in for UILabel of the NGUI UI plug-in: a widget showing text. It keeps the text, font,
// font size and effect settings.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
	}

	public Font trueTypeFont;
	public int fontSize = 16;
	public Effect effectStyle = Effect.None;
	public Color effectColor = new Color(0f, 0f, 0f, 1f);
	public Vector2 effectDistance = new Vector2(1f, 1f);

	// Serialized as NGUI keeps it, so a view's text (a format some screens fill in) comes with its copies.
	[SerializeField]
	string mText = "";

	/// <summary>
	/// Null is kept as an empty string.
	/// </summary>
	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}
}
