/*
 * Holds the inspector-assigned widgets of one row in the training unit list, including the unit
 * and info buttons, the icon, lock, resource and selection sprites, the timer and level labels,
 * and the unit's level and ID. It has no behaviour of its own, so other code fills and reads these
 * fields.
 */
using UnityEngine;

public class UI_Build_Train_Update_UnitListSub : MonoBehaviour
{
    public UIButtonMessage_Plus Button_Unit;
    public UIButtonMessage_Plus Button_Info;

    public UIButton Button;

    public UISprite Sprite_Icon;
    public UISprite Sprite_IconLock;
    public UISprite Sprite_Res;
    public UISprite Sprite_Choes;
    public UISprite Max;
    public UISprite Background;

    public UILabel Label_Time;

    public GameObject Object_Bar;
    public GameObject Object_res;
    public GameObject Object_Lock;
    public GameObject Object_New;
    public UISprite bar;

    public UILabel Label_Level;
    public UILabel Label_Count;
    public int level;

    public UICheckbox_Plus Check;

    public UIDragCamera_plus Drag;

    public int Id;

    public UILabel Label_Lock_level;

    public UILabel Label_building;

    public UILabel_SetContent Label_Content_Lock_Level;


    public TweenAlpha Change;
}
