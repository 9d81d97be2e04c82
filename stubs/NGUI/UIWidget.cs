// Stands in for UIWidget of the NGUI UI plug-in: the base of sprites and labels, keeping colour,
// alpha, depth and size. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth = 0;
	public int width = 100;
	public int height = 100;

	/// <summary>
	/// The alpha is the alpha of the colour.
	/// </summary>
	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}

	public void SetDimensions(int w, int h)
	{
		width = w;
		height = h;
	}

	public virtual void MakePixelPerfect()
	{
	}
}
