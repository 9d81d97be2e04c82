/*
 * Fills one equipment slot row on a hero equip screen and shows whether it is selected.
 * SetEquipInfo sets the icon, a background chosen by quality, the name, up to three affix lines,
 * the nonzero base attributes and, when present, the E icon and level label. SetSelectState copies
 * the Selected flag onto the selected and unselected visuals.
 */
using UnityEngine;

public class UI_HeroEquip_SlotSub : MonoBehaviour {

	public bool HaveEquip;

	public GameObject NoneObj;
	public UIButtonMessage_Plus NoneButton;
	public GameObject EquipObj;
	public UIButtonMessage_Plus EquipButton;
	public UISprite EquipIcon;
	public UISprite IconBack;
	public UILabel EquipName;
    public UILabel EquipLv;
	public UILabel[] Affix = new UILabel[3];
	public UILabel[] BaseAttributeLabel = new UILabel[3];
	public UISprite[] BaseAttributeIcon = new UISprite[3];
    public UISprite IconE;

	public GameObject SelectIcon;
	public GameObject SelectBack;
	public GameObject UnSelectBack;
	[HideInInspector]
	public bool Selected;
    public UI_Hero_Data.UI_Struct_Equip_List_Item EquipItem;

	public void SetEquipInfo(int iconId,inch.dramevo.ItemQualityEnum quality,int nameId,UI_Hero_Data.AffixStruct[] affix,int[] baseAttribute,int lv=0, bool showIconE=false)
	{
		UI_Manager Manager = UI_Manager.getInstance();
		IconBack.spriteName = Manager.Get_EquipmentInfo_SpriteName_Background(quality);
		EquipIcon.spriteName = Manager.Get_SpriteName(UI_Type_UIReader.Icon,iconId);
		EquipName.text = Manager.Get_String(StringReader_Type_Enum.Item_Text,nameId);
		// Affix labels past affix.Length are switched off, so a reused slot shows only the new
		// affixes. affix must not exceed three entries.
		for(int i=0;i<affix.Length;i++)
		{
			Affix[i].text = Manager.Get_String(StringReader_Type_Enum.Item_Text,affix[i].NameId) 
				+ string.Format(Manager.Get_String(StringReader_Type_Enum.UserInterface, 3715), affix[i].Lv);
			Affix[i].gameObject.SetActive(true);
		}
		for(int i=affix.Length;i<Affix.Length;i++)
			Affix[i].gameObject.SetActive(false);
		// count packs nonzero attributes into consecutive labels: with attributes [0,5,0,8,0,0],
		// label 0 shows attribute 1 and label 1 shows attribute 3; baseAttribute needs at least
		// six entries, each index mapping to EquipBaseAttributeEnum.
		int count = 0;
		for(int i=0;i<6;i++)
		{
			if(baseAttribute[i]==0)
				continue;
			BaseAttributeLabel[count].gameObject.SetActive(true);
			string preFix = Manager.GetEquipBaseAttributePrefix((EquipBaseAttributeEnum)i);
			BaseAttributeLabel[count].text = preFix+baseAttribute[i].ToString();
			BaseAttributeIcon[count].gameObject.SetActive(true);
			BaseAttributeIcon[count].spriteName = Manager.GetEquipBaseAttributeIcon((EquipBaseAttributeEnum)i);
			count++;
		}
        // IconE and EquipLv are optional, and a slot without them skips these steps.
        if (null != IconE)
        {
            IconE.gameObject.SetActive(showIconE);
        }

        if (null != EquipLv)
        {
            EquipLv.text = string.Format(Manager.Get_String(StringReader_Type_Enum.UserInterface, 3715), lv);
        }
	}

	//设置选中状态
	public void SetSelectState()
	{
		// Selected must be set before this call; the method only mirrors it onto the three
		// objects.
		SelectIcon.SetActive(Selected);
		SelectBack.SetActive(Selected);
		UnSelectBack.SetActive(!Selected);
	}

	public GameObject GetNoneObj(){
		return NoneObj;
	}
}
