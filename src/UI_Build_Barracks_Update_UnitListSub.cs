/*
 * Holds references for one unit slot that the barracks panel reads and writes directly;
 * SetUnitList_Data sets ID, haveunit and foodcost, and ID picks the slot's locked sketch icon.
 */
using UnityEngine;

public class UI_Build_Barracks_Update_UnitListSub : MonoBehaviour
{
    public GameObject Self;

    public UIButtonMessage_Plus Button_Unit;
    public UIButtonMessage_Plus Button_Info;
    public UIButton Button;

    public UISprite Sprite_Icon;
    public UISprite Sprite_IconLock;
    public UISprite Sprite_Bar;
    public UILabel Label_Level;
    public UILabel Label_Count;
    public UILabel Label_Pop;
    public UILabel Lock_Label;
    
    public GameObject Object_Enabled;
    public GameObject Object_Lock;
    public GameObject Object_New;
    public GameObject Additional;

    public UILabel Additional_Count;

    public int ID;
    public bool haveunit;
    public int foodcost;
}
