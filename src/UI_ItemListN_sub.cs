/*
 * Draws one reward entry as an icon with an optional name label, background and count label,
 * choosing the atlas, sprite and string table by the entry's RewardContentType. The overloads lead
 * into two worker methods that share the same switch. The two-argument SetListItemL styles the
 * entry. The four-argument one does the same and then, when asked, resizes the icon to a given
 * side length. SetNum fills the count label separately. Name_Label, Sprite_Bak and Number_Label
 * are optional and are skipped when unassigned.
 */
using UnityEngine;
using inch.dramevo;

public class UI_ItemListN_sub:MonoBehaviour
{
    #region Variable

    public GameObject Self;
    public UISprite Sprite_Icon;
    public UILabel Name_Label;
    public UILabel Number_Label;
    /// <summary>
    /// The background is recoloured by quality only when this is true and Sprite_Bak is assigned;
    /// hero entries never change it.
    /// </summary>
    public bool ChangeBak = false;
    public UISprite Sprite_Bak;
    #endregion

    #region Function

    public void SetListItemL(UI_Struct_ComplexItem itemStruct)
    {
        // Uses small hero heads by default.
        SetListItemL(itemStruct, false);
    }
    public void SetListItemL(UI_Struct_ComplexItem itemStruct, bool bigHero)
    {
        UI_Manager UIMgr = UI_Manager.getInstance();
        // The atlas is chosen from the reward type first. The middle-size hero branch replaces it
        // with the middle head atlas, and types the switch does not list keep only this atlas
        // change.
        Sprite_Icon.atlas = UIMgr.Get_UIAtlas_Reward(itemStruct.m_Type);
        switch (itemStruct.m_Type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                Sprite_Icon.spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, itemStruct.m_Icon_ID);
                if (Name_Label != null)
                    Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Other_Text, itemStruct.m_Name_ID);
                if (Sprite_Bak != null && ChangeBak == true)
                {
                    // Currency entries have no quality of their own, so they always get the white
                    // background.
                    ItemQualityEnum quality = ItemQualityEnum.IQT_WHITE;
                    Sprite_Bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
                }
                break;
            case RewardContentType.RCT_ITEM:
                Sprite_Icon.spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, itemStruct.m_Icon_ID);
                if (Name_Label != null)
                    Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Item_Text, itemStruct.m_Name_ID);
                if (Sprite_Bak != null && ChangeBak == true)
                {
                    // Item quality comes from the ItemInfo table looked up by m_ID, not from the
                    // struct, so the ID must exist in that table.
                    ItemInfo_Reader itemreader = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance();
                    ItemInfo iteminfo = itemreader.getInfo(itemStruct.m_ID);
                    Sprite_Bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background((ItemQualityEnum)iteminfo.quality.GetValue());
                }
                break;
            case RewardContentType.RCT_HERO:
                // The sprite suffix must match the atlas: Middle goes with the middle head atlas,
                // and Little goes with the reward atlas set above.
                if (bigHero == true)
                {
                    Sprite_Icon.atlas = UIMgr.GetAtlas(UI_Manager.UIAtlas_Type.UT_Head_HeroMiddle);
                    Sprite_Icon.spriteName = UIMgr.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, itemStruct.m_Icon_ID, UI_Type_SuffixType.Middle);
                }
                else
                    Sprite_Icon.spriteName = UIMgr.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, itemStruct.m_Icon_ID, UI_Type_SuffixType.Little);
                if (Name_Label != null)
                    Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Unit_Text, itemStruct.m_Name_ID);
                break;
            default:
                break;
        }
    }
    public void SetListItemL(UI_Struct_ComplexItem itemStruct, bool bigHero, bool hasHero)
    {
        // Forwards with hasHero false and Side 0, so this form styles the entry without resizing
        // the icon.
        SetListItemL(itemStruct, bigHero, false, 0);
    }
    public void SetListItemL(UI_Struct_ComplexItem itemStruct, bool bigHero, bool hasHero, int Side)
    {
        UI_Manager UIMgr = UI_Manager.getInstance();
        Sprite_Icon.atlas = UIMgr.Get_UIAtlas_Reward(itemStruct.m_Type);
		switch (itemStruct.m_Type)
		{
			case RewardContentType.RCT_DIAMOND:
			case RewardContentType.RCT_CRYSTAL:
			case RewardContentType.RCT_GOLD:
				Sprite_Icon.spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, itemStruct.m_Icon_ID);
				if (Name_Label != null)
					Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Other_Text, itemStruct.m_Name_ID);
				if (Sprite_Bak != null && ChangeBak == true)
				{
					ItemQualityEnum quality = ItemQualityEnum.IQT_WHITE;
					Sprite_Bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(quality);
				}
				break;
			case RewardContentType.RCT_ITEM:
				Sprite_Icon.spriteName = UIMgr.Get_SpriteName(UI_Type_UIReader.Icon, itemStruct.m_Icon_ID);
				if (Name_Label != null)
					Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Item_Text, itemStruct.m_Name_ID);
				if (Sprite_Bak != null && ChangeBak == true)
				{
					ItemInfo_Reader itemreader = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance();
					ItemInfo iteminfo = itemreader.getInfo(itemStruct.m_ID);
					Sprite_Bak.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background((ItemQualityEnum)iteminfo.quality.GetValue());
				}
				break;
			case RewardContentType.RCT_HERO:
				if (bigHero == true)
				{
					Sprite_Icon.atlas = UIMgr.GetAtlas(UI_Manager.UIAtlas_Type.UT_Head_HeroMiddle);
					Sprite_Icon.spriteName = UIMgr.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, itemStruct.m_Icon_ID, UI_Type_SuffixType.Middle);
				}
				else
					Sprite_Icon.spriteName = UIMgr.Get_SpriteName_WithSuffix(UI_Type_UIReader.Head, itemStruct.m_Icon_ID, UI_Type_SuffixType.Little);
				if (Name_Label != null)
					Name_Label.text = UIMgr.Get_String(StringReader_Type_Enum.Unit_Text, itemStruct.m_Name_ID);
				break;
			default:
				break;
		}
        // Resizing happens only when hasHero is true. Hero heads get 1.2 times Side, truncated to
        // an int; for example, Side 50 gives 60 and Side 47 gives 56 (from 56.4). Other types get
        // exactly Side.
        if (hasHero == false) return;
        if(itemStruct.m_Type == RewardContentType.RCT_HERO)
        {
            Sprite_Icon.width = (int)(Side * 1.2);
            Sprite_Icon.height = (int) (Side * 1.2);
        }
        else
        {
            Sprite_Icon.width = Side;
            Sprite_Icon.height = Side;
        }
    }
    public void SetNum(int Num)
    {
        if (Number_Label != null)
        {
            // The count reads with an x prefix; for example, 3 becomes "x3".
            Number_Label.text = "x" + Num;
        }
    }
    #endregion
}
