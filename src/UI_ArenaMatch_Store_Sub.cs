/*
 * Fills one store entry row. SetItemInfo chooses the icon atlas, sprite, size and name text by
 * reward type, then writes the count. SetSellItemPrice colours the price, and SetButtonSelf wires
 * the row's button to a target method supplied by the caller.
 */
using UnityEngine;

public class UI_ArenaMatch_Store_Sub : UI_Base_Data
{
    public UIButtonMessage_Plus Button_Self ;
    public UISprite BackGround_Item;
    public UISprite Sprite_Icon ;
    public UILabel Label_Name ;
    public UILabel Label_Count;
    public UILabel Label_Price;
    public void SetSellItemCount(int count)
    {
        // The count gets an "x" prefix, so 5 shows as "x5"; SetItemInfo calls this with the item's
        // m_Count.
        this.Label_Count.text = "x" + count.ToString();
    }
    public void SetSellItemPrice(int price, bool isEnough)
    {
        this.Label_Price.text = price.ToString();
        // The price text is the plain integer; isEnough only picks the colour, white when true and
        // red when false.
        this.Label_Price.color = isEnough ? Color.white : Color.red ;
    }
    public void SetItemInfo(UI_Struct_ComplexItem item)
    {
        // There is one branch per case: hero, item, or any other type. Each sets icon size, atlas,
        // sprite name and name text from a different text table, and only the item branch can hide
        // the background.
        UI_Manager ui_manager = UI_Manager.getInstance();
        if (item.m_Type == inch.dramevo.RewardContentType.RCT_HERO)
        {
            this.Sprite_Icon.width = 80;
            this.Sprite_Icon.height = 80;
            this.Sprite_Icon.atlas = ui_manager.Get_UIAtlas_Reward(inch.dramevo.RewardContentType.RCT_HERO);
            this.Sprite_Icon.spriteName = ui_manager.Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, item.m_ID);
            this.Label_Name.text = ui_manager.Get_String(StringReader_Type_Enum.Unit_Text, item.m_Name_ID);
            this.BackGround_Item.gameObject.SetActive(true);
        }
        else if (item.m_Type == inch.dramevo.RewardContentType.RCT_ITEM)
        {
            // Hero stones get a larger 120x120 icon and no background frame, while other items
            // keep 80x80 with the frame shown.
            bool isHeroStone = DataReaderClassEx<inch.dramevo.CellarTabInfo, CellarTabInfo_Reader>.getInstance().IsHeroStoneType(item.m_ID);
            this.BackGround_Item.gameObject.SetActive(!isHeroStone);
            this.Sprite_Icon.width = isHeroStone ? 120 : 80;
            this.Sprite_Icon.height = isHeroStone ? 120 : 80;
            this.Sprite_Icon.atlas = ui_manager.Get_UIAtlas_Reward(inch.dramevo.RewardContentType.RCT_ITEM);
            this.Sprite_Icon.spriteName = ui_manager.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
            this.Label_Name.text = ui_manager.Get_String(StringReader_Type_Enum.Item_Text, item.m_Name_ID);
        }
        else
        {
            // Any type other than hero or item uses the resource atlas at 50x50 and the Other_Text
            // table.
            this.Sprite_Icon.width = 50;
            this.Sprite_Icon.height = 50;
            this.Sprite_Icon.atlas = ui_manager.GetAtlas(UI_Manager.UIAtlas_Type.UT_Resource);
            this.Sprite_Icon.spriteName = ui_manager.Get_SpriteName(UI_Type_UIReader.Icon, item.m_Icon_ID);
            this.Label_Name.text = ui_manager.Get_String(StringReader_Type_Enum.Other_Text, item.m_Name_ID);
            this.BackGround_Item.gameObject.SetActive(true);
        }
            
        
        // 來源物品數量
        this.SetSellItemCount(item.m_Count);
    }
    public void SetButtonSelf(GameObject funTarget, string funName, object funPara)
    {
        // The row keeps no click handler of its own; its button's action comes entirely from these
        // three arguments.
        UI_Manager.SetButtonFunction(this.Button_Self, funTarget, funName, funPara);
    }
}
