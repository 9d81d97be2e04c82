/*
 * Holds the inspector-set widgets of one defense-result card, filled by UI_Mail_Defense_Data:
 * victory and defeat flags, player info, reward and time labels, main, share, replay and revenge
 * buttons, and the recolored revenge widgets.
 */
using UnityEngine;

public class UI_Mail_Defense_Sub : MonoBehaviour 
{
    public UIButtonMessage_Plus Button_Main;
    public GameObject GameObject_Flag_Vic;
    public GameObject GameObject_Flag_Def;
    public UISprite Sprite_PlayerIcon;
    public UILabel Label_PlayerName;
    public UILabel Label_PlayerPoint;
    public UILabel Label_Gold;
    public UILabel Label_Crystal;
    public UILabel Label_GetPoint;
    public UILabel Label_Time;

    public UIButtonMessage_Plus Button_Share;
    public UIButtonMessage_Plus Button_Replay;
    public UIButtonMessage_Plus Button_Revenge;
    public UISprite BackGround_Revenge;
    public UISprite Sprite_Revenge;
    public UILabel Label_Revenge;
}
