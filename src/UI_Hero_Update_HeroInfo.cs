/*
 * Runs the hero info page. It wires the page's buttons to caller-supplied targets and writes the
 * hero card's name, level, stats, experience, stamina, state bar and cost button through the
 * HeroCard_sub child. It also returns the screen positions and objects of its buttons. Init loads
 * the level prefix str_lv and hides the page, so it must run before SetHeroInfo_CardInfo. Position
 * getters convert world positions through MainCam and return flat screen points.
 */
using UnityEngine;

public class UI_Hero_Update_HeroInfo : MonoBehaviour
{
		public Camera MainCam;
		public GameObject HeroInfoPage;
		public UI_Hero_Update_HeroInfo_sub HeroCard_sub;
		public UIButtonMessage_Plus Button_Advance;
		public UIButtonMessage_Plus Button_Skill;
		public UIButtonMessage_Plus Button_Leader;
		public UIButtonMessage_Plus Button_Equip;
		public UIButtonMessage_Plus Button_ExclusiveEquip;
		public UICheckbox_Plus Checobox_Enhance;
		public UICheckbox_Plus Checkbox_Skill;
		public UICheckbox_Plus Checkbox_Leader;
		public UICheckbox_Plus Checkbox_Equip;
		public UICheckbox_Plus Checkbox_ExclusiveEquip;

		public UILabel Label_Enhance;
		public UILabel Label_Skill;
		public UILabel Label_Leader;
		public UILabel Label_Equip;
		public UILabel Label_ExclusiveEquip;

		public UILabel RuneStoneCountLabel;
		public UILabel GoldCountLabel;
		/// <summary>
		/// Level prefix read once in Init; before Init it is null, and the level label then shows
		/// the number alone.
		/// </summary>
		string str_lv;

