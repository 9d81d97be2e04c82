using UnityEngine;

/// <summary>
/// Attack result page of the battle account: evaluation, credit, destruction percent, battle
/// time and the spoils, with a win or a loss banner and the bottom button.
/// </summary>
public class UI_Account_Update_Attack : MonoBehaviour
{
	public GameObject Attack;
	public GameObject Win;
	public GameObject Lost;

	public UIButtonMessage_Plus Bottom_Button;

	public UILabel Label_Evaluate;
	public UILabel Label_Credit;
	public UILabel Label_Percent;
	public UILabel Label_Time;
	public UILabel Label_Spoil_Gold;
	public UILabel Label_Spoil_Crystal;
	public UILabel Label_Spoil_Rune;

	public void SetAttack_BottomButton(GameObject fun_target, string fun_name, int fun_par)
	{
		UI_Manager.SetButtonFunction(Bottom_Button, fun_target, fun_name, fun_par);
	}

	/// <summary>
	/// The evaluation is shown by its grade name (SSS to F), the percent with a percent sign.
	/// </summary>
	public void SetAttack_Info(UI_Type_BattleEvaluate evaluate, int credit, int percent, string time, int Spoil_golds, int Spoil_Cry, int Spoil_Rune)
	{
		Label_Evaluate.text = evaluate.ToString();
		Label_Credit.text = credit.ToString();
		Label_Percent.text = percent.ToString() + "%";
		Label_Time.text = time;
		Label_Spoil_Gold.text = Spoil_golds.ToString();
		Label_Spoil_Crystal.text = Spoil_Cry.ToString();
		Label_Spoil_Rune.text = Spoil_Rune.ToString();
	}

	public void SetAttack_State(bool isWin)
	{
		Win.SetActive(isWin);
		Lost.SetActive(!isWin);
		if (isWin)
		{
			UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Win, 1f);
		}
	}

	public void Display()
	{
		Attack.SetActive(true);
	}

	public void Disappear()
	{
		Attack.SetActive(false);
	}
}
