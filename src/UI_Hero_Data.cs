using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Controller of the hero screen (tavern). Its views are the hero list, the hero info card, the
/// leadership page, the equipment page, the advance page and the exclusive equipment page; the
/// calls below pass straight on to the view that owns the widget. The nested types are the
/// parameters the screen is opened with and the request states it hands to Message_Hero and
/// Message_Equipment, which come back in the broadcasts of their replies.
/// </summary>
public class UI_Hero_Data : UI_Base_Data
{
	/// <summary>
	/// Opening parameter: showType picks the page (0 the hero list, 1 one hero's card, 2 the
	/// equipment page with customPar as the item), heroIndex is the hero's unit index and index
	/// its position in the player's hero list.
	/// </summary>
	public class UI_Tavern_Param
	{
		public int showType;
		public int heroIndex;
		public int index;
		public object customPar;
	}

	/// <summary>
	/// The hero an enhance or an equipment request is made for.
	/// </summary>
	public class HeroDetailInfoParam
	{
		public HeroAllInfo heroAllInfo;
	}

	public class IntvSkillUpgradeParam
	{
		public HeroAllInfo allInfo;
	}

	public class WashSkillParam
	{
		public HeroAllInfo allInfo;
	}

	/// <summary>
	/// A leadership wash request: the hero and what the wash costs, paid when the reply succeeds.
	/// </summary>
	public class WashSkillReqParam
	{
		public WashSkillParam washSkillParam;
		public CostInfo washCost;
	}

	public class SpeedUpEvolveReqParam
	{
		public HeroAllInfo allInfo;
	}

	public class GiftUpgradeParam
	{
		public HeroAllInfo allInfo;
	}

	/// <summary>
	/// One affix of an equipment as the equipment slots show it: its name text and level.
	/// </summary>
	public struct AffixStruct
	{
		public int NameId;
		public int Lv;
	}

	/// <summary>
	/// One row of the equipment lists: what the slot shows, whether a hero wears it, and its base
	/// attributes at its enhance level, indexed by EquipBaseAttributeEnum.
	/// </summary>
	public class UI_Struct_Equip_List_Item
	{
		public int iconId;
		public int nameId;
		public int lv;
		public ItemQualityEnum quality;
		public bool equipped;
		public AffixStruct[] affix;
		public int[] attributes;

		public static UI_Struct_Equip_List_Item GetFrom(Item item)
		{
			UI_Struct_Equip_List_Item ret = new UI_Struct_Equip_List_Item();
			int typeID = (int)item.typeID.GetValue();
			ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(typeID);
			ret.iconId = (int)itemInfo.iconID.GetValue();
			ret.nameId = (int)itemInfo.name.GetValue();
			ret.quality = (ItemQualityEnum)itemInfo.quality.GetValue();

			ItemData.BODY.Equipment equipment = item.data.body.equipment;
			ret.lv = equipment.level.GetValue();
			ret.attributes = UI_Struct_EquipInfo.GetBaseAttributes(typeID, ret.lv);

			AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
			ret.affix = new AffixStruct[equipment.affixs.Count];
			for (int i = 0; i < equipment.affixs.Count; i++)
			{
				ret.affix[i].NameId = (int)affixReader.getInfo(equipment.affixs[i].id.GetValue()).name.GetValue();
				ret.affix[i].Lv = equipment.affixs[i].level.GetValue();
			}
			return ret;
		}
	}

	public UI_Hero_Update_Base			Update_Base;
	public UI_Hero_Update_HeroList		Update_HeroList;
	public UI_Hero_Update_HeroInfo		Update_HeroInfo;
	public UI_Hero_Update_HeroLeader	Update_HeroLeader;
	public UI_Hero_Update_HeroEquip		Update_HeroEquip;
	public UI_Hero_Update_Advance		Update_Advance;
	public UI_Hero_ExclusiveEquip		Update_ExclusiveEquip;

	public Camera Cam;