		public void Init ()
		{
				str_lv = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 89);
				HeroInfoPage.SetActive (false);
		}

		//Button Fuction

		public void SetHeroInfo_Button_Advanced (GameObject fun_target, string fun_name, object fun_par)
		{
				// Each button setter hands its button together with the target, method name and
				// parameter to UI_Manager.SetButtonFunction.
				UI_Manager.SetButtonFunction (Button_Advance, fun_target, fun_name, fun_par);
		}

		public void SetHeroInfo_Button_Skill (GameObject fun_target, string fun_name, object fun_par)
		{
				UI_Manager.SetButtonFunction (Button_Skill, fun_target, fun_name, fun_par);
		}

		public void SetHeroInfo_Button_Leader (GameObject fun_target, string fun_name, object fun_par)
		{
				UI_Manager.SetButtonFunction (Button_Leader, fun_target, fun_name, fun_par);
		}

		public void SetHeroInfo_Button_Equip (GameObject fun_target, string fun_name, object fun_par)
		{
				UI_Manager.SetButtonFunction (Button_Equip, fun_target, fun_name, fun_par);
		}

		public void SetHeroExclusiveEquipButton (GameObject funcTarget, string funcName, object funcPara)
		{
				UI_Manager.SetButtonFunction (Button_ExclusiveEquip, funcTarget, funcName, funcPara);
		}

		public Vector3 GetHeroFace_Position ()
		{
				Vector3 temp = Vector3.zero;
				// WorldToScreenPoint returns pixels from the bottom-left with the camera distance
				// in z; z is cleared so the result is a flat screen point.
				temp = MainCam.WorldToScreenPoint (HeroCard_sub.Icon_sprite_icon.gameObject.transform.position);
				temp.z = 0.0f;
				return temp;
		}

		public Vector3 GetHeroCard_Position ()
		{
				Vector3 temp = Vector3.zero;
				temp = MainCam.WorldToScreenPoint (HeroCard_sub.Card.transform.position);
				temp.z = 0.0f;
				return temp;
		}

		public Vector3 GetButton_Enhance_Position ()
		{
				Vector3 temp = Vector3.zero;
				temp = MainCam.WorldToScreenPoint (Button_Advance.gameObject.transform.position);
				// Unlike the face and card positions, button positions are raised 20 pixels, and
				// screen y grows upward; e.g. a button centred at (300, 200) yields (300, 220, 0).
				temp.y += 20;
				temp.z = 0.0f;
				return temp;
		}
		public GameObject GetButton_Enhance_Obj()
		{
			return this.Button_Advance.gameObject;
		}

		public Vector3 GetButton_Skill_Position ()
		{
				Vector3 temp = Vector3.zero;
				temp = MainCam.WorldToScreenPoint (Button_Skill.gameObject.transform.position);
				temp.y += 20;
				temp.z = 0.0f;
				return temp;
		}

		public GameObject GetHeroSkillButton_Obj ()
		{
				GameObject temp = Button_Skill.gameObject;
				return temp;
		}

		public GameObject GetHeroEquipButton_Obj ()
		{
				GameObject temp = Button_Equip.gameObject;
				return temp;
		}

		public GameObject GetHeroLeaderButton_Obj ()
		{
				GameObject temp = Button_Leader.gameObject;
				return temp;
		}

		public Vector3 GetButton_Leader_Position ()
		{
				Vector3 temp = Vector3.zero;
				temp = MainCam.WorldToScreenPoint (Button_Leader.gameObject.transform.position);
				temp.y += 20;
				temp.z = 0.0f;
				return temp;
		}

		public Vector3 GetButton_Equip_Position ()
		{
				Vector3 temp = Vector3.zero;
				temp = MainCam.WorldToScreenPoint (Button_Equip.gameObject.transform.position);
				temp.y += 20;
				temp.z = 0.0f;
				return temp;
		}

		/// <summary>
		/// Full card refresh; the three-argument overload below updates only the stat values.
		/// </summary>
		public void SetHeroInfo_CardInfo (int hero_id, string hero_name, int hero_level, bool hero_level_isMax, int hero_hp, int hero_attack, int hero_leadership, float hero_exp_per, int HeroEvolve)
		{
				HeroCard_sub.Icon_sprite_icon.spriteName = UI_Manager.getInstance ().Get_UnitInfo_HeadIcon_SpriteName (UI_Type_UnitIconType.Middle, hero_id);
				
				HeroCard_sub.Icon_label_name.text = hero_name; 
				HeroCard_sub.Level_label_level.text = str_lv + hero_level.ToString ();
				HeroCard_sub.Evolve_label.text = HeroEvolve.ToString ();
				
				// At max level, the max marker replaces the level background and label.
				if (hero_level_isMax) {
						HeroCard_sub.Level_obj_max.SetActive (true);
						HeroCard_sub.Level_obj_bak.SetActive (false);
						HeroCard_sub.Level_obj_label.SetActive (false);
				} else {
						HeroCard_sub.Level_obj_max.SetActive (false);
						HeroCard_sub.Level_obj_bak.SetActive (true);
						HeroCard_sub.Level_obj_label.SetActive (true);
				}
				
				HeroCard_sub.Info_label_value_1.text = hero_hp.ToString ();
				HeroCard_sub.Info_label_value_2.text = hero_attack.ToString ();
				HeroCard_sub.Info_label_value_3.text = hero_leadership.ToString ();
				
				// hero_exp_per is passed as the bar value, with bounds 0 and 1.
				UI_Manager.SetSpriteBar (HeroCard_sub.Exp_trans_bar, UI_Type_Direction.Horizontal, 0.0f, 1.0f, hero_exp_per);
		}

		public void SetHeroInfo_CardInfo (int hero_hp, int hero_attack, int hero_leadership)
		{
				HeroCard_sub.Info_label_value_1.text = hero_hp.ToString ();
				HeroCard_sub.Info_label_value_2.text = hero_attack.ToString ();
				HeroCard_sub.Info_label_value_3.text = hero_leadership.ToString ();
		}

		public void SetHeroInfo_Stamina (int Stamina, int MaxStamina)
		{
				// The value and maximum are passed straight to the card's own stamina display.
				HeroCard_sub.SetStamina (Stamina, MaxStamina);

				if (Stamina >= MaxStamina) {
						HeroCard_sub.Staminabutton.gameObject.SetActive (true);

				} else {
						HeroCard_sub.Staminabutton.gameObject.SetActive (true);
				}


		}

		public void SetHeroInfo_StaminaRegenButton (GameObject fun_target, string fun_name, object fun_par)
		{
				UI_Manager.SetButtonFunction (HeroCard_sub.Staminabutton, fun_target, fun_name, fun_par);
		}

		public void SetHeroInfo_CardState (UI_Type_HeroListIconState Type)
		{
				// Each state sets only the elements it lists, and anything else keeps what an
				// earlier call set; e.g. Normal hides StateBar but leaves its label text, and
				// Colonying, Evolutioning and Resting leave the icon alpha unchanged.
				switch (Type) {
				case UI_Type_HeroListIconState.Normal:
						HeroCard_sub.StateBar.SetActive (false);
						HeroCard_sub.Button_Up.SetActive (false);
						HeroCard_sub.Icon_tween.enabled = false;
						HeroCard_sub.Icon_sprite_icon.alpha = 1.0f;
						HeroCard_sub.Stamina.SetActive (true);
						break;
				// CanSummon shows the state bar without the timer and hides stamina.
				case UI_Type_HeroListIconState.CanSummon:
						HeroCard_sub.StateBar.SetActive (true);
						HeroCard_sub.Button_Up.SetActive (false);
						HeroCard_sub.StateBar_obj_time.SetActive (false);
						HeroCard_sub.StateBar_obj_time_bak.SetActive (false);
						HeroCard_sub.StateBar_label_state.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 137);
						HeroCard_sub.StateBar_sprite_bak.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 45020);
						HeroCard_sub.Icon_tween.enabled = false;
						HeroCard_sub.Icon_sprite_icon.alpha = 1.0f;
						HeroCard_sub.Stamina.SetActive (false);
						break;
				case UI_Type_HeroListIconState.Colonying:
						HeroCard_sub.StateBar.SetActive (true);
						HeroCard_sub.Button_Up.SetActive (false);
						HeroCard_sub.StateBar_obj_time.SetActive (true);
						HeroCard_sub.StateBar_obj_time_bak.SetActive (true);
						HeroCard_sub.StateBar_label_state.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 138);
						HeroCard_sub.StateBar_sprite_bak.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 45020);
						HeroCard_sub.Icon_tween.enabled = false;
						HeroCard_sub.Stamina.SetActive (false);
						break;
				// CanEvolution keeps the state bar hidden but still writes its text and
				// background.
				case UI_Type_HeroListIconState.CanEvolution:
						HeroCard_sub.StateBar.SetActive (false);
						HeroCard_sub.Button_Up.SetActive (true);
						HeroCard_sub.Button_LevelUPT.SetActive (true);
						HeroCard_sub.Button_SpeedUPT.SetActive (false);
						HeroCard_sub.StateBar_obj_time.SetActive (false);
						HeroCard_sub.StateBar_obj_time_bak.SetActive (false);
						HeroCard_sub.StateBar_label_state.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 135);
						HeroCard_sub.StateBar_sprite_bak.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 45019);
						HeroCard_sub.Icon_tween.enabled = false;
						HeroCard_sub.Icon_sprite_icon.alpha = 1.0f;
						HeroCard_sub.Stamina.SetActive (true);
						break;
				// Evolutioning shows both the bar and the up-button, swaps the level-up button for
				// the speed-up one, and starts the icon tween.
				case UI_Type_HeroListIconState.Evolutioning:
						HeroCard_sub.StateBar.SetActive (true);
						HeroCard_sub.Button_Up.SetActive (true);
						HeroCard_sub.Button_LevelUPT.SetActive (false);
						HeroCard_sub.Button_SpeedUPT.SetActive (true);
						HeroCard_sub.StateBar_obj_time.SetActive (true);
						HeroCard_sub.StateBar_obj_time_bak.SetActive (true);
						HeroCard_sub.StateBar_label_state.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 136);
						HeroCard_sub.StateBar_sprite_bak.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 45018);
						HeroCard_sub.Icon_tween.enabled = true;
						HeroCard_sub.Stamina.SetActive (false);
						break;
				case UI_Type_HeroListIconState.Resting:
						HeroCard_sub.StateBar.SetActive (true);
						HeroCard_sub.Button_Up.SetActive (false);
						HeroCard_sub.StateBar_obj_time.SetActive (true);
						HeroCard_sub.StateBar_obj_time_bak.SetActive (true);
						HeroCard_sub.StateBar_label_state.text = UI_Manager.getInstance ().Get_String (StringReader_Type_Enum.UserInterface, 139);
						HeroCard_sub.StateBar_sprite_bak.spriteName = UI_Manager.getInstance ().Get_SpriteName (UI_Type_UIReader.Interface, 45019);
						HeroCard_sub.Icon_tween.enabled = true;
						HeroCard_sub.Stamina.SetActive (true);
						break;
				// Disabled only logs a warning and resets the tween, alpha and stamina; StateBar
				// and Button_Up keep their previous visibility.
				case UI_Type_HeroListIconState.Disabled:
						Debug.LogWarning ("Hero state error !NO Disabled state!!");
						HeroCard_sub.Icon_tween.enabled = false;
						HeroCard_sub.Icon_sprite_icon.alpha = 1.0f;
						HeroCard_sub.Stamina.SetActive (false);
						break;
				// Unlisted states leave the card unchanged.
				default:
						break;
				}					
		}

		public void SetHeroInfo_CardBottomButton (GameObject fun_target, string fun_name, object fun_par, UI_Type_Resources cost_type, int cost, bool isEnough)
		{
				// Wires the card's bottom button, then passes its icon sprite with cost_type to
				// the resource sprite lookup.
				UI_Manager.SetButtonFunction (HeroCard_sub.Button_button_Msg, fun_target, fun_name, fun_par);
				UI_Manager.getInstance ().Get_ResourcesInfo_SpriteName (HeroCard_sub.Button_sprite_icon, cost_type);
				// When isEnough is false, the cost text is wrapped in red through
				// UI_Manager.GetColor; this method does not touch the button's enabled look, which
				// SetHeroInfo_CardBottomButtonState sets.
				if (isEnough) {
						HeroCard_sub.Button_label_cost.text = cost.ToString ();
				} else {
						HeroCard_sub.Button_label_cost.text = UI_Manager.GetColor (cost.ToString (), UI_Type_Color.Red);
				}
		}

		public void SetHeroInfo_CardBottomButtonState (bool isEnabled)
		{
				// The icon and the button are grayed or restored together.
				if (isEnabled) {
						UI_Manager.SetSpriteColorState (HeroCard_sub.Button_sprite_icon, UI_Type_SpriteColorState.Default);	
						UI_Manager.SetButtonColorState (HeroCard_sub.Button_uibutton, UI_Type_ButtonState.Enabled);
				} else {
						UI_Manager.SetSpriteColorState (HeroCard_sub.Button_sprite_icon, UI_Type_SpriteColorState.Disabled);	
						UI_Manager.SetButtonColorState (HeroCard_sub.Button_uibutton, UI_Type_ButtonState.Disabled);
				}
		}

		public void SetHeroInfo_CardTime (string time)
		{
				// Callers pass ready-made text; no time formatting happens here.
				HeroCard_sub.StateBar_label_time.text = time;
		}

		public void SetHeroInfo_Disappear ()
		{
				// Deactivates the page only when it is active, so repeated calls do nothing.
				if (HeroInfoPage.activeSelf) {
						HeroInfoPage.SetActive (false);
				}
		}

		public void SetRuneStoneCount (int count)
		{
				// Counts are shown as plain integers without grouping, e.g. 12000 as "12000".
				RuneStoneCountLabel.text = count.ToString ();
		}

		public void SetGoldCount (int count)
		{
				GoldCountLabel.text = count.ToString ();
		}

		public Camera GetHeroInfoCam ()
		{
				return MainCam;
		}

		public GameObject GetExclusiveSkill_Obj ()
		{
				// Returns the exclusive-equip button, the same one SetHeroExclusiveEquipButton
				// wires.
				return Button_ExclusiveEquip.gameObject;
		}
}
