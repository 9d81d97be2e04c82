using UnityEngine;

/// <summary>
/// View of the defense intro: a cover that fades in and out, calling fun_name on fun_target when
/// a fade ends, and the intro animation, whose length is set by SetAnimeTime.
/// </summary>
public class UI_IntoDefense_Update : MonoBehaviour
{
	public UITween_AlphaPanel Tween_Fade;
	public UITween_Position Tween_Anime;

	public void SetAnimeTime(float t)
	{
		Tween_Anime.Duration = t;
	}

	/// <summary>
	/// The cover goes from shown to clear.
	/// </summary>
	public void SetFadeOut(float duration, float delay, GameObject fun_target, string fun_name, object fun_par)
	{
		Tween_Fade.Play(false, true, duration, delay, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// The cover goes from clear to shown.
	/// </summary>
	public void SetFadeIn(float duration, float delay, GameObject fun_target, string fun_name, object fun_par)
	{
		Tween_Fade.Play(true, true, duration, delay, fun_target, fun_name, fun_par);
	}
}
