/*
 * Holds references to one hero slot's button, icon sprites and labels for name, level, select
 * text, unlock condition, rest type and summon time. The class has no methods, so anything these
 * widgets show is set by code outside it.
 */
using UnityEngine;

public class UI_Config_Sub_Hero : MonoBehaviour {

    public UIButtonMessage_Plus Button;
    public UIButton             Button_C;

    public UISprite             Sprite_Icon;
    public UISprite             Sprite_Icon_Bak;
    public UISprite             Sprite_Icon_Lv_MK;
    public bool                 Locked;
    public UILabel              Label_Condition;
    public UILabel              Label_Condition_number;
    public UILabel              Label_Select;
    public UILabel              Label_Name;
    public UILabel              Label_Level;
    public GameObject           HeroInfo;
    public GameObject           HeroSummon;

    public UILabel              Label_Rest_Tpye;
    public UILabel              Summon_Time;


}
