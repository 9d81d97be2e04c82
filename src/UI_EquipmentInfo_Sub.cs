/*
 * Fills one equipment detail panel from a UI_Struct_EquipInfo, getting sprite names, localized
 * strings and the name colour from the UI_Manager singleton. The one-argument SetEqInfo draws the
 * full panel: the header, the in-use marker with the equipping hero's head icon, and the
 * base-attribute and extra-attribute slots. The two-argument form redraws only the header and
 * hides the level when it is 0. The slot arrays are parallel, so index i of a slot root, its icon
 * or name, and its value label must belong together.
 */
using System;
using UnityEngine;
using inch.dramevo;

public class UI_EquipmentInfo_Sub: MonoBehaviour {
    public UILabel EqName;
    public UISprite EqIcon;
    public UISprite Eq_Icon_Back;
    public UILabel Eq_Info;
    public UILabel Eq_Lv;
    public GameObject Useing_Icon;
    public UISprite Hero_Icon;
    public GameObject[] AbbattributeLsit;
    public UILabel[] AbbattributeName;
    public UILabel[] AbbattributeInfo;
    public GameObject[] baseAbbattributeLsit;
    public UISprite[] baseAbbattributeIcon;
    public UILabel[] baseAbbattributeNumber;

    #region Function

    public void SetEqInfo(UI_Struct_EquipInfo Struct)
    {
        EqIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, Struct.equipIcon_ID);
        if (Eq_Icon_Back != null)
        {
            Eq_Icon_Back.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(Struct.quality);
        }
        EqName.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.equipName_ID);
        UI_Manager.getInstance().SetItemNameColorByQuality(Struct.quality, EqName);
        // The level line is UserInterface string 89 followed by the number; for example, level 12
        // gives that string plus "12".
        Eq_Lv.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Struct.equip_Level.ToString();
        Eq_Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.equipInfo_ID);
        if (Struct.isUse)
        {
            Useing_Icon.SetActive(true);
            SetHeroIcon(Struct.UseHeroID);
        }
        else
        {
            Useing_Icon.SetActive(false);
        }
		// Hides the first three slots of both groups before refilling them, so a struct with fewer
		// entries than the last one leaves no old rows showing. Entry i goes into slot i, so each
		// list is expected to fit the slot arrays.
		for(int i=0;i<3;i++)
		{
			AbbattributeLsit[i].SetActive(false);
			baseAbbattributeLsit[i].SetActive(false);
		}

		if(Struct.baseattributeList != null)
		{
			for(int i=0;i<Struct.baseattributeList.Length;i++)
			{
				baseAbbattributeLsit[i].SetActive(true);
				baseAbbattributeIcon[i].spriteName = UI_Manager.getInstance().GetEquipBaseAttributeIcon(Struct.baseattributeList[i].type);
				baseAbbattributeNumber[i].text = Struct.baseattributeList[i].Number.ToString();
			}
		}

		// A null extra-attribute list leaves all extra slots hidden; the base slots are already
		// filled by this point.
		if(Struct.attributeList == null)
			return;

		for(int i=0;i<Struct.attributeList.Length;i++)
		{
			AbbattributeLsit[i].SetActive(true);
			AbbattributeName[i].text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.attributeList[i].nameID) + " " + UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Struct.attributeList[i].Level;
			string tempString = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.attributeList[i].descID);
			// Descriptions with a {0} placeholder get the attribute's argument inserted; for
			// example, argument 15 replaces {0} with "15". Any other text is shown as it is.
			if(tempString.Contains("{0}"))
				AbbattributeInfo[i].text = string.Format(tempString, Struct.attributeList[i].argument.ToString());
			else
				AbbattributeInfo[i].text = tempString;
		}
    }

    public void SetEqInfo(UI_Struct_EquipInfo Struct, bool isStore)
    {
        EqIcon.spriteName = UI_Manager.getInstance().Get_SpriteName(UI_Type_UIReader.Icon, Struct.equipIcon_ID);
        if (Eq_Icon_Back != null)
        {
            Eq_Icon_Back.spriteName = UI_Manager.getInstance().Get_EquipmentInfo_SpriteName_Background(Struct.quality);
        }
        EqName.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.equipName_ID);
        UI_Manager.getInstance().SetItemNameColorByQuality(Struct.quality, EqName);
        Eq_Lv.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.UserInterface, 89) + Struct.equip_Level.ToString();
        // Level 0 hides the level label and any other level shows it. This overload does not touch
        // the in-use marker or the attribute slots.
        Eq_Lv.gameObject.SetActive(!(Struct.equip_Level == 0));
        Eq_Info.text = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Item_Text, Struct.equipInfo_ID);
    }

    /// <summary>
    /// Sets the small head icon for the hero ID, and does nothing when no Hero_Icon is assigned.
    /// </summary>
    public void SetHeroIcon(int ID)
    {
        if (Hero_Icon != null)
        {
            Hero_Icon.spriteName = UI_Manager.getInstance().Get_UnitInfo_HeadIcon_SpriteName(UI_Type_UnitIconType.Little, ID);
        }
    }
    #endregion
}
