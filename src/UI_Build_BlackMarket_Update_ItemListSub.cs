/*
 * Holds the widget references of one shop row so the panel can switch its lock, price, sold-out
 * and enabled looks by index; SetItem only forwards the item data to the nested item view.
 */
using UnityEngine;

public class UI_Build_BlackMarket_Update_ItemListSub : MonoBehaviour
{
    public UIButtonMessage_Plus Button_Unit;
    public UIButtonMessage_Plus Button_Info;
    public UIButton Button_Sp;
    public UI_ItemListN_sub Sub;

    public UISprite Sprite_Icon;
    public UISprite Sprite_Res;

    public UISprite Sprite_BG;
    public UISprite Sprite_resBK;


    public UILabel Label_Name;
    public UILabel Label_Count;

    public UILabel Label_Count_Get;

    public UILabel SoldOut;

    public GameObject Can_Buy;
    public GameObject Lock;

    public UILabel Lock_Level;


    public void SetItem(UI_Struct_ComplexItem ItmeStruct)
    {
        Sub.SetListItemL(ItmeStruct);
    }
}
