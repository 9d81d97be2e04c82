using UnityEngine;

/// <summary>
/// View of the curtain: a black cover faded to the given alpha, and a line of text over it.
/// </summary>
public class UI_Curtain_Update : MonoBehaviour
{
	public TweenAlpha Tween_Black;
	public UILabel Label_Show;

	public float BlackAnime_Duration = 0.5f;

	/// <summary>
	/// Fades the cover from the alpha it last faded to, to Alpha (0 clear, 1 black).
	/// </summary>
	public void Play_BlackAnime(float Alpha)
	{
		UI_Manager.SetTween(Tween_Black, UITweener.Method.Linear, UITweener.Style.Once, true, 0f, BlackAnime_Duration, 0, Tween_Black.to, Alpha);
		UI_Manager.PlayTween(Tween_Black, true, true);
	}

	public void ShowString(string ShowString)
	{
		Label_Show.text = ShowString;
	}
}
