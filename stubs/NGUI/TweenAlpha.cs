// Stands in for TweenAlpha of the NGUI UI plug-in: tweens the alpha of the widget or panel on the
// same object.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		float a = from * (1f - factor) + to * factor;
		UIWidget w = GetComponent<UIWidget>();
		if (w != null)
		{
			w.alpha = a;
		}
		else
		{
			UIPanel p = GetComponent<UIPanel>();
			if (p != null) p.alpha = a;
		}
	}
}
