// Stands in for UISprite of the NGUI UI plug-in: a widget showing one sprite of an atlas. It keeps
// the atlas, sprite name and fill amount.
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}

	/// <summary>
	/// Takes the size of the sprite in the atlas; keeps the size when the atlas lacks the sprite.
	/// </summary>
	public override void MakePixelPerfect()
	{
		UISpriteData sp = (atlas != null) ? atlas.GetSprite(spriteName) : null;
		if (sp != null)
		{
			width = sp.width;
			height = sp.height;
		}
	}
}
