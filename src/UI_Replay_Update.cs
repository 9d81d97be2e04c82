using UnityEngine;

/// <summary>
/// View of the replay screen: return, speed and replay buttons, the battle clock and speed, both
/// players, and the result panel with the evaluation, star changes and resources.
/// </summary>
public class UI_Replay_Update : MonoBehaviour
{
	public UIButtonMessage_Plus Button_Retrun;
	public UIButtonMessage_Plus Button_Play_Speed;
	public UIButtonMessage_Plus Button_Repaly;

	public UILabel Label_Time;
	public UILabel Label_Speed;

	public UILabel Attaker_Name;
	public UILabel Attaker_Star;
	public UISprite Attaker_Icon;
	public UILabel Denfender_Name;
	public UILabel Denfender_Star;
	public UISprite Denfender_Icon;

	public GameObject Result;
	public UILabel Label_Evaluate;
	public GameObject Attaker_Win;
	public GameObject Denfender_Win;
	public UILabel Attaker_Star_Change;
	public UILabel Denfender_Star_Change;
	public UILabel Res1_Rob;
	public UILabel Res2_Rob;
	public UILabel Res1_Rew;
	public UILabel Res2_Rew;

	public void SetButton_Retrun(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Retrun, fun_target, fun_name, fun_par);
	}

	public void SetButton_Play_Speed(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Play_Speed, fun_target, fun_name, fun_par);
	}

	public void SetButton_Repaly(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Button_Repaly, fun_target, fun_name, fun_par);
	}

	public void Set_Result_Show(bool is_show)
	{
		Result.SetActive(is_show);
	}

	/// <summary>
	/// Shown as minutes and seconds, for example 75 as "01:15".
	/// </summary>
	public void Set_Time(int Seconds)
	{
		Label_Time.text = (Seconds / 60).ToString("00") + ":" + (Seconds % 60).ToString("00");
	}

	/// <summary>
	/// The play speed as a factor, for example "x2".
	/// </summary>
	public void Set_Speed(int time)
	{
		Label_Speed.text = "x" + time.ToString();
	}

	public void Set_Player_info(string Attaker_name, int Attaker_Star, int AttakerIconID, string Denfender_name, int Denfender_Star, int DenfenderIconID)
	{
		Attaker_Name.text = Attaker_name;
		this.Attaker_Star.text = Attaker_Star.ToString();
		Attaker_Icon.spriteName = GetIconName(AttakerIconID);
		Denfender_Name.text = Denfender_name;
		this.Denfender_Star.text = Denfender_Star.ToString();
		Denfender_Icon.spriteName = GetIconName(DenfenderIconID);
	}

	public void Set_Battler_Result(UI_Type_BattleEvaluate type, bool Attaker_win, int Attaker_Star_Change, int Denfender_Star_Change)
	{
		Label_Evaluate.text = type.ToString();
		Attaker_Win.SetActive(Attaker_win);
		Denfender_Win.SetActive(!Attaker_win);
		this.Attaker_Star_Change.text = Attaker_Star_Change.ToString("+0;-0;0");
		this.Denfender_Star_Change.text = Denfender_Star_Change.ToString("+0;-0;0");
	}

	/// <summary>
	/// Gold and crystal robbed by the attacker, then gold and crystal won as reward.
	/// </summary>
	public void Set_Resource_Result(int res1_rob, int res2_rob, int res1_rew, int res2_rew)
	{
		Res1_Rob.text = res1_rob.ToString();
		Res2_Rob.text = res2_rob.ToString();
		Res1_Rew.text = res1_rew.ToString();
		Res2_Rew.text = res2_rew.ToString();
	}

	/// <summary>
	/// Icon 0 is a player without a chosen icon, shown with the default icon 8000.
	/// </summary>
	private string GetIconName(int IconID)
	{
		return UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, IconID != 0 ? IconID : 8000);
	}
}