	// The skill page has no view of its own; its buttons are held here.
	public GameObject Button_SkillLvUp;
	public GameObject[] Button_UpgradeSkill;
	public GameObject IntvSkillObject;
	public GameObject[] TalentObjects;

	private UI_Tavern_Param mParam;

	public void SetCameraDepth(int Depth)
	{
		Cam.depth = Depth;
	}

	public Camera GetMainCamera()
	{
		return Cam;
	}

	public GameObject GetSkillLvUpButton_Obj()
	{
		return Button_SkillLvUp;
	}

	public GameObject GetUpgradeSkillButton(int index)
	{
		return Button_UpgradeSkill[index];
	}

	public GameObject GetIntvSkillObject()
	{
		return IntvSkillObject;
	}

	public GameObject GetTalentObject(int index)
	{
		return TalentObjects[index];
	}

	/// <summary>
	/// Position in the player's hero list of the hero the screen was opened on.
	/// </summary>
	public int GetChooseHeroIndex()
	{
		return mParam == null ? 0 : mParam.index;
	}

	/// <summary>
	/// Position of the first hero whose gift can be upgraded, for the guide's tip.
	/// </summary>
	public int GetGiftChangeableChoose()
	{
		return HeroControl.GetInstance().GetFirstHeroCanUpdateTalentGift();
	}

	/// <summary>
	/// Row of the first equipment in the selection list, for the guide's tip; the list shows the
	/// packet's equipment from its first row.
	/// </summary>
	public int GetHeroPacketFirstEquip()
	{
		return 0;
	}

	public GameObject GetAdvanceButton_Obj()
	{
		return Update_Advance.GetAdvanceButton_Obj();
	}

	public Camera GetLeaderCam()
	{
		return Update_HeroLeader.GetLeaderCam();
	}

	public Camera GetHeroInfoCam()
	{
		return Update_HeroInfo.GetHeroInfoCam();
	}

	public GameObject GetHeroExclusiveEquipSkillUpgradeBtn_Obj(int index)
	{
		return Update_ExclusiveEquip.GetHeroExclusiveEquipSkillUpgradeBtn_Obj(index);
	}

	public GameObject GetExclusiveSkill_Obj()
	{
		return Update_HeroInfo.GetExclusiveSkill_Obj();
	}

	public void SetHeroListCameraDragable(bool draggable)
	{
		Update_HeroList.SetHeroListCameraDragable(draggable);
	}

	public GameObject GetHeroHead_Obj(int index)
	{
		return Update_HeroList.GetHeroHead_Obj(index);
	}

	public GameObject GetButtonClose_Obj()
	{
		return Update_Base.GetButtonClose_Obj();
	}

	public UISprite GetHeroExp_Spr(int index)
	{
		return Update_HeroList.GetHeroExp_Spr(index);
	}

	public GameObject GetReplaceButton_Obj()
	{
		return Update_HeroEquip.GetReplaceButton_Obj();
	}

	public GameObject GetEquipUICloseBtn_Obj()
	{
		return Update_HeroEquip.GetEquipUICloseBtn_Obj();
	}

	public GameObject GetHeroStoneAddBtn_Obj(int index)
	{
		return Update_HeroList.GetHeroStoneAddBtn_Obj(index);
	}

	public void SetHeroNewStatus(int index, bool isShow)
	{
		Update_HeroList.SetHeroNewStatus(index, isShow);
	}

	public GameObject GetHeroCard_Obj(int index)
	{
		return Update_HeroList.GetHeroCard_Obj(index);
	}

	public Camera GetHeroCard_Cam()
	{
		return Update_HeroList.GetHeroCard_Cam();
	}

	public GameObject GetEvolutionButton_Obj(int index)
	{
		return Update_HeroList.GetEvolutionButton_Obj(index);
	}

	public void SetHeroList_Res(UI_Type_Resources Type, int Count)
	{
		Update_HeroList.SetHeroList_Res(Type, Count);
	}

	public void SetHeroList_CardCreate(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.SetHeroList_CardCreate(Index, fun_target, fun_name, fun_par);
	}

