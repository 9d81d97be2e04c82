using UnityEngine;

/// <summary>
/// View of the battle switch screen: the switch animation, played forward to cover the screen and
/// backward to uncover it, and the return button.
/// </summary>
public class UI_SwitchBattle_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Return;
	public UITween_Position Tween_Anime;

	public void SetButton_Return(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Return, fun_target, fun_name, fun_par);
	}

	public void PlayAnime(bool isForward)
	{
		Tween_Anime.Play(isForward, true);
	}

	/// <summary>
	/// How long the animation takes to finish, its delay included.
	/// </summary>
	public float GetPlayTime()
	{
		return Tween_Anime.Delay + Tween_Anime.Duration;
	}
}
