/*
 * Fills a hero star-up panel with the hero name, a star row, a cost icon and amount, and ten stat
 * rows that each show a current value and a bonus. It also binds the confirm and cancel buttons to
 * the caller's handlers. After each stat row's texts change, that row is laid out again, because
 * the layout reads the labels' widths. Display and Open show the panel; Disappear and Close hide
 * it.
 */
using UnityEngine;
using inch;

public class UI_Hero_Star_Data : UI_Base_Data {
	public UIButtonMessage_Plus	Button_Yes;
	public UIButtonMessage_Plus	Button_Cancel;
	public UILabel				HeroName;
	public UISprite				HeroStar;
	public UISprite				ItemIcon;
	public UILabel				CostLabel;
	public UI_Hero_StarSub		AtkSub;
	public UI_Hero_StarSub		AtkASub;
	public UI_Hero_StarSub		MatkSub;
	/// <summary>
	/// MatkAub is the row that SetALLStateUP fills with the m_MAtkap and m_MAtkapUp values.
	/// </summary>
	public UI_Hero_StarSub		MatkAub;
	public UI_Hero_StarSub		DefSub;
	public UI_Hero_StarSub		DefASub;
	public UI_Hero_StarSub		MDefSub;
	public UI_Hero_StarSub		MDefASub;
	public UI_Hero_StarSub		HPSub;
	public UI_Hero_StarSub		HPASub;

	void Awake() {

	}

	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) {
		UI_Manager.SetButtonFunction(Button_Cancel, fun_target, fun_name, fun_par);
	}
	/// <summary>
	/// Unlike SetButton_Close, the OK binding takes an object parameter, so any payload can be
	/// passed to the handler.
	/// </summary>
	public void SetButton_OK(GameObject fun_target, string fun_name, object fun_par) {
		UI_Manager.SetButtonFunction(Button_Yes, fun_target, fun_name, fun_par);
	}
	public void SetHeroName(string Name) {
		HeroName.text = Name;
	}
	public void SetHeroUpStar (int Star) {
		// The width grows by 32 per star: 3 stars give a width of 96, and 0 stars give a width of
		// zero.
		HeroStar.width = 32*Star;
	}
	public void SetHeroUpCost (int IconID, int Cost) {
		UI_Manager ui = UI_Manager.getInstance();

		ItemIcon.spriteName = ui.Get_SpriteName(UI_Type_UIReader.Icon, IconID);
		// A cost of 5 is shown as x5.
		CostLabel.text      = "x" + Cost.ToString();
	}
	/// <summary>
	/// For each row the current value is set first, then the bonus as " + n" (a bonus of 7 shows as
	/// " + 7"), then Replace. Replace has to run last because it positions the labels by their new
	/// widths.
	/// </summary>
	public void SetALLStateUP(UI_Hero_Starup_State State) {
		AtkSub.LabelNum .text = State.m_Atk.ToString();
		AtkSub.LabelNumP.text = " + " + State.m_AtkUp.ToString();
		AtkSub.Replace();
		
		AtkASub.LabelNum .text = State.m_Atkap.ToString();
		AtkASub.LabelNumP.text = " + " + State.m_AtkapUp.ToString();
		AtkASub.Replace();
		
		MatkSub.LabelNum .text = State.m_MAtk.ToString();
		MatkSub.LabelNumP.text = " + " + State.m_MAtkUp.ToString();
		MatkSub.Replace();
		
		MatkAub.LabelNum .text = State.m_MAtkap.ToString();
		MatkAub.LabelNumP.text = " + " + State.m_MAtkapUp.ToString();
		MatkAub.Replace();
		
		DefSub.LabelNum .text = State.m_Def.ToString();
		DefSub.LabelNumP.text = " + " + State.m_DefUp.ToString();
		DefSub.Replace();
		
		DefASub.LabelNum .text = State.m_Defap.ToString();
		DefASub.LabelNumP.text = " + " + State.m_DefapUp.ToString();
		DefASub.Replace();
		
		MDefSub.LabelNum .text = State.m_MDef.ToString();
		MDefSub.LabelNumP.text = " + " + State.m_MDefUp.ToString();
		MDefSub.Replace();
		
		MDefASub.LabelNum .text = State.m_MDefap.ToString();
		MDefASub.LabelNumP.text = " + " + State.m_MDefapUp.ToString();
		MDefASub.Replace();
		
		HPSub.LabelNum .text = State.m_Hp.ToString();
		HPSub.LabelNumP.text = " + " + State.m_HpUp.ToString();
		HPSub.Replace();
		
		HPASub.LabelNum .text = State.m_Hpap.ToString();
		HPASub.LabelNumP.text = " + " + State.m_HpapUp.ToString();
		HPASub.Replace();
	}

	public void Display() {
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
	}
	public void Disappear() {
		if (gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Open and Close behave exactly like Display and Disappear; the activeSelf checks skip
	/// SetActive calls that would change nothing.
	/// </summary>
	public void Open() 	{
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
	}
	public void Close() {
		if (gameObject.activeSelf) {
			gameObject.SetActive(false);
		}
	}

}