	public void SetHeroList_CardInfo(int Index, int hero_id, string hero_name, int hero_level, bool hero_level_isMax, int hero_hp, int hero_attack, int hero_leadership, float hero_exp_per, int HeroEvolve)
	{
		Update_HeroList.SetHeroList_CardInfo(Index, hero_id, hero_name, hero_level, hero_level_isMax, hero_hp, hero_attack, hero_leadership, hero_exp_per, HeroEvolve);
	}

	public void SetHeroList_Stamina(int Index, int Stamina, int MaxStamina)
	{
		Update_HeroList.SetHeroList_Stamina(Index, Stamina, MaxStamina);
	}

	public void SetHeroList_StaminaRegenButton(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.SetHeroList_StaminaRegenButton(Index, fun_target, fun_name, fun_par);
	}

	public void SetHeroList_CardState(int Index, UI_Type_HeroListIconState Type)
	{
		Update_HeroList.SetHeroList_CardState(Index, Type);
	}

	public void SetHeroList_CardState(int Index, UI_Type_HeroListIconState Type, UI_Type_ButtonState StateType)
	{
		Update_HeroList.SetHeroList_CardState(Index, Type, StateType);
	}

	public void SetHeroList_CardInfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.SetHeroList_CardInfoButton(Index, fun_target, fun_name, fun_par);
	}

	public void SetHeroList_CardBottomButton(int Index, GameObject fun_target, string fun_name, object fun_par, UI_Type_Resources cost_type, int cost, bool isEnough)
	{
		Update_HeroList.SetHeroList_CardBottomButton(Index, fun_target, fun_name, fun_par, cost_type, cost, isEnough);
	}

	public void SetHeroList_CardBottomButtonState(int Index, bool isEnabled)
	{
		Update_HeroList.SetHeroList_CardBottomButtonState(Index, isEnabled);
	}

	public void SetHeroList_CardDisabledCondition(int Index, int need_level)
	{
		Update_HeroList.SetHeroList_CardDisabledCondition(Index, need_level);
	}

	public void SetHeroList_CardTime(int Index, string time)
	{
		Update_HeroList.SetHeroList_CardTime(Index, time);
	}

	public void SetHeroList_IsNewHero(int Index, bool active)
	{
		Update_HeroList.SetHeroList_IsNewHero(Index, active);
	}

	public void SetHeroList_TouchTips(int Index, bool isDisplay)
	{
		Update_HeroList.SetHeroList_TouchTips(Index, isDisplay);
	}

	public Vector3 GetHeroList_CardPos(int Index)
	{
		return Update_HeroList.GetHeroList_CardPos(Index);
	}

	public void SetHeroList_Destroy()
	{
		Update_HeroList.SetHeroList_Destroy();
	}

	public void Change_To_ExchangeList()
	{
		Update_HeroList.Change_To_ExchangeList();
	}

	public void Change_To_MainList()
	{
		Update_HeroList.Change_To_MainList();
	}

	public void Set_Button_Change_To_Exchange(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.Set_Button_Change_To_Exchange(fun_target, fun_name, fun_par);
	}

	public void Set_Button_Exchange_To_Main(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.Set_Button_Exchange_To_Main(fun_target, fun_name, fun_par);
	}

	public void SetExchangeList_CardCreate(int Index, int HeroIconId, int Hero_nameID, int Hero_descID, bool Have_change)
	{
		Update_HeroList.SetExchangeList_CardCreate(Index, HeroIconId, Hero_nameID, Hero_descID, Have_change);
	}

	public void SetExchangeList_Button(int Index, int Cost, bool Enough, GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.SetExchangeList_Button(Index, Cost, Enough, fun_target, fun_name, fun_par);
	}

	public void SetExchangeList_InfoButton(int Index, GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroList.SetExchangeList_InfoButton(Index, fun_target, fun_name, fun_par);
	}

	public void Hide_all_ExchangeButton()
	{
		Update_HeroList.Hide_all_ExchangeButton();
	}

	public void SetHeroInfo_Button_Leader(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroInfo.SetHeroInfo_Button_Leader(fun_target, fun_name, fun_par);
	}

	public void SetHeroInfo_Button_Equip(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroInfo.SetHeroInfo_Button_Equip(fun_target, fun_name, fun_par);
	}

	public Vector3 GetHeroFace_Position()
	{
		return Update_HeroInfo.GetHeroFace_Position();
	}

	public Vector3 GetHeroCard_Position()
	{
		return Update_HeroInfo.GetHeroCard_Position();
	}

	public GameObject GetHeroSkillButton_Obj()
	{
		return Update_HeroInfo.GetHeroSkillButton_Obj();
	}

	public GameObject GetHeroLeaderButton_Obj()
	{
		return Update_HeroInfo.GetHeroLeaderButton_Obj();
	}

	public Vector3 GetButton_Skill_Position()
	{
		return Update_HeroInfo.GetButton_Skill_Position();
	}

	public GameObject GetHeroEquipButton_Obj()
	{
		return Update_HeroInfo.GetHeroEquipButton_Obj();
	}

	public Vector3 GetButton_Leader_Position()
	{
		return Update_HeroInfo.GetButton_Leader_Position();
	}

	public Vector3 GetButton_Leader_ResetButton()
	{
		return Update_HeroLeader.GetButton_Leader_ResetButton();
	}

	public GameObject GetResetButton_Obj()
	{
		return Update_HeroLeader.GetResetButton_Obj();
	}

	public Vector3 GetButton_Leader_Reset_Normal_Button()
	{
		return Update_HeroLeader.GetButton_Leader_Reset_Normal_Button();
	}

	public GameObject GetNormalResetButton_Obj()
	{
		return Update_HeroLeader.GetNormalResetButton_Obj();
	}

	public Vector3 GetButton_Leader_Pop_Save_Button_Reset()
	{
		return Update_HeroLeader.GetButton_Leader_Pop_Save_Button_Reset();
	}

	public GameObject GetSaveButton_Obj()
	{
		return Update_HeroLeader.GetSaveButton_Obj();
	}

	public Vector3 GetButton_Equip_Position()
	{
		return Update_HeroInfo.GetButton_Equip_Position();
	}

	public void SetHeroInfo_CardInfo(int hero_id, string hero_name, int hero_level, bool hero_level_isMax, int hero_hp, int hero_attack, int hero_leadership, float hero_exp_per, int HeroEvolve)
	{
		Update_HeroInfo.SetHeroInfo_CardInfo(hero_id, hero_name, hero_level, hero_level_isMax, hero_hp, hero_attack, hero_leadership, hero_exp_per, HeroEvolve);
	}

	public void SetHeroInfo_Stamina(int Stamina, int MaxStamina)
	{
		Update_HeroInfo.SetHeroInfo_Stamina(Stamina, MaxStamina);
	}

	public void SetHeroInfo_StaminaRegenButton(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroInfo.SetHeroInfo_StaminaRegenButton(fun_target, fun_name, fun_par);
	}

	public void SetHeroInfo_CardInfo(int hero_hp, int hero_attack, int hero_leadership)
	{
		Update_HeroInfo.SetHeroInfo_CardInfo(hero_hp, hero_attack, hero_leadership);
	}

	public void SetHeroInfo_CardState(UI_Type_HeroListIconState Type)
	{
		Update_HeroInfo.SetHeroInfo_CardState(Type);
	}

	public void SetHeroInfo_CardBottomButton(GameObject fun_target, string fun_name, object fun_par, UI_Type_Resources cost_type, int cost, bool isEnough)
	{
		Update_HeroInfo.SetHeroInfo_CardBottomButton(fun_target, fun_name, fun_par, cost_type, cost, isEnough);
	}

	public void SetHeroInfo_CardBottomButtonState(bool isEnabled)
	{
		Update_HeroInfo.SetHeroInfo_CardBottomButtonState(isEnabled);
	}

	public void SetHeroInfo_CardTime(string time)
	{
		Update_HeroInfo.SetHeroInfo_CardTime(time);
	}

	public void SetHeroLeader_Button_Wash(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroLeader.SetHeroLeader_Button_Wash(fun_target, fun_name, fun_par);
	}

	public void SetHeroLeader_Button_Wash_isDisplay(bool isDisplay)
	{
		Update_HeroLeader.SetHeroLeader_Button_Wash_isDisplay(isDisplay);
	}

	public void SetHeroLeader_PopuUp_Display()
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Display();
	}

	public void SetHeroLeader_PopuUp_Disappear()
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Disappear();
	}

	public void SetHeroLeader_PopuUp_Type(UI_Type_HeroInterface_SkillInfoType Type)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Type(Type);
	}

	public void SetHeroLeader_PopuUp_Save_Button_Cancel(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Cancel(fun_target, fun_name, fun_par);
	}

	public void SetHeroLeader_PopuUp_LockCost(int Cost, bool enough)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_LockCost(Cost, enough);
	}

	public void SetHeroLeader_PopuUp_SetLuck(int count)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_SetLuck(count);
	}

	public void SetHeroLeader_PopuUp_SetGold(int count)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_SetGold(count);
	}

	public void SetHeroLeader_PopuUp_SetStone(int count)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_SetStone(count);
	}

	public void SetHeroLeader_PopuUp_SetGem(int count)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_SetGem(count);
	}

	public void SetHeroLeader_PopuUp_Set_Button_AddGem(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Set_Button_AddGem(fun_target, fun_name, fun_par);
	}

	public void SetHeroLeader_PopuUp_Save_Button_Save(GameObject fun_target, string fun_name, int fun_par)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Save(fun_target, fun_name, fun_par);
	}

	public void SetHeroLeader_PopuUp_Save_Button_Reset(GameObject fun_target, string fun_name, int fun_par, bool Normal, int res_value, bool isEnough)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Reset(fun_target, fun_name, fun_par, Normal, res_value, isEnough);
	}

	public void SetHeroLeader_PopuUp_Save_Button_SpReset(GameObject fun_target, string fun_name, int fun_par, int SPres_value, bool SPres_isEnough, int Noramlres_value, bool NoramlRes_isEnough)
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_SpReset(fun_target, fun_name, fun_par, SPres_value, SPres_isEnough, Noramlres_value, NoramlRes_isEnough);
	}

	public Camera GetEquipBackGroundList_Cam()
	{
		return Update_HeroEquip.GetEquipBackGroundList_Cam();
	}

	public void SetEquipListCameraDragable(bool draggable)
	{
		Update_HeroEquip.SetEquipListCameraDragable(draggable);
	}

	public GameObject GetEquipBackGroundList_Obj(int index)
	{
		return Update_HeroEquip.GetEquipBackGroundList_Obj(index);
	}

	public GameObject GetEquipList_Obj(int index)
	{
		return Update_HeroEquip.GetEquipList_Obj(index);
	}

	public Camera GetEquipListCam()
	{
		return Update_HeroEquip.GetEquipListCam();
	}

	public void Display()
	{
		this.gameObject.SetActive(true);
	}

	public void Disappear()
	{
		this.gameObject.SetActive(false);
	}

	public void Open()
	{
		this.gameObject.SetActive(true);
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	public override void Initialize()
	{
		Update_Base.SetBase_Button_Close(this.gameObject, "CloseSelf", 0);
	}

	public override object Parameter
	{
		set
		{
			mParam = value as UI_Tavern_Param;
		}
	}

	protected override void ShowImp()
	{
		Open();
		if (mParam != null && mParam.showType == 1)
		{
			Update_HeroList.SwitchToHeroUI();
		}
		else
		{
			Update_HeroList.SwitchToHeroListUI();
		}
	}

	protected override void HideImp()
	{
		Close();
	}
}
