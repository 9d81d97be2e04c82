/*
 * Holds the widget references for one replay card, which UI_Mail_LatestReplay_Data fills by index.
 */
using UnityEngine;

public class UI_Mail_LatestReplay_Sub : MonoBehaviour {

	public UIButtonMessage_Plus Button_Main;
	public GameObject GameObject_Result;
	public UISprite Sprite_Result;
	public UISprite BackGround_Result;
	public UISprite Sprite_AttackerIcon;
	public UILabel Label_AttackerName;
	public UISprite Sprite_DefenderIcon;
	public UILabel Label_DefenderName;
	public UILabel Label_Time;
	public UIButtonMessage_Plus Button_Replay;
}
