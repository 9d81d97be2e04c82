/*
 * Draws one reward entry as an icon, a single text label and an optional background. The label's
 * content and the icon's size depend on the reward type. Both public SetListItem forms call one
 * private worker: without a side length the icon keeps its current size, and with one it is
 * resized. The atlas and default background are set before the type switch, so later branches can
 * override them.
 */
using UnityEngine;
using inch.dramevo;
public class UI_ItemList_sub : MonoBehaviour 
{
    #region Variable

    public GameObject Self;
    public UISprite sprite_icon;
    public UISprite sprite_bak;
    public UILabel Label;
    public bool ChangeBak = false;

    #endregion

    #region Function
    public void SetListItem(UI_Struct_ComplexItem ItmeStruct)
    {
        // haveBak true means no resizing, so the Side of 0 is never read.
        SetListItemL(ItmeStruct, 0 ,true);
    }
    public void SetListItem(UI_Struct_ComplexItem ItmeStruct, int Side)
    {
        SetListItemL(ItmeStruct, Side ,false);
    }
    private void SetListItemL(UI_Struct_ComplexItem ItmeStruct,int Side, bool haveBak)
    {
        sprite_icon.atlas = UI_Manager.getInstance().Get_UIAtlas_Reward(ItmeStruct.m_Type);

        // Interface sprite 45021 is the default background. The currency and item branches
        // overwrite it with a quality background, while other types keep it.
        if(ChangeBak == true && sprite_bak != null)
            sprite_bak.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, 45021);

        switch (ItmeStruct.m_Type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                if (haveBak == false)
                {
                    sprite_icon.width = Side;
                    sprite_icon.height = Side;
                }
                sprite_icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, ItmeStruct.m_Icon_ID);
                // Currency shows only the count; for example, 500 becomes "500".
                Label.text = ItmeStruct.m_Count.ToString();
                if (sprite_bak != null && ChangeBak == true)
                {
                    ItemQualityEnum quality = ItemQualityEnum.IQT_WHITE;
                    sprite_bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
                }
                break;
            case RewardContentType.RCT_ITEM:
                if (haveBak == false)
                {
                    sprite_icon.width = Side;
                    sprite_icon.height = Side;
                }
                sprite_icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, ItmeStruct.m_Icon_ID);
                // Items show the name and the count; for example, count 5 gives the name followed
                // by " x5".
                Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, ItmeStruct.m_Name_ID) + " x" + ItmeStruct.m_Count.ToString();
                    if (sprite_bak != null && ChangeBak == true)
                    {
                        ItemQualityEnum quality =  (ItemQualityEnum)(DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(ItmeStruct.m_ID).quality.GetValue());
                        sprite_bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
                    }
                    break;
            case RewardContentType.RCT_CONFRATERNITY_SECRETRUINS:
                // This type takes its icon from the Interface reader instead of Icon, and it is
                // never resized.
                sprite_icon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Interface, ItmeStruct.m_Icon_ID);
                Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Other_Text, ItmeStruct.m_Name_ID) + " x" + ItmeStruct.m_Count.ToString();
                     break;
            case RewardContentType.RCT_HERO:
                sprite_icon.spriteName = UI_Manager.getInstance().Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, ItmeStruct.m_Icon_ID, UI_Type_SuffixType.Little);
                if (haveBak == false)
                {
                    // Hero heads are scaled to 1.2 times Side, truncated; for example, Side 40
                    // gives 48.
                    sprite_icon.width = (int)(Side * 1.2);
                    sprite_icon.height = (int)(Side * 1.2);
                }
                Label.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Unit_Text, ItmeStruct.m_Name_ID);
                break;
            case RewardContentType.RCT_EXPERIENCE:
                // Experience sets only the label, so the icon's sprite name stays as it was. Types
                // not listed set only the atlas and the default background.
                Label.text = ItmeStruct.m_Count.ToString();
                break;
        }
    }

    #endregion
}
