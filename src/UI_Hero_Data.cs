/*
 * Runs the tavern screen from HeroControl's gallery. ShowImp reads the opening parameter,
 * refreshes the gallery, and then either fills the list or opens the page of one owned hero;
 * BackToHeroList goes back to the list. While a hero page is open, mChooseIndex and mAllInfo name
 * the hero and mShowPage holds the page drawn last. That lets RefreshView, which most reply
 * handlers and notifications call, rebuild the gallery, the page head and that page. Click
 * handlers only check costs with CanAfford. The evolve, active skill, gift and exclusive skill
 * reply handlers pay the cost through CostManager.HandleCost. Every page method expects ShowHero
 * to have set mAllInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;

/// <summary>
/// Controller of the hero screen (tavern). The list shows HeroControl's hero gallery (owned heroes
/// first, then the ones that can be exchanged for their stones); a hero of the list opens the hero
/// page with its pages: advance (evolve), skill and gifts, leadership, equipment and exclusive
/// equipment. The Set/Get calls pass straight on to the view that owns the widget. The nested
/// types are the parameters the screen is opened with and the request states it hands to
/// Message_Hero and Message_Equipment, which come back in the broadcasts of their replies
/// (the On...Ack handlers below).
/// </summary>
public class UI_Hero_Data : UI_Base_Data
{
	/// <summary>
	/// Opening parameter: showType picks the page (0 the hero list, 1 one hero's page, 2 the list
	/// with the experience item customPar to use on a hero), heroIndex is the hero's unit index and
	/// index its position in the player's hero list.
	/// </summary>
	public class UI_Tavern_Param
	{
		/// <summary>
		/// ShowImp reads only the values 1 and 2. Any other value, and a showType 1 whose hero is
		/// not owned or not found, opens the list.
		/// </summary>
		public int showType;
		/// <summary>
		/// This is cast to ushort and matched with isOneOfGrp, so any unit index in the hero's
		/// group finds its gallery entry.
		/// </summary>
		public int heroIndex;
		/// <summary>
		/// GetChooseHeroIndex returns this only while no hero page is open.
		/// </summary>
		public int index;
		/// <summary>
		/// This is read only for showType 2 and cast with as. A value that is not an Item leaves
		/// mExpItem null, so the list shows stones instead of experience buttons.
		/// </summary>
		public object customPar;
	}

	/// <summary>
	/// The hero an enhance or an equipment request is made for.
	/// </summary>
	public class HeroDetailInfoParam
	{
		/// <summary>
		/// This comes back to OnHeroEnhanceAck and OnEquipPageAck, and both only redraw the screen.
		/// </summary>
		public HeroAllInfo heroAllInfo;
	}

	/// <summary>
	/// OnUpgradeActiveSkillACK reads the raised level from allInfo to choose which cost row it
	/// pays.
	/// </summary>
	public class IntvSkillUpgradeParam
	{
		public HeroAllInfo allInfo;
	}

	/// <summary>
	/// DoWash sets this up and wraps it in a WashSkillReqParam for the wash request.
	/// </summary>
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
		/// <summary>
		/// DoWash fills this from GetWashCost through DeepClone. It is the normal or high pool row,
		/// matching the cost type that was sent.
		/// </summary>
		public CostInfo washCost;
	}

	public class SpeedUpEvolveReqParam
	{
	}

	/// <summary>
	/// A gift upgrade request: the hero, the gift and the level asked for.
	/// </summary>
	public class GiftUpgradeParam
	{
		/// <summary>
		/// This is the same HeroAllInfo that was on the page when the request was made. The reply
		/// handler updates its giftVec and giftDict.
		/// </summary>
		public HeroAllInfo allInfo;
		public ushort giftId;
		/// <summary>
		/// DoUpgradeGift sets this to the current level plus 1. For example, a gift at level 2 asks
		/// for 3. OnGiftChangeAck then pays LvInfo[2], which is the same row OnClickUpgradeGift
		/// checked before sending.
		/// </summary>
		public byte giftLevel;
	}

	/// <summary>
	/// One affix of an equipment as the equipment slots show it: its name text and level.
	/// </summary>
	public struct AffixStruct
	{
		/// <summary>
		/// This holds the affix's name text id from the affix table, not the affix id itself.
		/// </summary>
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
		/// <summary>
		/// GetFrom never assigns this, so it keeps its default of false.
		/// </summary>
		public bool equipped;
		/// <summary>
		/// There is one entry per affix of the equipment. Equipment without affixes gives an empty
		/// array, not null.
		/// </summary>
		public AffixStruct[] affix;
		/// <summary>
		/// These come from UI_Struct_EquipInfo.GetBaseAttributes for the item's type and its
		/// enhance level, so the same type at a higher level shows different numbers.
		/// </summary>
		public int[] attributes;

		public static UI_Struct_Equip_List_Item GetFrom(Item item)
		{
			UI_Struct_Equip_List_Item ret = new UI_Struct_Equip_List_Item();
			// The item's type id selects the ItemInfo row, which supplies the icon, the name text
			// and the quality.
			int typeID = (int)item.typeID.GetValue();
			ItemInfo itemInfo = DataReaderClassEx<ItemInfo, ItemInfo_Reader>.getInstance().getInfo(typeID);
			ret.iconId = (int)itemInfo.iconID.GetValue();
			ret.nameId = (int)itemInfo.name.GetValue();
			ret.quality = (ItemQualityEnum)itemInfo.quality.GetValue();

			ItemData.BODY.Equipment equipment = item.data.body.equipment;
			// The level comes from the equipment body of the item instance, not from the static
			// item table.
			ret.lv = equipment.level.GetValue();
			// The level must be read before this call, because the base attributes depend on it.
			ret.attributes = UI_Struct_EquipInfo.GetBaseAttributes(typeID, ret.lv);

			AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
			ret.affix = new AffixStruct[equipment.affixs.Count];
			for (int i = 0; i < equipment.affixs.Count; i++)
			{
				// Each affix id in the instance is looked up in the affix table to get its name
				// text. The affix's own level is copied as it is.
				ret.affix[i].NameId = (int)affixReader.getInfo(equipment.affixs[i].id.GetValue()).name.GetValue();
				ret.affix[i].Lv = equipment.affixs[i].level.GetValue();
			}
			return ret;
		}
	}

	/// <summary>
	/// Each view owns one part of the screen. Update_HeroList also draws the head of the hero page
	/// (SetHeroHeadInfo, SetHeroDetailInfo) and switches between the list and the page.
	/// </summary>
	public UI_Hero_Update_Base			Update_Base;
	public UI_Hero_Update_HeroList		Update_HeroList;
	public UI_Hero_Update_HeroInfo		Update_HeroInfo;
	public UI_Hero_Update_HeroLeader	Update_HeroLeader;
	public UI_Hero_Update_HeroEquip		Update_HeroEquip;
	public UI_Hero_Update_Advance		Update_Advance;
	public UI_Hero_ExclusiveEquip		Update_ExclusiveEquip;
	public UI_Hero_Update_HeroEnhance	Update_HeroEnhance;

	/// <summary>
	/// SetCameraDepth sets this camera's depth, and GetMainCamera returns it.
	/// </summary>
	public Camera Cam;

	// The skill page has no view of its own; its widgets are held here: the active skill with its
	// level, upgrade cost and upgrade button, and one object per gift with its level and upgrade
	// button.
	public GameObject SkillPage;
	public GameObject Button_SkillLvUp;
	public UILabel Label_SkillLv;
	public UILabel Label_SkillCost;
	/// <summary>
	/// Button_UpgradeSkill, TalentObjects and Label_TalentLv are indexed together by a gift's
	/// position in the skill's GiftList. ShowSkillPage loops over TalentObjects.Length, so the
	/// other two arrays must be at least that long.
	/// </summary>
	public GameObject[] Button_UpgradeSkill;
	public GameObject IntvSkillObject;
	public GameObject[] TalentObjects;
	public UILabel[] Label_TalentLv;

	/// <summary>
	/// The Parameter setter assigns this with as, so a parameter of another type leaves it null.
	/// ShowImp and GetChooseHeroIndex both handle null.
	/// </summary>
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
	/// Position in the player's hero list of the hero on the hero page, or of the one the screen
	/// was opened on.
	/// </summary>
	public int GetChooseHeroIndex()
	{
		if (mAllInfo != null)
		{
			// pos is read from the gallery's current entry, which RefreshView replaces after each
			// change.
			return mAllInfo.pos;
		}
		// With no hero page and no parameter, this gives 0.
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

	/// <summary>
	/// ShowImp calls Open and HideImp calls Close. Like Display and Disappear, they only switch the
	/// screen object on or off.
	/// </summary>
	public void Open()
	{
		this.gameObject.SetActive(true);
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	#region Flow

	// The hero on the hero page: its position in the gallery and its data; -1 and null on the list.
	private int mChooseIndex = -1;
	/// <summary>
	/// A null here is what RefreshView and GetChooseHeroIndex take to mean that the list is shown.
	/// </summary>
	private HeroAllInfo mAllInfo;
	// Redraws the page shown on the hero page.
	private Action mShowPage;
	// The experience item the screen was opened to use (showType 2), and the hero it is used on
	// while its button is held.
	private Item mExpItem;
	/// <summary>
	/// UseExpItemLoop ends as soon as this is below 0. StopUseExpItem sets it to -1.
	/// </summary>
	private int mExpHeroIndex = -1;
	// The hero an exchange was asked for; 0 when none is pending.
	private ushort mExchangeUnitIndex;
	// The equipment page: the player's equipment of the slot's type and the one chosen.
	private List<Item> mSelectEquipList = new List<Item>();
	/// <summary>
	/// -1 means no equipment is chosen, and OnClickChangeEquip then sends nothing.
	/// </summary>
	private int mSelectEquipIndex = -1;
	// The leadership wash: the cost type (0 normal, 1 high), the slot kept, the reply, and whether
	// the result is being kept.
	private int mWashCostType;
	/// <summary>
	/// 0 means no skill is locked. OnClickLockWashSkill compares real slot ids against it, so a
	/// lock needs a nonzero slot id.
	/// </summary>
	private byte mWashLockSlot;
	/// <summary>
	/// This is kept even while the screen is inactive, so the verify reply can still apply the
	/// washed list.
	/// </summary>
	private Message.Message_Hero.WashSkillAckParam mWashAck;
	/// <summary>
	/// VerifyWash sets this and the verify reply clears it, so the washed skills are applied only
	/// after a keep.
	/// </summary>
	private bool mWashVerify;
	// The exclusive equipment skill asked to be upgraded and its cost.
	private int mExSkillIndex = -1;
	/// <summary>
	/// A non-null value means a cost is waiting for its reply. The reply pays it once and sets it
	/// back to null.
	/// </summary>
	private CostInfo mExSkillCost;

	/// <summary>
	/// The first use is immediate and each later one follows this wait. Holding the button for one
	/// second sends about four requests (0, 0.3, 0.6 and 0.9 s), as long as each use succeeds.
	/// </summary>
	private const float UseExpItemInterval = 0.3f;

	/// <summary>
	/// Each read fetches HeroControl's gallery. List rows and buttons carry positions in it, so
	/// they match only the gallery as it was at the last RefreshHeroGallery, and redraws rebind
	/// them after each refresh.
	/// </summary>
	private List<HeroControl.Hero_Gallery_Unit> Gallery
	{
		get { return HeroControl.GetInstance().GetHeroGallery(); }
	}

	public override void Initialize()
	{
		// The close button goes to CloseHeroUI on this object. The other views are set up before
		// the first ShowImp.
		Update_Base.Init();
		Update_Base.SetBase_Button_Close(this.gameObject, "CloseHeroUI", 0);
		Update_HeroList.Init();
		Update_HeroInfo.Init();
		Update_HeroLeader.Init();
	}

	public override object Parameter
	{
		set
		{
			mParam = value as UI_Tavern_Param;
		}
	}

	/// <summary>
	/// showType 0 opens the list, 1 the hero page of the hero whose unit index is heroIndex, 2 the
	/// list with the experience item customPar ready to be used on a hero.
	/// </summary>
	protected override void ShowImp()
	{
		Open();
		mExpItem = null;
		// mExpItem is cleared just before this, so an experience item from an earlier opening is
		// not carried into a later one.
		if (mParam != null && mParam.showType == 2)
		{
			mExpItem = mParam.customPar as Item;
		}
		// The gallery is refreshed before the index lookup, so the position found matches the list
		// about to be drawn.
		HeroControl.GetInstance().RefreshHeroGallery();
		int index = -1;
		if (mParam != null && mParam.showType == 1)
		{
			index = GetGalleryIndex((ushort)mParam.heroIndex);
		}
		// index is tested first, so Gallery is never read at -1. Both a missing hero and one not
		// owned fall through to the list.
		if (index >= 0 && Gallery[index].owned)
		{
			// The list is filled first, and ShowHero then switches the view to the hero page.
			ShowHeroList();
			ShowHero(index);
		}
		else
		{
			BackToHeroList();
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TAVERN, true);
	}

	protected override void HideImp()
	{
		// The experience loop is stopped before the object is switched off, which leaves
		// mExpHeroIndex at -1 for the next opening.
		StopUseExpItem();
		Close();
	}

	void CloseHeroUI()
	{
		// Initialize binds the close button to this method.
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_TAVERNBUILDING_CLOSE, true);
		CloseSelf();
	}

	int GetGalleryIndex(ushort unitIndex)
	{
		// This gives -1 when no group contains the unit index. Matching by group is what lets an
		// evolved hero, whose unit index has changed, be found again.
		return Gallery.FindIndex(unit => unit.isOneOfGrp(unitIndex));
	}

	/// <summary>
	/// The stones of a gallery hero: for an owned hero what its next star costs, for one not owned
	/// what its exchange costs; the item, how many the player holds and how many are needed.
	/// maxStar: the hero has every star, and the cost shown is the last one.
	/// </summary>
	void GetHeroStone(HeroControl.Hero_Gallery_Unit unit, out uint stoneType, out int curStone, out int needStone, out bool maxStar)
	{
		CostContentInfo.BODY.Item cost;
		maxStar = false;
		if (unit.owned)
		{
			Hero hero = unit.allInfo.serverHeroInfo;
			StarLevelInfo starInfo = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance().getInfo(hero.unitIndex.GetValue());
			int star = hero.starLevel.GetValue();
			// For example, with five star rows a hero at star 5 is at max star, while a hero at
			// star 3 is not and pays the row at index 2.
			maxStar = star >= starInfo.starList.Count;
			// Mathf.Min keeps the index at the last row once the hero has every star. An owned
			// hero must have a star level of at least 1 for the index to be 0 or above. Only the
			// first cost detail is read, and its body must be an item.
			cost = starInfo.starList[Mathf.Min(star, starInfo.starList.Count) - 1].cost.costDetails[0].body.item;
		}
		else
		{
			// A hero not owned is priced by the exchange row of the first unit in its group.
			cost = GetExchangeInfo(unit.heroGroup[0]).cost.costDetails[0].body.item;
		}
		stoneType = cost.itemType.GetValue();
		// This is the count the player holds now, compared later with needStone for the tip and
		// the stone button.
		curStone = (int)GameManager.UserInfoMgr.getUserItemCount(stoneType);
		needStone = (int)cost.count.GetValue();
	}

	HeroExchangeInfo GetExchangeInfo(ushort unitIndex)
	{
		HeroExchangeInfo_Reader reader = HeroExchangeInfo_Reader.getInstance();
		// The unit index is first mapped to its exchange id, and that id selects the exchange row.
		return reader.getInfo((int)reader.GetExchangeID(unitIndex));
	}

	static UI_Type_Resources GetResType(CostContentInfo cost)
	{
		// Only gold, crystal and diamond have their own resource type. Every other cost type,
		// items included, shows as Item.
		switch ((CostContentType)cost.costType.GetValue())
		{
			case CostContentType.CCT_GOLD:
				return UI_Type_Resources.Gold;
			case CostContentType.CCT_CRYSTAL:
				return UI_Type_Resources.Crystal;
			case CostContentType.CCT_DIAMOND:
				return UI_Type_Resources.Diamond;
			default:
				return UI_Type_Resources.Item;
		}
	}

	void CloseConfirmWnd()
	{
		// Each confirm callback (DoExchangeHero, DoAdvance, DoUpgradeGift) calls this first, so
		// the window is gone before its request is sent.
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
	}

	/// <summary>
	/// Asks to confirm a cost: a yes on the window calls funcName with funcPara.
	/// </summary>
	void ShowCostConfirm(HomelandMsgEnum title, HomelandMsgEnum content, CostInfo cost, string funcName, object funcPara)
	{
		// Only the first cost detail picks the icon, while the count shown is CostManager's total
		// for the whole cost.
		CostContentInfo detail = cost.costDetails[0];
		UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.CostOtherWnd, UIOpenOption.None, (int)title, (int)content, StringReader_Type_Enum.Hints);
		// The item id is set only for item costs. Other cost types pass 0.
		uint itemId = (CostContentType)detail.costType.GetValue() == CostContentType.CCT_ITEM ? detail.body.item.itemType.GetValue() : 0;
		wnd.SetCOWndCost(GetResType(detail), (int)CostManager.GetInstance().GetCostCount(cost), CostManager.GetInstance().CanAfford(cost), itemId);
		wnd.SetCOWndYesBtn(this.gameObject, funcName, funcPara);
	}

	#region Hero list
	void ShowHeroList()
	{
		List<HeroControl.Hero_Gallery_Unit> gallery = Gallery;
		// The row count is set before the loop, so every index that SetHeroListItem addresses
		// exists.
		Update_HeroList.SetHeroListCount(gallery.Count);
		for (int i = 0; i < gallery.Count; i++)
		{
			SetHeroListItem(i);
		}
		// The resource bar is refreshed with each list draw.
		OnResourceUpdate();
	}

	void SetHeroListItem(int index)
	{
		HeroControl.Hero_Gallery_Unit unit = Gallery[index];
		HeroAllInfo allInfo = unit.allInfo;
		Hero hero = allInfo.serverHeroInfo;
		ushort unitIndex = hero.unitIndex.GetValue();
		uint stoneType;
		int curStone, needStone;
		bool maxStar;
		GetHeroStone(unit, out stoneType, out curStone, out needStone, out maxStar);

		Update_HeroList.SetHeroListInfo(index, unit.owned, unitIndex, hero.unitLevel.GetValue(), hero.starLevel.GetValue(),
			UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitIndex), curStone, needStone);
		// The info, hero and stone buttons all carry the gallery position, which the click
		// handlers use to index Gallery.
		Update_HeroList.SetHeroListInfoButton(index, this.gameObject, "ShowHeroInfoCard", index);
		Update_HeroList.SetHeroListHeroButton(index, this.gameObject, "OnClickHero", index);
		Update_HeroList.SetHeroListAddStoneButton(index, this.gameObject, "OnClickAddStone", index);
		Update_HeroList.SetHeroListAddStoneButtonEnable(index, !maxStar);
		// With an experience item to use, an owned hero shows its experience and the button that
		// uses the item while it is held; otherwise its stones.
		if (mExpItem != null && unit.owned)
		{
			Update_HeroList.SetHeroListItemMode(index, 2);
			Update_HeroList.SetHeroListHeroExp(index, (int)allInfo.levelExp, (int)allInfo.levelExpMax);
			// levelExpMax 0 marks a hero at its top level, here and in UseExpItem and
			// RefreshHeroHead.
			Update_HeroList.SetHeroLvMax(index, allInfo.levelExpMax == 0);
			Update_HeroList.SetHeroListHeroExpButton(index, this.gameObject, "OnPressUseExpItem", index, this.gameObject, "StopUseExpItem");
			// Dragging the list stops the loop the same way as releasing the button, so a scroll
			// does not keep using items.
			Update_HeroList.SetheroListHeroExpButtonDraggingCallBack(index, StopUseExpItem);
		}
		else
		{
			Update_HeroList.SetHeroListItemMode(index, 1);
		}
		// A hero that is not owned never shows the new badge.
		Update_HeroList.SetHeroNewStatus(index, unit.owned && NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_HERO_NEW, unitIndex));
		// The tip shows when the next star or the exchange is affordable in stones. For example,
		// 30 held against 30 needed shows it, and a hero at max star never does.
		Update_HeroList.SetHeroListTips(index, !maxStar && curStone >= needStone);
	}

	void OnClickHero(int index)
	{
		// A hero that is owned opens its page, and one that is not owned opens only its card.
		if (Gallery[index].owned)
		{
			ShowHero(index);
		}
		else
		{
			ShowHeroInfoCard(index);
		}
	}

	/// <summary>
	/// The card of a gallery hero (its skill, gifts, attributes and, for an owned hero, the
	/// equipment it wears).
	/// </summary>
	void ShowHeroInfoCard(int index)
	{
		HeroControl.Hero_Gallery_Unit unit = Gallery[index];
		UI_Heroinfo_Data.HeroInfoParam param = new UI_Heroinfo_Data.HeroInfoParam();
		param.allInfo = unit.allInfo;
		param.isOwnerHero = unit.owned;
		// Only an owned hero has an item packet. A missing packet or an empty equipment list
		// leaves equipList null.
		if (unit.owned)
		{
			ItemPacket packet = GameManager.UserInfoMgr.getHeroItemPacket(unit.allInfo.serverHeroInfo.heroInstanceId.GetValue());
			Item[] equips = packet == null ? null : packet.getItems(ItemCategory.IC_EQUIPMENT);
			param.equipList = equips == null ? null : new List<Item>(equips);
		}
		// The card opens as a window pushed over this screen.
		HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, param, UIOpenOption.None);
	}

	void BackToHeroList()
	{
		// Every page is hidden before the hero page itself, so none stays open behind the list.
		HidePages();
		Update_HeroInfo.SetHeroInfo_Disappear();
		mChooseIndex = -1;
		// Clearing the hero and the page makes later RefreshView calls redraw only the list.
		mAllInfo = null;
		mShowPage = null;
		Update_HeroList.SwitchToHeroListUI();
		ShowHeroList();
	}

	void OnResourceUpdate()
	{
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		// Res1 feeds gold and Res2 crystal. All three values are cast to int for the labels.
		SetHeroList_Res(UI_Type_Resources.Gold, (int)userInfoMgr.MyResources.Res1);
		SetHeroList_Res(UI_Type_Resources.Crystal, (int)userInfoMgr.MyResources.Res2);
		SetHeroList_Res(UI_Type_Resources.Diamond, (int)userInfoMgr.MyResources.Diamond);
	}

	/// <summary>
	/// The stone button: a hero not owned is exchanged for its stones, an owned one gains a star.
	/// </summary>
	void OnClickAddStone(int index)
	{
		HeroControl.Hero_Gallery_Unit unit = Gallery[index];
		uint stoneType;
		int curStone, needStone;
		bool maxStar;
		GetHeroStone(unit, out stoneType, out curStone, out needStone, out maxStar);
		// The checks run in order: max star, then stones held, and only then the owned or
		// not-owned branch. Each refusal shows its own message and stops.
		if (maxStar)
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.HasReachedMaxStar, 2f);
			return;
		}
		if (curStone < needStone)
		{
			// This is an OK window whose button only closes it.
			UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.OkWnd, UIOpenOption.None,
				(int)HomelandMsgEnum.MoreStoneTipTitle, (int)HomelandMsgEnum.MoreStoneTipContent, StringReader_Type_Enum.Hints);
			wnd.SetOKWndOkBtn(this.gameObject, "CloseConfirmWnd", 0);
			return;
		}
		if (unit.owned)
		{
			// An owned hero opens the star window instead of asking for a confirm.
			ShowStarUp(index);
		}
		else
		{
			ShowCostConfirm(HomelandMsgEnum.ExchangeHeroTitle, HomelandMsgEnum.ExchangeHeroContent,
				GetExchangeInfo(unit.heroGroup[0]).cost, "DoExchangeHero", index);
		}
	}

	void DoExchangeHero(int index)
	{
		CloseConfirmWnd();
		HeroExchangeInfo info = GetExchangeInfo(Gallery[index].heroGroup[0]);
		// The unit index is saved before the request, taken from the first gain detail of the
		// exchange row, so the reply knows which hero to present.
		mExchangeUnitIndex = info.gain.gainDetails[0].body.hero.heroType.GetValue();
		Message.Message_Hero.ExchangeHero(info.id.GetValue());
	}

	/// <summary>
	/// The exchanged hero has come with its item packet: it is listed as owned and shown.
	/// </summary>
	void OnExchangeHeroAck()
	{
		// A reply with no exchange pending from this screen is ignored.
		if (mExchangeUnitIndex == 0)
		{
			return;
		}
		ushort unitIndex = mExchangeUnitIndex;
		// The field is cleared before the redraw, so another reply cannot present the hero a
		// second time.
		mExchangeUnitIndex = 0;
		RefreshView();
		GameManager.UserInfoMgr.ShowGetHeroWndEfx(unitIndex);
	}

	void ShowStarUp(int index)
	{
		Hero hero = Gallery[index].allInfo.serverHeroInfo;
		StarLevelInfo starInfo = DataReaderClassEx<StarLevelInfo, StarLevelInfo_Reader>.getInstance().getInfo(hero.unitIndex.GetValue());
		// This uses the row at starLevel - 1, which OnClickAddStone has already checked is not
		// past the last row. For example, a hero at star 2 pays row 1 and the window shows star 3.
		CostContentInfo.BODY.Item cost = starInfo.starList[hero.starLevel.GetValue() - 1].cost.costDetails[0].body.item;
		ItemInfo stone = ItemInfo_Reader.getInstance().getInfo((int)cost.itemType.GetValue());

		UI_Hero_Star_Data starUI = (UI_Hero_Star_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroStar, null, UIOpenOption.None);
		starUI.SetHeroName(BuildingInfoSpot.GetUnitName((int)Gallery[index].allInfo.baseInfoC.name.GetValue()));
		starUI.SetHeroUpStar(hero.starLevel.GetValue() + 1);
		starUI.SetHeroUpCost((int)stone.iconID.GetValue(), (int)cost.count.GetValue());
		starUI.SetALLStateUP(UI_Hero_Starup_State.GetFrom(hero));
		starUI.SetButton_OK(this.gameObject, "DoUpgradeStar", index);
		// The close button closes the star window itself. DoUpgradeStar is bound to OK with the
		// gallery position.
		starUI.SetButton_Close(starUI.gameObject, "CloseSelf", 0);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HERO_LVUP_BUTTON, true);
	}

	void DoUpgradeStar(int index)
	{
		// The star window is popped before the request, whatever the reply will be.
		HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_HeroStar);
		Message.Message_Hero.UpgradeStarLevel(Gallery[index].allInfo.serverHeroInfo.heroInstanceId.GetValue());
	}

	void OnUpgradeStarLevelAck(uint heroInstID)
	{
		// Unlike most other handlers, an inactive screen skips the redraw entirely here.
		if (!this.gameObject.activeSelf)
		{
			return;
		}
		RefreshView();
		if (mAllInfo == null)
		{
			// After RefreshView the position can change, so the list row is found again by
			// instance id. A hero no longer found gets no effect.
			int index = Gallery.FindIndex(unit => unit.owned && unit.allInfo.serverHeroInfo.heroInstanceId.GetValue() == heroInstID);
			if (index >= 0)
			{
				Update_HeroList.SetHeroStarLvUpEfx1(index);
				Update_HeroList.SetHeroStarLvUpEfx2(index);
			}
		}
		else
		{
			// On the hero page the head plays the effect instead of a list row.
			Update_HeroList.ShowHeroStarsUpEfx1();
			Update_HeroList.ShowHeroStarsUpEfx2();
		}
	}

	/// <summary>
	/// The experience button is pressed on a hero: the item is used on it now and again every
	/// UseExpItemInterval seconds until the button is released or the list dragged.
	/// </summary>
	void OnPressUseExpItem(int index)
	{
		// An old loop is stopped first, so only one hero is ever fed by the held button.
		StopUseExpItem();
		mExpHeroIndex = index;
		// The coroutine is started by name so that StopCoroutine with the same name can stop it.
		StartCoroutine("UseExpItemLoop");
	}

	void StopUseExpItem()
	{
		mExpHeroIndex = -1;
		StopCoroutine("UseExpItemLoop");
	}

	IEnumerator UseExpItemLoop()
	{
		// The first pass uses an item at once. The loop ends when UseExpItem returns false or the
		// index is set to -1.
		while (mExpHeroIndex >= 0 && UseExpItem(mExpHeroIndex))
		{
			yield return new WaitForSeconds(UseExpItemInterval);
		}
	}

	/// <summary>
	/// Uses one experience item on the hero; false when the player has none left or the hero is at
	/// its top level. The request carries the count held before the use.
	/// </summary>
	bool UseExpItem(int index)
	{
		// The item is looked up by type id on every pass, so the count checked is the one held
		// now, not the one from when the screen opened.
		Item item = GameManager.UserInfoMgr.getUserItemPacket().getItemByTypeId(mExpItem.typeID.GetValue());
		HeroAllInfo allInfo = Gallery[index].allInfo;
		if (item == null || item.count.GetValue() == 0 || allInfo.levelExpMax == 0)
		{
			return false;
		}
		P_CZ_UseExpItem_Req req = new P_CZ_UseExpItem_Req();
		req.itemID.SetValue(item.typeID.GetValue());
		req.heroID.SetValue(allInfo.serverHeroInfo.heroInstanceId.GetValue());
		req.count.SetValue(item.count.GetValue());
		GameManager.NetMgr.SendNetMessage(req);
		return true;
	}

	void OnUseExpItem()
	{
		// The redraw shows the hero's new experience, and an item that is used up stops the loop
		// on its next pass.
		if (this.gameObject.activeSelf)
		{
			RefreshView();
		}
	}

	/// <summary>
	/// Draws the screen again from the player's data: the gallery, and the hero page of the hero
	/// shown (found again by its group, as an evolved hero has a new unit index), or the list.
	/// </summary>
	void RefreshView()
	{
		HeroControl.GetInstance().RefreshHeroGallery();
		if (mAllInfo == null)
		{
			ShowHeroList();
			return;
		}
		// The hero is found by group with its current unit index. The gallery's fresh entry then
		// replaces mAllInfo, so the pages read the data after the change.
		mChooseIndex = GetGalleryIndex(mAllInfo.serverHeroInfo.unitIndex.GetValue());
		mAllInfo = Gallery[mChooseIndex].allInfo;
		RefreshHeroHead();
		if (mShowPage != null)
		{
			// Whatever page was shown last is drawn again, so a reply keeps the player on the page
			// they were on.
			mShowPage();
		}
	}

	void OnItemChangeNtf(Item item)
	{
		// Any item change in the player's data redraws the active screen.
		if (this.gameObject.activeSelf)
		{
			RefreshView();
		}
	}
	#endregion

	#region Hero page
	void ShowHero(int index)
	{
		// The list's held experience button is gone once the page opens, so its loop is stopped
		// here.
		StopUseExpItem();
		mChooseIndex = index;
		mAllInfo = Gallery[index].allInfo;
		ushort unitIndex = mAllInfo.serverHeroInfo.unitIndex.GetValue();

		Update_HeroList.SwitchToHeroUI();
		Update_HeroInfo.HeroInfoPage.SetActive(true);
		Update_HeroList.SetBackButton(this.gameObject, "BackToHeroList", 0);
		// The page's info and stone buttons reuse the list's handlers with the same gallery
		// position.
		Update_HeroList.SetHeroInfoBtn(this.gameObject, "ShowHeroInfoCard", index);
		Update_HeroList.SetHeroAddStoneBtn(this.gameObject, "OnClickAddStone", index);
		Update_HeroInfo.SetHeroInfo_Button_Advanced(this.gameObject, "ShowAdvancePage", 0);
		Update_HeroInfo.SetHeroInfo_Button_Skill(this.gameObject, "ShowSkillPage", 0);
		Update_HeroInfo.SetHeroInfo_Button_Leader(this.gameObject, "ShowLeaderPage", 0);
		Update_HeroInfo.SetHeroInfo_Button_Equip(this.gameObject, "ShowEquipPage", 0);
		Update_HeroInfo.SetHeroExclusiveEquipButton(this.gameObject, "ShowExclusiveEquipPage", 0);

		NewStatusMgr newStatusMgr = NewStatusMgr.GetInstance();
		// The new mark is removed from the hero and saved to the server the first time its page
		// opens.
		if (newStatusMgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_HERO_NEW, unitIndex))
		{
			newStatusMgr.PopNewStatus(CustomDataTypeEnum.CDTE_HERO_NEW, unitIndex);
			newStatusMgr.SaveNewDataToSrv(CustomDataTypeEnum.CDTE_HERO_NEW);
		}

		RefreshHeroHead();
		// The advance page is always the first page shown.
		ShowAdvancePage();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HOMELAND_WHICH_HERO, true);
	}

	void RefreshHeroHead()
	{
		Hero hero = mAllInfo.serverHeroInfo;
		ushort unitIndex = hero.unitIndex.GetValue();
		uint stoneType;
		int curStone, needStone;
		bool maxStar;
		// mChooseIndex must point to the hero held in mAllInfo. RefreshView sets both together.
		GetHeroStone(Gallery[mChooseIndex], out stoneType, out curStone, out needStone, out maxStar);
		BattleAttribute att = hero.battleAttribute;
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;

		Update_HeroList.SetHeroHeadInfo(unitIndex, hero.unitLevel.GetValue(), UI_Manager.getInstance().GetHeroQualityByHeroIndex(unitIndex), hero.starLevel.GetValue());
		// A hero at its top level shows a full experience bar.
		Update_HeroList.SetHeroDetailInfo(curStone, needStone, mAllInfo.levelExpMax == 0 ? 1f : mAllInfo.levelExpRatio,
			(int)att.maxHP.GetValue(), (int)att.attack.GetValue(), (int)att.defence.GetValue(), (int)att.mattack.GetValue(), (int)att.mdefence.GetValue());
		// The stone button is disabled once the hero has every star.
		Update_HeroList.SetHeroAddStoneBtnEnable(!maxStar);
		Update_HeroInfo.SetRuneStoneCount((int)userInfoMgr.getUserItemCount(userInfoMgr.getRuneStoneTypeId()));
		Update_HeroInfo.SetGoldCount((int)userInfoMgr.MyResources.Res1);
	}

	void HidePages()
	{
		// Each page method calls this first, so only one page is ever visible.
		Update_HeroEnhance.SetHeroAdvanceUIDisplay(false);
		SkillPage.SetActive(false);
		Update_HeroLeader.SetHeroLeader_Disappear();
		Update_HeroEquip.SetHeroEquipUIDisplay(false);
		Update_ExclusiveEquip.SetHeroExclusiveEquipUIDisplay(false);
	}

	void OnHeroEnhanceAck(HeroDetailInfoParam state)
	{
		if (this.gameObject.activeSelf)
		{
			// The hero's new data is drawn from the gallery. The request state is not read.
			RefreshView();
		}
	}
	#endregion

	#region Advance
	/// <summary>
	/// What the next stage gives (top level and base attributes) and what it needs: the exclusive
	/// equipment worn, the hero's level and the cost.
	/// </summary>
	void ShowAdvancePage()
	{
		HidePages();
		// The page stores itself, so RefreshView returns to it after replies.
		mShowPage = ShowAdvancePage;
		Update_HeroEnhance.SetHeroAdvanceUIDisplay(true);
		Update_HeroInfo.Checobox_Enhance.isChecked = true;

		Hero hero = mAllInfo.serverHeroInfo;
		HeroEvolveChangeInfo evolveInfo = mAllInfo.evolveInfo;
		BattleAttribute now = hero.battleAttribute;
		int maxLv = mAllInfo.exInfo.maxLv.GetValue();
		// A hero with no evolve info is at its last stage. It shows its level and attributes as
		// both before and after, so every gain is 0.
		Update_Advance.SetAdvanceMaxStage(evolveInfo == null);
		if (evolveInfo == null)
		{
			SetAdvanceAttributes(maxLv, maxLv, now, now);
			return;
		}

		ushort nextId = evolveInfo.nextHeroID.GetValue();
		HeroExclusiveInfo nextEx = HeroExclusiveInfo_Reader.getInstance().getInfo(nextId);
		// Both sides keep the hero's star and level and differ only in unit id and stage, so the
		// gains come from the stage alone.
		BattleAttribute before = BattleAttributeUtils.GetHeroBaseAttributes(hero.unitIndex.GetValue(), hero.starLevel.GetValue(), hero.unitLevel.GetValue(), mAllInfo.exInfo.evolveStage.GetValue());
		BattleAttribute after = BattleAttributeUtils.GetHeroBaseAttributes(nextId, hero.starLevel.GetValue(), hero.unitLevel.GetValue(), nextEx.evolveStage.GetValue());
		SetAdvanceAttributes(maxLv, nextEx.maxLv.GetValue(), before, after);

		// The first gift of the skill that the next stage opens.
		foreach (GiftItem gift in mAllInfo.skillData.initSkillInfoC.GiftList)
		{
			// The loop stops at the first gift whose first level needs the next stage. If none
			// does, the unlock icon is left as it was.
			GiftInfo giftInfo = GiftInfo_Reader.getInstance().getInfo(gift.GiftID.GetValue());
			if (giftInfo.LvInfo.Count > 0 && giftInfo.LvInfo[0].needEvolveLevel.GetValue() == nextEx.evolveStage.GetValue())
			{
				Update_Advance.SetUnlockGiftIcon((int)giftInfo.icon.GetValue());
				break;
			}
		}

		// Only the first needed exclusive equipment is shown.
		ItemInfo equip = ItemInfo_Reader.getInstance().getInfo((int)evolveInfo.needExclusiveEquips[0].GetValue());
		// This flag and the next two are true when the condition is not met, which marks that
		// requirement.
		Update_Advance.SetAdvanceNeedEquip((int)equip.iconID.GetValue(), (int)equip.name.GetValue(), !mAllInfo.CheckAdvanceCondEquip());
		Update_Advance.SetAdvanceNeedHero((int)mAllInfo.baseInfoC.headIcon.GetValue(), evolveInfo.needHeroLv.GetValue(), !mAllInfo.CheckAdvanceCondLv());
		bool enough = CostManager.GetInstance().CanAfford(evolveInfo.cost);
		Update_Advance.SetAdvanceNeedCost((int)CostManager.GetInstance().GetCostCount(evolveInfo.cost), !enough);
		Update_Advance.SetAdvanceEquipButton(this.gameObject, "ShowEquipPage", 0);
		Update_Advance.SetAdvanceButton(this.gameObject, "OnClickAdvance", 0);
		// The button state uses the same full check that OnClickAdvance repeats on click.
		Update_Advance.SetAdvanceBtnState(CanAdvance());
	}

	void SetAdvanceAttributes(int lvBefore, int lvAfter, BattleAttribute before, BattleAttribute after)
	{
		// Each setter takes the before value, the gain and the after value. For example, hp 1200
		// before and 1500 after gives (1200, 300, 1500), and a level cap of 30 rising to 40 gives
		// (30, 10, 40).
		Update_Advance.SetAdvanceLv(lvBefore, lvAfter - lvBefore, lvAfter);
		Update_Advance.SetAdvanceHp((int)before.maxHP.GetValue(), (int)after.maxHP.GetValue() - (int)before.maxHP.GetValue(), (int)after.maxHP.GetValue());
		Update_Advance.SetAdvanceAtk((int)before.attack.GetValue(), (int)after.attack.GetValue() - (int)before.attack.GetValue(), (int)after.attack.GetValue());
		Update_Advance.SetAdvanceDef((int)before.defence.GetValue(), (int)after.defence.GetValue() - (int)before.defence.GetValue(), (int)after.defence.GetValue());
		Update_Advance.SetAdvanceMagic((int)before.mattack.GetValue(), (int)after.mattack.GetValue() - (int)before.mattack.GetValue(), (int)after.mattack.GetValue());
		Update_Advance.SetAdvanceResist((int)before.mdefence.GetValue(), (int)after.mdefence.GetValue() - (int)before.mdefence.GetValue(), (int)after.mdefence.GetValue());
	}

	/// <summary>
	/// A hero advances when idle, with the exclusive equipment and the level its next stage needs,
	/// the cost in hand, and no other hero evolving in the tavern.
	/// </summary>
	bool CanAdvance()
	{
		// The null test comes first, so the cost is never read for a hero at its last stage.
		return mAllInfo.evolveInfo != null
			&& mAllInfo.serverHeroInfo.heroState.GetValue() == (byte)HeroState.HS_IDEL
			&& !GameManager.UserInfoMgr.HasEvolvingHero
			&& mAllInfo.CheckAdvanceCondEquip()
			&& mAllInfo.CheckAdvanceCondLv()
			&& CostManager.GetInstance().CanAfford(mAllInfo.evolveInfo.cost);
	}

	void OnClickAdvance()
	{
		// An evolve already under way gets its own message. Every other unmet condition falls
		// through to the NotEnoughRes warning below.
		if (GameManager.UserInfoMgr.HasEvolvingHero)
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.TavernSMHeroIsEvolute, 2f);
			return;
		}
		if (!CanAdvance())
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		UI_ConfirmWnd_Data wnd = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None,
			(int)HomelandMsgEnum.ConfirmHeroEvoluteTittle, (int)HomelandMsgEnum.ConfrimHeroEvoluteContent, StringReader_Type_Enum.Hints);
		// Yes calls DoAdvance, which closes this window before sending.
		wnd.SetYNWndYesBtn(this.gameObject, "DoAdvance", 0);
	}

	void DoAdvance()
	{
		CloseConfirmWnd();
		// The request carries the hero's unit index and the player's tavern id. The cost is paid
		// in the reply.
		Message.Message_Hero.SendEvolveHero(mAllInfo.serverHeroInfo.unitIndex.GetValue(), TavernBuilding.MyTavernID);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_HERO_ADVANCE, true);
	}

	/// <summary>
	/// The hero starts evolving in the tavern: the cost is paid, the tavern works for the evolve
	/// time, and when it has passed the completion is asked for.
	/// </summary>
	void OnEolveHeroAck(ushort heroIndex)
	{
		HeroAllInfo allInfo;
		// A hero that cannot be found, or one with no next stage, is left alone.
		if (!GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo) || allInfo.evolveInfo == null)
		{
			return;
		}
		int needTime = (int)allInfo.evolveInfo.needTime.GetValue();
		CostManager.GetInstance().HandleCost(allInfo.evolveInfo.cost);
		// The hero's state leaves idle here, so CanAdvance is false for it from now on.
		allInfo.serverHeroInfo.heroState.SetValue((byte)HeroState.HS_EVOLNTION);
		GameManager.UserInfoMgr.SetEvolvingHeroIndex(heroIndex);
		GameManager.UserInfoMgr.SetEvolveCompleteCoroutine(TavernBuilding.MyTavernID, heroIndex, needTime);
		if (TavernBuilding.Instance != null)
		{
			// The evolve time is given as both values of the tavern's work time.
			TavernBuilding.Instance.SetupWorkTime(needTime, needTime);
		}
		if (this.gameObject.activeSelf)
		{
			RefreshView();
		}
	}

	/// <summary>
	/// The evolved hero (its new unit index) is in the player's list: the tavern is free again.
	/// </summary>
	void OnHeroEvolveCompleteAck(HeroAllInfo allInfo)
	{
		// The evolving hero index is set back to 0 when the evolve completes.
		GameManager.UserInfoMgr.SetEvolvingHeroIndex(0);
		if (TavernBuilding.Instance != null)
		{
			TavernBuilding.Instance.ResetWorkTime();
		}
		if (this.gameObject.activeSelf)
		{
			RefreshView();
			// The effect plays only when the completed hero is the one on the page. After
			// RefreshView that is the gallery's current entry.
			if (mAllInfo == allInfo)
			{
				Update_Advance.ShowHeroEvolutionEfx();
			}
		}
	}
	#endregion

	#region Skill and gifts
	/// <summary>
	/// The active skill's level and what its next level costs, and each gift of the skill with its
	/// level.
	/// </summary>
	void ShowSkillPage()
	{
		HidePages();
		// The skill page has no view, so it draws straight into the widgets held on this object.
		mShowPage = ShowSkillPage;
		SkillPage.SetActive(true);
		Update_HeroInfo.Checkbox_Skill.isChecked = true;
		UI_Manager ui = UI_Manager.getInstance();

		byte skillLevel = mAllInfo.serverHeroInfo.activeSkillLevel.GetValue();
		// UserInterface text 3715 is a format with the level in its {0}. The gift rows use it too.
		Label_SkillLv.text = string.Format(ui.Get_String(StringReader_Type_Enum.UserInterface, 3715), skillLevel);
		ActiveSkillCostInfo_Reader costReader = DataReaderClassEx<ActiveSkillCostInfo, ActiveSkillCostInfo_Reader>.getInstance();
		// The cost table has no row for the top level.
		bool maxLevel = skillLevel >= costReader.getData().Count;
		// For example, with five cost rows a skill at level 5 hides the button, while level 3
		// shows the cost of row 3.
		Button_SkillLvUp.SetActive(!maxLevel);
		if (!maxLevel)
		{
			CostInfo cost = costReader.getInfo(skillLevel).cost;
			string count = CostManager.GetInstance().GetCostCount(cost).ToString();
			// A cost the player cannot pay is shown in red.
			Label_SkillCost.text = CostManager.GetInstance().CanAfford(cost) ? count : UI_Manager.GetColor(count, UI_Type_Color.Red);
			UI_Manager.SetButtonFunction(Button_SkillLvUp.GetComponent<UIButtonMessage_Plus>(), this.gameObject, "OnClickUpgradeSkill", 0);
		}

		List<GiftItem> gifts = mAllInfo.skillData.initSkillInfoC.GiftList;
		// Rows beyond the gift count are hidden, and gifts beyond TalentObjects.Length are not
		// shown.
		for (int i = 0; i < TalentObjects.Length; i++)
		{
			TalentObjects[i].SetActive(i < gifts.Count);
			if (i >= gifts.Count)
			{
				continue;
			}
			ushort giftId = gifts[i].GiftID.GetValue();
			// giftDict must hold every gift id in GiftList, or the lookup throws.
			byte giftLevel = mAllInfo.skillData.giftDict[giftId];
			GiftInfo giftInfo = GiftInfo_Reader.getInstance().getInfo(giftId);
			Label_TalentLv[i].text = string.Format(ui.Get_String(StringReader_Type_Enum.UserInterface, 3715), giftLevel);
			Button_UpgradeSkill[i].SetActive(giftLevel < giftInfo.MaxLv.GetValue());
			// The button is bound even when hidden, with the gift's position as its parameter.
			UI_Manager.SetButtonFunction(Button_UpgradeSkill[i].GetComponent<UIButtonMessage_Plus>(), this.gameObject, "OnClickUpgradeGift", i);
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSESKILLPAGE, true);
	}

	/// <summary>
	/// The active skill's next level needs the evolve stage its cost row names, and the cost.
	/// </summary>
	void OnClickUpgradeSkill()
	{
		byte skillLevel = mAllInfo.serverHeroInfo.activeSkillLevel.GetValue();
		ActiveSkillCostInfo_Reader costReader = DataReaderClassEx<ActiveSkillCostInfo, ActiveSkillCostInfo_Reader>.getInstance();
		// The same cost row as the page is checked again here, in case the level has changed since
		// the page was drawn.
		if (skillLevel >= costReader.getData().Count)
		{
			return;
		}
		ActiveSkillCostInfo costInfo = costReader.getInfo(skillLevel);
		// The stage check comes before the cost check, so a hero short of both sees the stage
		// message.
		if (mAllInfo.exInfo.evolveStage.GetValue() < costInfo.needEvolutionLevel.GetValue())
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.IntvSkillReqHeroAdvance, 2f);
			return;
		}
		if (!CostManager.GetInstance().CanAfford(costInfo.cost))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		IntvSkillUpgradeParam param = new IntvSkillUpgradeParam();
		param.allInfo = mAllInfo;
		// Nothing is paid here. OnUpgradeActiveSkillACK pays on the reply.
		Message.Message_Hero.SendIntvSkillUpgrade(param);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_UPGRADE_HERO_SKILL, true);
	}

	/// <summary>
	/// The reply has raised the skill's level; the cost of the level reached is paid.
	/// </summary>
	void OnUpgradeActiveSkillACK(IntvSkillUpgradeParam state)
	{
		byte skillLevel = state.allInfo.serverHeroInfo.activeSkillLevel.GetValue();
		// The reply has already raised the level, so the row paid is the level minus 1. For
		// example, a rise from 3 to 4 pays row 3, which is the row that was checked and shown.
		ActiveSkillCostInfo costInfo = DataReaderClassEx<ActiveSkillCostInfo, ActiveSkillCostInfo_Reader>.getInstance().getInfo(skillLevel - 1);
		CostManager.GetInstance().HandleCost(costInfo.cost);
		if (this.gameObject.activeSelf)
		{
			RefreshView();
		}
	}

	/// <summary>
	/// A gift's next level needs the evolve stage of its level row, and the cost, which the player
	/// confirms.
	/// </summary>
	void OnClickUpgradeGift(int index)
	{
		ushort giftId = mAllInfo.skillData.initSkillInfoC.GiftList[index].GiftID.GetValue();
		byte giftLevel = mAllInfo.skillData.giftDict[giftId];
		GiftInfo giftInfo = GiftInfo_Reader.getInstance().getInfo(giftId);
		if (giftLevel >= giftInfo.MaxLv.GetValue())
		{
			return;
		}
		// The row at the current level is the cost of the next level. For example, a gift at level
		// 0 checks row 0 to reach level 1.
		GiftLvInfo lvInfo = giftInfo.LvInfo[giftLevel];
		if (mAllInfo.exInfo.evolveStage.GetValue() < lvInfo.needEvolveLevel.GetValue())
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.HeroStageNotReach, 2f);
			return;
		}
		if (!CostManager.GetInstance().CanAfford(lvInfo.cost))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		// A yes on the confirm calls DoUpgradeGift with the same gift position.
		ShowCostConfirm(HomelandMsgEnum.GiftLvUp, HomelandMsgEnum.GiftLvUpCost, lvInfo.cost, "DoUpgradeGift", index);
	}

	void DoUpgradeGift(int index)
	{
		CloseConfirmWnd();
		GiftUpgradeParam param = new GiftUpgradeParam();
		param.allInfo = mAllInfo;
		param.giftId = mAllInfo.skillData.initSkillInfoC.GiftList[index].GiftID.GetValue();
		// The level asked for is the current level plus 1, read from giftDict.
		param.giftLevel = (byte)(mAllInfo.skillData.giftDict[param.giftId] + 1);
		Message.Message_Hero.SendHeroGiftChange(mAllInfo.serverHeroInfo.unitIndex.GetValue(), param.giftId, param.giftLevel, param);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.UST_GIFTPT, true);
	}

	/// <summary>
	/// The gift has the level asked for: it is set on the hero and the cost of that level paid.
	/// </summary>
	void OnGiftChangeAck(GiftUpgradeParam state)
	{
		Hero hero = state.allInfo.serverHeroInfo;
		// A gift that has no entry in the hero's giftVec yet gets a new one with its id.
		GiftAttr gift = hero.giftVec.Find(g => g.GiftID.GetValue() == state.giftId);
		if (gift == null)
		{
			gift = new GiftAttr();
			gift.GiftID.SetValue(state.giftId);
			hero.giftVec.Add(gift);
		}
		gift.GiftLevel.SetValue(state.giftLevel);
		// giftDict is updated along with giftVec, because the skill page reads levels from
		// giftDict.
		state.allInfo.skillData.giftDict[state.giftId] = state.giftLevel;
		// The row paid is the level reached minus 1, which matches the row OnClickUpgradeGift
		// checked.
		CostManager.GetInstance().HandleCost(GiftInfo_Reader.getInstance().getInfo(state.giftId).LvInfo[state.giftLevel - 1].cost);
		if (this.gameObject.activeSelf)
		{
			RefreshView();
		}
	}
	#endregion

	#region Leadership
	void ShowLeaderPage()
	{
		HidePages();
		mShowPage = ShowLeaderPage;
		Update_HeroLeader.SetHeroLeader_Display();
		Update_HeroInfo.Checkbox_Leader.isChecked = true;
		// The skill list is cleared before it is filled, so rows from another hero do not remain.
		Update_HeroLeader.SetHeroLeader_SkillList_Reset();
		List<LeadershipAttr> skills = mAllInfo.serverHeroInfo.leadershipSkillVec;
		for (int i = 0; i < skills.Count; i++)
		{
			Update_HeroLeader.SetHeroLeader_SkillList(i, UI_Struct_LeaderShip.getFrom(skills[i]));
		}
		Update_HeroLeader.SetHeroLeader_Button_Wash(this.gameObject, "ShowWashTypePopup", 0);
		// The wash button shows only when the hero has at least one leadership skill.
		Update_HeroLeader.SetHeroLeader_Button_Wash_isDisplay(skills.Count > 0);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSELEADERPAGE, true);
	}

	void ShowWashTypePopup()
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Display();
		Update_HeroLeader.SetHeroLeader_PopuUp_Type(UI_Type_HeroInterface_SkillInfoType.ChoesResetType);
		// Both buttons open ShowWashPopup, with cost type 0 for normal and 1 for high.
		Update_HeroLeader.SetHeroLeader_PopuUp_ResetSkill_Button_Normal(this.gameObject, "ShowWashPopup", 0);
		Update_HeroLeader.SetHeroLeader_PopuUp_ResetSkill_Button_High(this.gameObject, "ShowWashPopup", 1);
		Update_HeroLeader.SetHeroLeader_PopuUp_ResetSkill_Button_Close(this.gameObject, "CloseWashPopup", 0);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEPASSIVESKILL, true);
	}

	/// <summary>
	/// The wash of one cost type (0 normal, 1 high): the skills before it, each of which can be
	/// kept by a lock, and what the wash costs.
	/// </summary>
	void ShowWashPopup(int costType)
	{
		mWashCostType = costType;
		// Each opening starts with no lock, and every skill is drawn unlocked below.
		mWashLockSlot = 0;
		Update_HeroLeader.SetHeroLeader_PopuUp_Type(UI_Type_HeroInterface_SkillInfoType.ResetSkill);
		Update_HeroLeader.SetHeroLeader_PopuUp_SaveSkill_Button_Close(this.gameObject, "CloseWashPopup", 0);
		Update_HeroLeader.SetHeroLeader_PopuUp_SkillListBefore_Reset();
		Update_HeroLeader.SetHeroLeader_PopuUp_SkillListAfter_Reset();
		List<LeadershipAttr> skills = mAllInfo.serverHeroInfo.leadershipSkillVec;
		for (int i = 0; i < skills.Count; i++)
		{
			// Each skill's lock button carries its position in leadershipSkillVec.
			Update_HeroLeader.SetHeroLeader_PopuUp_SkillListBefore(i, UI_Struct_LeaderShip.getFrom(skills[i]), this.gameObject, "OnClickLockWashSkill", i);
			Update_HeroLeader.SetHeroLeader_PopuUp_LockSkill(i, false);
		}
		SetWashCost();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEGOLDRESET, true);
	}

	CostInfo GetWashCost()
	{
		// The pool row is the cost type plus 1, so row 1 is the normal wash and row 2 the high
		// wash.
		return DataReaderClassEx<PassiveSkillPoolInfo, PassiveSkillPoolInfo_Reader>.getInstance().getInfo(mWashCostType + 1).cost;
	}

	CostInfo GetWashLockCost()
	{
		// The lock cost always comes from row 1. It is added on top of the wash only when a skill
		// is locked.
		return DataReaderClassEx<LockLeadershipSkillInfo, LockLeadershipSkillInfo_Reader>.getInstance().getInfo(1).cost;
	}

	void SetWashCost()
	{
		CostManager costMgr = CostManager.GetInstance();
		UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
		CostInfo cost = GetWashCost();
		CostInfo lockCost = GetWashLockCost();
		// The Normal flag is true for cost type 0, and the button calls DoWash.
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Reset(this.gameObject, "DoWash", 0, mWashCostType == 0, (int)costMgr.GetCostCount(cost), costMgr.CanAfford(cost));
		Update_HeroLeader.SetHeroLeader_PopuUp_LockCost((int)costMgr.GetCostCount(lockCost), costMgr.CanAfford(lockCost));
		Update_HeroLeader.SetHeroLeader_PopuUp_SetLuck((int)userInfoMgr.getUserItemCount(userInfoMgr.getLuckyStoneTypeId()));
		Update_HeroLeader.SetHeroLeader_PopuUp_SetGold((int)userInfoMgr.MyResources.Res1);
		Update_HeroLeader.SetHeroLeader_PopuUp_SetStone((int)userInfoMgr.getUserItemCount(userInfoMgr.getRuneStoneTypeId()));
		Update_HeroLeader.SetHeroLeader_PopuUp_SetGem((int)userInfoMgr.MyResources.Diamond);
	}

	/// <summary>
	/// Locks the skill (one at most, by its slot) so the wash keeps it, or unlocks it.
	/// </summary>
	void OnClickLockWashSkill(int index)
	{
		List<LeadershipAttr> skills = mAllInfo.serverHeroInfo.leadershipSkillVec;
		byte slot = skills[index].slotID.GetValue();
		// Clicking the locked slot again unlocks it, and clicking another slot moves the lock. For
		// example, lock slot 3, click slot 5, and only 5 stays locked.
		mWashLockSlot = mWashLockSlot == slot ? (byte)0 : slot;
		for (int i = 0; i < skills.Count; i++)
		{
			// Every row is redrawn so that at most one row shows as locked.
			Update_HeroLeader.SetHeroLeader_PopuUp_LockSkill(i, mWashLockSlot != 0 && skills[i].slotID.GetValue() == mWashLockSlot);
		}
		Update_HeroLeader.SetHeroLeader_Popup_LockListReposition();
	}

	void DoWash()
	{
		CostManager costMgr = CostManager.GetInstance();
		CostInfo cost = GetWashCost();
		// The lock cost is checked only while a slot is locked.
		if (!costMgr.CanAfford(cost) || (mWashLockSlot != 0 && !costMgr.CanAfford(GetWashLockCost())))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		WashSkillReqParam param = new WashSkillReqParam();
		param.washSkillParam = new WashSkillParam();
		param.washSkillParam.allInfo = mAllInfo;
		param.washCost = cost.DeepClone();
		// The request sends the lock slot (0 for none) and the cost type. Nothing is paid here.
		Message.Message_Hero.SendHeroPassiveSkillReset(mAllInfo.serverHeroInfo.unitIndex.GetValue(), mWashLockSlot, mWashCostType, param);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_GOLD_LEADER_BUTTON, true);
	}

	/// <summary>
	/// The washed skills, beside the ones before, for the player to keep or drop.
	/// </summary>
	void OnResetLeadership(Message.Message_Hero.WashSkillAckParam ack)
	{
		// The reply is stored before the activity check, so a later keep can still apply its new
		// skill list.
		mWashAck = ack;
		if (!this.gameObject.activeSelf)
		{
			return;
		}
		Update_HeroLeader.SetHeroLeader_PopuUp_Type(UI_Type_HeroInterface_SkillInfoType.Save);
		Update_HeroLeader.SetHeroLeader_PopuUp_SkillListAfter_Reset();
		for (int i = 0; i < ack.newAttrList.Count; i++)
		{
			LeadershipAttr newAttr = ack.newAttrList[i];
			LeadershipAttr oldAttr = ack.oldAttrList.Find(a => a.slotID.GetValue() == newAttr.slotID.GetValue());
			// A skill counts as up when its slot had no skill before, or when its level rose.
			bool isUp = oldAttr == null || newAttr.skillLevel.GetValue() > oldAttr.skillLevel.GetValue();
			Update_HeroLeader.SetHeroLeader_PopuUp_SkillListAfter(i, UI_Struct_LeaderShip.getFrom(newAttr), isUp);
		}
		// Save sends 1 and cancel sends 0, both through VerifyWash.
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Save(this.gameObject, "VerifyWash", 1);
		Update_HeroLeader.SetHeroLeader_PopuUp_Save_Button_Cancel(this.gameObject, "VerifyWash", 0);
	}

	/// <summary>
	/// Keeps (1) or drops (0) the washed skills.
	/// </summary>
	void VerifyWash(int isVerify)
	{
		mWashVerify = isVerify == 1;
		// mWashVerify is set before the request, so the reply knows whether to apply the washed
		// list.
		Message.Message_Hero.SendHeroVerifyPassiveSkillReset(mAllInfo.serverHeroInfo.unitIndex.GetValue(), (byte)isVerify);
	}

	void OnHeroVerifyPassiveSkillReset_Ack(ushort heroIndex)
	{
		HeroAllInfo allInfo;
		if (mWashVerify && GameManager.UserInfoMgr.getHeroAllInfoByUnitIndex(heroIndex, out allInfo))
		{
			// On a keep, the hero's skill list is replaced with the reply's new list. A drop
			// leaves it unchanged.
			allInfo.serverHeroInfo.leadershipSkillVec = mWashAck.newAttrList;
		}
		mWashVerify = false;
		if (this.gameObject.activeSelf)
		{
			// The popup is closed before the redraw, and the leadership page is drawn again from
			// the hero's data.
			CloseWashPopup();
			RefreshView();
		}
	}

	void CloseWashPopup()
	{
		Update_HeroLeader.SetHeroLeader_PopuUp_Disappear();
	}
	#endregion

	#region Equipment
	/// <summary>
	/// The five slots (one per equipment type, EquipTypeEnum order) with what the hero wears, and
	/// the effects of the affixes of all its equipment.
	/// </summary>
	void ShowEquipPage()
	{
		HidePages();
		mShowPage = ShowEquipPage;
		Update_HeroEquip.SetHeroEquipUIDisplay(true);
		// The selection panel and the toolbar are hidden, so the page always opens on the slots.
		Update_HeroEquip.HideSelectEquipUI();
		Update_HeroEquip.HideToolbar();
		Update_HeroInfo.Checkbox_Equip.isChecked = true;

		ItemPacket packet = GetHeroPacket();
		// The slot number is also the equipment type that GetHeroEquip matches.
		for (int slot = 0; slot < Update_HeroEquip.EquipSlotArray.Length; slot++)
		{
			Item item = GetHeroEquip(slot);
			Update_HeroEquip.SetEquipSlotList(slot, item != null);
			if (item != null)
			{
				UI_Struct_Equip_List_Item itm = UI_Struct_Equip_List_Item.GetFrom(item);
				Update_HeroEquip.SetEquipSlotEquipInfo(slot, itm.iconId, (byte)itm.lv, itm.quality, itm.nameId, itm.affix, itm.attributes);
				// A filled slot opens the toolbar. An empty slot goes straight to the selection
				// list.
				Update_HeroEquip.SetEquipSlotEquipButton(slot, this.gameObject, "OnClickEquipSlot", slot);
			}
			else
			{
				Update_HeroEquip.SetEquipSlotNoneButton(slot, this.gameObject, "ShowSelectEquip", slot);
			}
		}

		int count = 0;
		// With no packet, or a packet that has no items, no effect rows are filled and all of them
		// are hidden.
		if (packet != null && packet.getAllItem() != null)
		{
			AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
			UI_Manager ui = UI_Manager.getInstance();
			// Each pair gives an affix id and a number. A number of 2 sets the first flag, and 3
			// or more sets the second.
			foreach (KeyValuePair<int, int> kv in AffixHelper.getAllAffixCount(packet))
			{
				AffixInfo affix = affixReader.getInfo(kv.Key);
				Update_HeroEquip.SetAllEquipEffects(count, ui.Get_String(StringReader_Type_Enum.Item_Text, (int)affix.name.GetValue()),
					ui.Get_String(StringReader_Type_Enum.Item_Text, (int)affix.desc.GetValue()), kv.Value == 2, kv.Value >= 3);
				count++;
			}
		}
		// Rows from count onward are hidden. For example, three affixes hide every row from
		// position 3.
		Update_HeroEquip.HideRemainEffects(count);
		Update_HeroEquip.LockAllEquipEffectsCam();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEQUIPMENTPAGE, true);
	}

	ItemPacket GetHeroPacket()
	{
		// The packet is looked up by instance id and can be null, which the callers check.
		return GameManager.UserInfoMgr.getHeroItemPacket(mAllInfo.serverHeroInfo.heroInstanceId.GetValue());
	}

	/// <summary>
	/// The equipment of the slot's type that the hero wears; position 0 holds the exclusive
	/// equipment, which has no slot here.
	/// </summary>
	Item GetHeroEquip(int slot)
	{
		ItemPacket packet = GetHeroPacket();
		Item[] items = packet == null ? null : packet.getItems(ItemCategory.IC_EQUIPMENT);
		if (items == null)
		{
			return null;
		}
		foreach (Item item in items)
		{
			// Only the first match is returned, and position 0 is always skipped.
			if (item.pos.GetValue() != 0 && EquipInfoHelper.getEquipType(item.typeID.GetValue()) == slot)
			{
				return item;
			}
		}
		return null;
	}

	void OnClickEquipSlot(int slot)
	{
		// The toolbar's unload and change buttons both carry the slot.
		Update_HeroEquip.ShowToolbar(slot);
		Update_HeroEquip.SetToolbarUnloadBtn(this.gameObject, "OnClickUnloadEquip", slot);
		Update_HeroEquip.SetToolbarChangeBtn(this.gameObject, "ShowSelectEquip", slot);
	}

	/// <summary>
	/// The player's equipment of the slot's type, to choose one to wear.
	/// </summary>
	void ShowSelectEquip(int slot)
	{
		Update_HeroEquip.HideToolbar();
		mSelectEquipIndex = -1;
		// The list is rebuilt on each opening, and the row positions below index into it.
		mSelectEquipList = new List<Item>(UserEquipPacket.getInstance().getEquipList((EquipTypeEnum)slot));
		if (mSelectEquipList.Count == 0)
		{
			// With nothing of this type to wear, only a message is shown and the panel stays
			// closed.
			GameManager._GMgr.ShowScreenErrorMessage(UI_Smithy_Data.TextNoEquipToWear, 1f);
			return;
		}
		Update_HeroEquip.ShowSelectEquipUI();
		for (int i = 0; i < mSelectEquipList.Count; i++)
		{
			UI_Struct_Equip_List_Item itm = UI_Struct_Equip_List_Item.GetFrom(mSelectEquipList[i]);
			Update_HeroEquip.SetSelectEquipList(i, itm.iconId, itm.nameId, itm.lv, false, itm.quality, itm.affix, itm.attributes);
			Update_HeroEquip.SetSelectEquipListButton(i, this.gameObject, "OnSelectEquip", i);
		}
		Update_HeroEquip.HideRemainEquip(mSelectEquipList.Count);
		Update_HeroEquip.ShowSelectState(-1);
		Update_HeroEquip.SetSelectEquipChangeButton(this.gameObject, "OnClickChangeEquip", 0);
		// The worn equipment's affixes fill the before side, and the after side is cleared until a
		// choice is made.
		SetEquipEffects(GetHeroEquip(slot), true);
		SetEquipEffects(null, false);
	}

	/// <summary>
	/// The affixes of the equipment worn (before) or chosen (after).
	/// </summary>
	void SetEquipEffects(Item item, bool before)
	{
		// A null item fills no rows, so every row of that side is hidden.
		int count = 0;
		if (item != null)
		{
			AffixInfo_Reader affixReader = DataReaderClassEx<AffixInfo, AffixInfo_Reader>.getInstance();
			UI_Manager ui = UI_Manager.getInstance();
			foreach (AffixData data in item.data.body.equipment.affixs)
			{
				AffixInfo affix = affixReader.getInfo(data.id.GetValue());
				string name = ui.Get_String(StringReader_Type_Enum.Item_Text, (int)affix.name.GetValue());
				string desc = ui.Get_String(StringReader_Type_Enum.Item_Text, (int)affix.desc.GetValue());
				if (before)
				{
					Update_HeroEquip.SetEquipBeforeEffects(count, name, desc, false, false);
				}
				else
				{
					Update_HeroEquip.SetEquipAfterEffects(count, name, desc, false, false);
				}
				count++;
			}
		}
		if (before)
		{
			Update_HeroEquip.HideEquipBeforeRemainEft(count);
			Update_HeroEquip.LockEquipBeforeEffectsCam();
		}
		else
		{
			Update_HeroEquip.HideEquipAfterRemainEft(count);
			Update_HeroEquip.LockEquipAfterEffectsCam();
		}
	}

	void OnSelectEquip(int index)
	{
		mSelectEquipIndex = index;
		Update_HeroEquip.ShowSelectState(index);
		// Choosing equipment fills the after side with its affixes, beside the before side.
		SetEquipEffects(mSelectEquipList[index], false);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSEEQUIPMENT, true);
	}

	/// <summary>
	/// Wears the equipment chosen (the server takes off what the slot held).
	/// </summary>
	void OnClickChangeEquip()
	{
		if (mSelectEquipIndex < 0)
		{
			return;
		}
		HeroDetailInfoParam param = new HeroDetailInfoParam();
		param.heroAllInfo = mAllInfo;
		// The request sends the chosen item's position in the player's equipment. The reply
		// redraws through OnEquipPageAck.
		Message.Message_Equipment.SendWearEquip(mAllInfo.serverHeroInfo.heroInstanceId.GetValue(), mSelectEquipList[mSelectEquipIndex].pos.GetValue(), param);
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_REPLACE_EQUIP_BUTTON, true);
	}

	void OnClickUnloadEquip(int slot)
	{
		// The toolbar is hidden first. An empty slot then sends nothing.
		Update_HeroEquip.HideToolbar();
		Item item = GetHeroEquip(slot);
		if (item == null)
		{
			return;
		}
		HeroDetailInfoParam param = new HeroDetailInfoParam();
		param.heroAllInfo = mAllInfo;
		// The request sends the worn item's position in the hero's packet.
		Message.Message_Equipment.SendTakeOffEquip(mAllInfo.serverHeroInfo.heroInstanceId.GetValue(), item.pos.GetValue(), param);
	}

	/// <summary>
	/// A wear or take-off is done: the packets have their new content.
	/// </summary>
	void OnEquipPageAck(HeroDetailInfoParam state)
	{
		if (this.gameObject.activeSelf)
		{
			// Wear and take-off replies both land here and redraw the equipment page.
			RefreshView();
		}
	}
	#endregion

	#region Exclusive equipment
	/// <summary>
	/// The exclusive equipment the hero wears and its three passive skills: level, what the next
	/// level costs and the evolve stage it needs.
	/// </summary>
	void ShowExclusiveEquipPage()
	{
		HidePages();
		mShowPage = ShowExclusiveEquipPage;
		Update_ExclusiveEquip.SetHeroExclusiveEquipUIDisplay(true);
		Update_HeroInfo.Checkbox_ExclusiveEquip.isChecked = true;
		UI_Manager ui = UI_Manager.getInstance();

		ItemPacket packet = GetHeroPacket();
		// Position 0 of the hero's packet holds the exclusive equipment. Without one, the info
		// from a previous draw is left in place.
		Item exEquip = packet == null ? null : packet.getItemAt(0);
		if (exEquip != null)
		{
			ItemInfo info = ItemInfo_Reader.getInstance().getInfo((int)exEquip.typeID.GetValue());
			Update_ExclusiveEquip.SetExclusiveEquipInfo((int)info.iconID.GetValue(), (int)info.name.GetValue(), (int)info.desc.GetValue());
		}

		Hero hero = mAllInfo.serverHeroInfo;
		byte stage = mAllInfo.exInfo.evolveStage.GetValue();
		// There are three skills, read from cost rows 1 to 3 of the exclusive skill table.
		for (int j = 0; j < 3; j++)
		{
			ExclusiveEquipSkillCostInfo costInfo = DataReaderClassEx<ExclusiveEquipSkillCostInfo, ExclusiveEquipSkillCostInfo_Reader>.getInstance().getInfo(j + 1);
			// A skill the hero does not have yet shows level 0 with an empty name and description.
			PassiveSkillData skill = j < hero.exEquipPassiveSkills.Count ? hero.exEquipPassiveSkills[j] : null;
			int level = skill == null ? 0 : skill.skillLevel.GetValue();
			// For example, with five rows a skill at level 5 is at its maximum, while level 2 is
			// priced by row 2.
			bool maxLevel = level >= costInfo.skillCostItem.Count;
			string name = string.Empty;
			string desc = string.Empty;
			if (skill != null)
			{
				SkillInfoC skillInfo = SkillInfoC_Reader.getInstance().getInfo(skill.skillID.GetValue());
				name = ui.Get_String(StringReader_Type_Enum.Skill_Text, skillInfo.Name.GetValue());
				desc = ui.Get_String(StringReader_Type_Enum.Skill_Text, skillInfo.Desc.GetValue());
			}
			Update_ExclusiveEquip.SetPassiveSkillsState(j, level > 0);
			Update_ExclusiveEquip.SetPassiveSkillMaxLv(j, maxLevel);
			// The stage shown is the stage of the first row, which the skill's first level needs.
			Update_ExclusiveEquip.SetPassiveSkillsInfo(j, name, level, desc, costInfo.skillCostItem[0].needEvolevel.GetValue());
			if (maxLevel)
			{
				Update_ExclusiveEquip.SetPassiveSkillButtons(j, false, 0, false, this.gameObject, string.Empty, j);
				continue;
			}
			SkillLvUpCostItem next = costInfo.skillCostItem[level];
			// The button counts as enough only when both the cost and the stage are met.
			bool enough = CostManager.GetInstance().CanAfford(next.cost) && stage >= next.needEvolevel.GetValue();
			Update_ExclusiveEquip.SetPassiveSkillButtons(j, true, (int)CostManager.GetInstance().GetCostCount(next.cost), enough, this.gameObject, "OnClickUpgradeExSkill", j);
		}
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_EXCLUSIVEEQUIP_SKILL_PAGE, true);
	}

	void OnClickUpgradeExSkill(int index)
	{
		Hero hero = mAllInfo.serverHeroInfo;
		ExclusiveEquipSkillCostInfo costInfo = DataReaderClassEx<ExclusiveEquipSkillCostInfo, ExclusiveEquipSkillCostInfo_Reader>.getInstance().getInfo(index + 1);
		int level = index < hero.exEquipPassiveSkills.Count ? hero.exEquipPassiveSkills[index].skillLevel.GetValue() : 0;
		// The level is read again here, so a skill at its maximum sends nothing.
		if (level >= costInfo.skillCostItem.Count)
		{
			return;
		}
		SkillLvUpCostItem next = costInfo.skillCostItem[level];
		if (mAllInfo.exInfo.evolveStage.GetValue() < next.needEvolevel.GetValue())
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.HeroStageNotReach, 2f);
			return;
		}
		if (!CostManager.GetInstance().CanAfford(next.cost))
		{
			GameManager._GMgr.ShowBuildingWarningInfo(HomelandMsgEnum.NotEnoughRes, 2f);
			return;
		}
		// A nonzero unit index means a request is already waiting, so further clicks are ignored.
		if (Message.Message_Hero.ReqUpgradeExEquipSkillUnitIndex != 0)
		{
			return;
		}
		mExSkillIndex = index;
		mExSkillCost = next.cost;
		// This is set before sending, so a click before the reply is refused by the check above.
		Message.Message_Hero.ReqUpgradeExEquipSkillUnitIndex = hero.unitIndex.GetValue();
		P_CZ_UpgradeExEquipPassiveSkill_Req req = new P_CZ_UpgradeExEquipPassiveSkill_Req();
		req.heroInstanceID.SetValue(hero.heroInstanceId.GetValue());
		// The slot id is the skill's position plus 1, the same numbering as the cost rows.
		req.slotID.SetValue((byte)(index + 1));
		GameManager.NetMgr.SendNetMessage(req);
	}

	void OnUpgradeExEquipPassiveSkillAck(ushort unitIndex)
	{
		if (mExSkillCost != null)
		{
			// The stored cost is paid once and then cleared, so a second reply pays nothing.
			CostManager.GetInstance().HandleCost(mExSkillCost);
			mExSkillCost = null;
		}
		if (this.gameObject.activeSelf)
		{
			RefreshView();
			// The effect plays on the skill that was asked for. mExSkillIndex is reset afterwards
			// in every case.
			Update_ExclusiveEquip.ShowExEquipSkillLvupEfx(mExSkillIndex);
		}
		mExSkillIndex = -1;
	}
	#endregion

	#endregion
}
