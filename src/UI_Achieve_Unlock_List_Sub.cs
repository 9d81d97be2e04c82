/*
 * Holds the widget references of one icon-picker row, which UI_Achieve_Unlock_Update fills.
 */
using UnityEngine;

public class UI_Achieve_Unlock_List_Sub : MonoBehaviour{
	public UIButtonMessage_Plus Button;
	public UILabel Label_name;
	public UILabel Label_name2;
	public UISprite Sprite_unlock;
	public UISprite Sprite_backgf;
	public UISprite Sprite_backgf2;
	public UICheckbox_Plus check;
}
