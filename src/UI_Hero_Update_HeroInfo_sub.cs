/*
 * Drives the stamina readout on a hero info panel. SetStamina writes the count as text, scales the
 * bar by the filled fraction and enables the stamina button only while stamina is below its
 * maximum. The other fields are inspector references for the rest of the panel.
 */
using UnityEngine;

public class UI_Hero_Update_HeroInfo_sub : MonoBehaviour {
	public GameObject Card;
	public UIButtonMessage_Plus Share_Button;
	public UIButtonMessage_Plus Bak_button;
	public GameObject Button;
	public UIButtonMessage_Plus Button_button;
	public GameObject Button_Up;
	public UIButton Button_uibutton;
	public UIButtonMessage_Plus Button_button_Msg;
	public UISprite Button_sprite_icon;
	public GameObject Button_SpeedUPT;
	public GameObject Button_LevelUPT;
	public UILabel Button_label_cost;
	public GameObject Exp;
	public Transform Exp_trans_bar;
	public GameObject Icon;
	public UISprite Icon_sprite_icon;
	public UILabel Icon_label_name;
	public UITween_Alpha Icon_tween;
	public GameObject Info;
	public UILabel Info_label_value_1;
	public UILabel Info_label_value_2;
	public UILabel Info_label_value_3;
	public GameObject Level;
	public UILabel Level_label_level;
	public GameObject Level_obj_bak;
	public GameObject Level_obj_label;
	public GameObject Level_obj_max;
	public UILabel Evolve_label;
	public GameObject StateBar;
	public UISprite StateBar_sprite_bak;
	public UILabel StateBar_label_state;
	public UILabel StateBar_label_time;
	public GameObject StateBar_obj_time;
	public GameObject StateBar_obj_time_bak;
	public UILabel StaminaLabel;
	public GameObject Stamina;
	public UISprite StaminaBar;
	public UIButtonMessage_Plus Staminabutton;
	public void SetStamina(int Stamina,int MaxStamina){
		StaminaLabel.text = Stamina.ToString() + "/" + MaxStamina.ToString();
		// A zero maximum would divide by zero, and a value above the maximum would overflow the
		// bar, so both go to the else branch: a full-width bar and a disabled button.
		if(MaxStamina!=0 && Stamina<=MaxStamina)
		{
			// The bar width is the filled fraction, e.g. 30 of 60 gives an x scale of 0.5.
			StaminaBar.transform.localScale = new Vector3((float)Stamina/(float)MaxStamina,1,1);
			// At full stamina the button is greyed and its collider is switched off so it cannot
			// be tapped; below full, both are restored.
			if(Stamina==MaxStamina)
			{
				UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(),UI_Type_ButtonState.Disabled);
				Staminabutton.GetComponent<BoxCollider>().enabled=false;
			}
			else
			{
				UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(),UI_Type_ButtonState.Enabled);
				Staminabutton.GetComponent<BoxCollider>().enabled=true;
			}
		}
		else
		{
			StaminaBar.transform.localScale = new Vector3(1,1,1);
			UI_Manager.SetButtonColorState(Staminabutton.GetComponent<UIButton>(),UI_Type_ButtonState.Disabled);
			Staminabutton.GetComponent<BoxCollider>().enabled=false;
		}
	}
}
