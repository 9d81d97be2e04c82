/*
 * Holds the inspector-set widgets of one attack-result card, filled by UI_Mail_Attack_Data:
 * buttons, grade sprite and background, player icon and name, and reward and time labels.
 */
using UnityEngine;

public class UI_Mail_Attack_Sub : MonoBehaviour 
{
    public UIButtonMessage_Plus Button_Main;
    public GameObject GameObject_Result;
    public UISprite Sprite_Result;
    public UISprite BackGround_Result;
    public UISprite Sprite_PlayerIcon;
    public UILabel Label_PlayerName;
    public UILabel Label_PlayerPoint;
    public UILabel Label_Gold;
    public UILabel Label_Crystal;
    public UILabel Label_GetPoint;
    public UILabel Label_Time;
    public UIButtonMessage_Plus Button_Share;
    public UIButtonMessage_Plus Button_Replay;

}
