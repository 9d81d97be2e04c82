using UnityEngine;

/// <summary>
/// One soldier slot of the attack screen's unit list; UI_Attack_Update_Main fills it.
/// </summary>
public class UI_Attack_Soldier_Sub : MonoBehaviour
{
	public UISprite Sprite_Icon;
	public UIButtonMessage_Plus Button;
	public UIButton UIButton;
	public UICheckbox_Plus CheckBox;
	public UIEventListener TouchEvent;
	public UILabel Label_Count;
	public UILabel Label_Level;
}
