/*
 * Builds and shows an information panel for one unit id. The Parameter setter looks up the unit's
 * base record. ShowImp opens the panel and, when that record exists, ShowUnitInfoUI gathers level,
 * skill, text and combat values from the data readers and the player's data. It pushes each value
 * into the UI_Unitinfo_Update component through thin forwarding setters, and the unit-type ranges
 * decide which stat rows are filled or hidden. Closing plays the tweens in reverse, and the end of
 * the fade calls DestroySelf, so a closed panel is destroyed rather than kept for reuse.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Unitinfo_Data : UI_Base_Data
{
	/// <summary>
	/// Receives every forwarded setter call below; it must be assigned in the inspector because no
	/// forwarding method checks it for null.
	/// </summary>
	public UI_Unitinfo_Update	Update;

	public Camera				Cam;

	public UITween_AlphaPanel	Tween_Panel;
	public UITween_Scale		Tween_Scale;

	/// <summary>
	/// Written by the Parameter setter and read by ShowImp; it stays null until Parameter is set or
	/// when the reader yields no record.
	/// </summary>
	private UnitBaseInfo		mCurrentUnitInfo = null;

	/// <summary>
	/// These field initializers copy the float values from UI_Manager when the component is
	/// constructed, so later changes to those statics do not reach an existing panel.
	/// </summary>
	private float				tween_AlphaPanel_Display_duration = UI_Manager.tween_AlphaPanel_Display_duration;
	private float				tween_AlphaPanel_Disappear_duration = UI_Manager.tween_AlphaPanel_Disappear_duration;

	private float				tween_Scale_Display_duration = UI_Manager.tween_Scale_Display_duration;
	private float				tween_Scale_Disappear_duration = UI_Manager.tween_Scale_Disappear_duration;
	
	#region 各物件設定值

	public void SetCameraDepth(int Depth)
	{
		Cam.depth	= Depth;
	}

	public void SetButton_Close(GameObject fun_target ,string fun_name, int fun_par)
	{
		Update.SetButton_Close(fun_target, fun_name, fun_par);
	}

	public void Setunitmain(int unit_id, int level)
	{
		Update.Setunitmain(unit_id,level);
	}

	public void setunitrace(string race)
	{
		Update.setunitrace(race);
	}

	public void setunitinfo(string info)
	{
		Update.setunitinfo(info);
	}

	public void setunitskill(int skill_Id, byte skill_Level)
	{			
		Update.setunitskill(skill_Id, skill_Level);
	}

	public void setunitskillinfo(string Skillinfo)
	{
		Update.setunitskillinfo(Skillinfo);
	}

	public void SetTacticalIntroduced(string Introduced)
	{
		Update.SetTacticalIntroduced(Introduced);
	}

	public void setunitstate(UI_Unit_State unit_state)
	{
		Update.setunitstate(unit_state);
	}

	public void Set_UnitType_DefBuilding()
	{
		Update.Set_UnitType_DefBuilding();
	}

	public void Set_UnitType_Trap()
	{
		Update.Set_UnitType_Trap();
	}

	public void Set_UnitType_HealingUnit(int healing)
	{
		Update.Set_UnitType_HealingUnit(healing);
	}
	
	#endregion

	#region UI 功能

	/// <summary>
	/// Activates the GameObject before PlayDisplay so an inactive panel becomes visible and then
	/// fades and scales in; Open below does exactly the same.
	/// </summary>
	public void Display()
	{
		this.gameObject.SetActive(true);
		PlayDisplay();
	}
	
	public void Disappear()
	{
		PlayDisappear();
	}
	
	public void Open()
	{
		this.gameObject.SetActive(true);
		PlayDisplay();
	}
	
	public void Close()
	{
		PlayDisappear();
	}

	#endregion

	#region 動畫設定
	
	public void PlayDisplay()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		Tween_Panel.Play(true, true, tween_AlphaPanel_Display_duration, 0f);
		Tween_Scale.Play(true, true, tween_Scale_Display_duration, 0f);
	}
	
	/// <summary>
	/// Only the alpha tween gets a finish callback, which calls DestroySelf on this GameObject; a
	/// scale tween longer than the fade would be cut off when the object is destroyed.
	/// </summary>
	public void PlayDisappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		Tween_Panel.Play(false, false, tween_AlphaPanel_Disappear_duration, 0f, this.gameObject, "DestroySelf");
		Tween_Scale.Play(false, false, tween_Scale_Disappear_duration, 0f);
	}
	
	public void DestroySelf()
	{
		Destroy(this.gameObject);
	}
	
	#endregion
	// 請在這類撰寫邏輯

	public override void Initialize()
	{
		// Routes the close button to "CloseSelf" on this panel's own GameObject with parameter 0.
		SetButton_Close(gameObject, "CloseSelf", 0);
	}

	public override object Parameter 
	{
		set
		{
			// Unboxing cast: the caller must pass a boxed int; a boxed short, a long or a null
			// throws here.
			int	UnitId = (int)value;

			mCurrentUnitInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(UnitId);
		}
	}

	protected override void ShowImp()
	{
		// Opens before the null check, so an unknown unit id still shows and animates the panel,
		// with none of its fields filled.
		Open();

		if(mCurrentUnitInfo == null)
		{
			return ;
		}

		ShowUnitInfoUI();
	}

	private void ShowUnitInfoUI()
	{
		// Race holds the unit type value that is tested below against the inclusive def-building
		// and trap ranges of UnitsType_Enum.
		int		unitID		= (int)mCurrentUnitInfo.id.GetValue();
		int		Race		= (int)mCurrentUnitInfo.unitType.GetValue();

		#region 處理兵種數值
		// Both levels come from the player's own data, keyed by the id narrowed to ushort.
		int		unit_level	= GameManager.UserInfoMgr.GetMyUnitLevel((ushort)unitID);//等級
		
		int 	skill_level	= GameManager.UserInfoMgr.GetUnitSkillLevel((ushort)unitID);//技能等級

		Setunitmain(unitID, unit_level);

		#region 字串
		int unit_id				= BuildingInfoSpot.getUnitDescID(unitID, unit_level);
		int skill_id			= BuildingInfoSpot.getUnitSpecificId(unitID);
		int unit_skill_id		= BuildingInfoSpot.getUnitSKillinfoId(unitID);

		string introduced		= DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo(unit_id).content.GetValue();//說明
		string TacticalIntroduced	= DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo(skill_id).content.GetValue();//戰術介紹
		// Two-step lookup: the skill record supplies a text id, which then selects the skill
		// description from the skill text reader.
		ushort id_3				= DataReaderClassEx<SkillInfoC, SkillInfoC_Reader>.getInstance().getInfo(unit_skill_id).Desc.GetValue();
		string skillinfo		= DataReaderClassEx<TextInfo, String_SkillText_Reader>.getInstance().getInfo(id_3).content.GetValue();//技能說明
		int unit_NormalSkill_Id	= BuildingInfoSpot.getUnitNormalSkillId(unitID);
		#endregion

		#endregion

		// The raw description goes to SkillEfxCalculator with the skill id and the player's skill
		// level, and the returned string replaces it.
		skillinfo = SkillEfxCalculator.GetEfxString(skillinfo, (ushort)unit_skill_id, (byte)skill_level);
		#region 各項物件設定值

		SetTacticalIntroduced(TacticalIntroduced);
		
		setunitskill(unit_skill_id, (byte)skill_level);
		
		setunitskillinfo(skillinfo);

		UI_Unit_State	unitState = new UI_Unit_State();

		#region 設置戰力數值
		UnitExclusiveInfo	UnitExj_Info	= DataReaderClassEx<UnitExclusiveInfo, UnitExclusiveInfo_Reader>.getInstance().getInfo(unitID);
		// lvInfos is zero-based while levels start at 1, so level 3 reads lvInfos[2]; a level of 0
		// or one past the array length throws.
		UnitBaseLvInfo		UnitLv_Info		= UnitExj_Info.lvInfos[unit_level - 1];

		unitState.MAtk			= UnitLv_Info.mattack.GetValue();
		unitState.PAtk			= UnitLv_Info.attack.GetValue();
		unitState.PDef			= UnitLv_Info.defense.GetValue();
		unitState.MDef			= UnitLv_Info.mdefense.GetValue();
		unitState.Stun			= (int)UnitLv_Info.stun.GetValue ();
		unitState.AntiStun		= (int)UnitLv_Info.antiStun.GetValue ();
		unitState.PTY			= mCurrentUnitInfo.priority.GetValue();
		//	最低射程要大於 0　否則頓時就超圖檔了
		unitState.Range			= Mathf.Max(Mathf.FloorToInt( BuildingInfoSpot.getUnitRange(unitID, unit_level).y), 1);
		unitState.Taget			= BuildingInfoSpot.getUnitAtkType(unitID, unit_level);
		unitState.ASpeed		= BuildingInfoSpot.GetUnitCoolTime (unit_NormalSkill_Id);
		#endregion

		// Def buildings keep HP but lose the movement rows. Traps also lose HP and attack speed
		// and get no Hp value. Every other type fills HP, view, cost time, speed and move type.
		if (Race >= (int)UnitsType_Enum.DefBuilding_Start && Race <= (int)UnitsType_Enum.DefBuilding_End)
		{
			Set_UnitType_DefBuilding();
			unitState.Hp = BuildingInfoSpot.getUnitHP(unitID, unit_level);
		}
		else if(Race >= (int)UnitsType_Enum.Trap_Start && Race <= (int)UnitsType_Enum.Trap_End)
		{
			Set_UnitType_Trap();
		}
		else
		{	
			unitState.Hp			= BuildingInfoSpot.getUnitHP(unitID, unit_level);
			unitState.View			= Mathf.FloorToInt (BuildingInfoSpot.getUnitView(unitID, unit_level));
			ushort	barrak			= 0;

			// Cost time is looked up at the max level of the building type taken from the unit's
			// pool entry, not at unit_level.
			barrak					= GameManager.UserInfoMgr.GetAtkUnitPool(unitID).BarrackType;
			int maxLv 	= BuildingInfoSpot.GetBuildMaxLv((BuildingDetailType_Enum)(int)barrak);

			ushort time				= BuildingInfoSpot.GetUnitCostTime ((int)unitID, barrak, maxLv);
			string timer			= BuildingInfoSpot.GetDetailTimeSringWithDHMS (time);

			unitState.CostTime		= timer;
			unitState.Speed			= BuildingInfoSpot.getUnitSpd(unitID, unit_level);
			unitState.m_MoveType	= BuildingInfoSpot.getUnitMoveType(unitID, unit_level);
		}

		// Runs after the type setup. setunitinfo reactivates the description label that the
		// def-building and trap setups hid, so the description is visible for every type.
		setunitinfo(introduced);

		#region 設置戰力數值 - 人口
		unitState.Pop			= BuildingInfoSpot.GetUnitFoodCost ((int)unitID);
		#endregion

		setunitstate(unitState);

		#region 設置兵種種族
		
		// Race text also takes two lookups: the race record gives a text id, which the unit text
		// reader resolves.
		int	race_id = BuildingInfoSpot.getUnitRace(unitID, unit_level);

		string	raceString = DataReaderClassEx<TextInfo, String_UnitText_Reader>.getInstance().getInfo(
			DataReaderClassEx<UnitRaceInfo, UnitRaceInfo_Reader>.getInstance().getInfo(race_id).raceTypeStrID.GetValue()).content.GetValue();

		// setunitrace only writes text, so the race label stays hidden for def buildings and
		// traps.
		setunitrace(raceString);

		#endregion

		// Only the unit whose id is 1081 takes this branch, passing its attack value as the
		// healing amount.
		if (unitID == 1081)
		{
			Set_UnitType_HealingUnit(BuildingInfoSpot.getUnitAtk(unitID, unit_level));
		}
		#endregion
		// Activates the panel again and replays the open sound and tweens that Open already
		// started in ShowImp.
		Display();

		// Any queued quest-guide actions are cleared once the panel has been filled and shown.
		if(FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
		{
			FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
		}
	}

	/// <summary>
	/// Hiding runs the close animation, which ends with the panel destroying itself.
	/// </summary>
	protected override void HideImp()
	{
		Close();
	}
}
