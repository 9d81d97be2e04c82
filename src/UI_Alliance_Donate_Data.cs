/*
 * Runs the alliance troop-donation window: members request troops up to a population cap, and
 * other members fill those requests one unit at a time. The class keeps the request and cooldown
 * logic and forwards every visual change to the view object in Update. ShowImp asks the server for
 * the contribution list. OnConfraternityContributeArmyInfoReady then builds the player's own
 * request panel, the donation cooldown and the list of other members' open requests. Buttons are
 * bound by passing the name of a private method here plus one parameter, so each string such as
 * "PutUnitBack" must match a method name exactly. Page switches rebind the close button, and
 * BackToMainOp requests the list again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using inch.dramevo;

public class UI_Alliance_Donate_Data : UI_Base_Data
{	
	/// <summary>
	/// View component that draws the panels; all the Set_/Get_ wrappers below forward to it
	/// unchanged.
	/// </summary>
	public UI_Alliance_Donate_Update    Update;
	public Camera 						Cam;
	
	private const long APPLY_PERIOD = 1200L; //seconds

	/// <summary>
	/// Number of filled slots in the commit (request) panel, which is also the slot the next unit
	/// goes into.
	/// </summary>
	private int 						mUnitCommitListIndex;
	/// <summary>
	/// Slot capacity of the config panel, read from the view each time a page is built.
	/// </summary>
	private int 						mMaxUnitCommitListLength;
	/// <summary>
	/// Running sum of the food cost of the units placed in the commit panel, kept within
	/// mPopulationSpare.
	/// </summary>
	private int 						mCurrCommitPopulation;
	private int							mPopulationSpare;
	/// <summary>
	/// Seconds left before the player may donate again; while above zero, every donate row is
	/// greyed.
	/// </summary>
	private long						contributeCoolDown;
	/// <summary>
	/// Its meaning depends on the page: on the apply page it holds the units placed in the commit
	/// panel, in slot order; on the send page it holds one entry per owned unit type, used to find
	/// that unit's row.
	/// </summary>
	private List<UnitCommitInfo>		mUnitCommitList;
	/// <summary>
	/// Maps each row of the donate list to its request, so broadcasts can find a row by character
	/// ID.
	/// </summary>
	private ConfraternityContributeArmyInfo[] mDonateApplyListIndexMap;
	/// <summary>
	/// Set by DisplayInformationBox so CloseInformationBox pops the UI stack only while a box is
	/// open.
	/// </summary>
	private UI_InformationBox_Data		mInfoBox;
	
	public void 		SetCameraDepth(int Depth)
	{
		Cam.depth = Depth;
	}
	
	public Camera 		GetCamera()
	{
		return Cam;			
	}
	
	public GameObject Get_Button_Request_Object()
	{
		//from request_end
		return Update.Get_Button_Request_Object();		
	}
	
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Close(fun_target,  fun_name,  fun_par);
	}
	
	//for page_applicant
	public void Set_Applicants_Name(string name)
	{
		Update.Set_Applicants_Name(name);
	}
	
	public void Set_Apply_Unit_Count(int Now, int Max)
	{
		Update.Set_Apply_Unit_Count(Now, Max);
		
	}
	
	public void Set_Send_Unit_Count(int now, int max)
	{
		Update.Set_Send_Unit_Count(now, max);
	}
	
	public int Get_Send_Unit_Count_Now()
	{
		return Update.Get_Send_Unit_Count_Now();
	}
	
	public int Get_Send_Unit_Count_Max()
	{
		return Update.Get_Send_Unit_Count_Max();
	}
	
	public void SetButton_Need(GameObject fun_target, string fun_name, System.Object fun_par)
	{
		Update.SetButton_Need(fun_target,  fun_name,  fun_par);
	}
	
	public void SetButton_Get(GameObject fun_target, string fun_name, System.Object fun_par)
	{
		Update.SetButton_Get(fun_target,  fun_name,  fun_par);
	}
	
	public void Set_Player_UnitList_Enable(bool enabled)
	{
		Update.Set_Player_UnitList_Enable(enabled);
	}
	
	public void Set_Player_NoUnit_Enable(bool enabled)
	{
		Update.Set_Player_NoUnit_Enable(enabled);
	}
	
	
	public void Set_Btn_Need_Enable(bool enabled)
	{
		Update.Set_Btn_Need_Enable(enabled);
	}
	public void Set_Btn_Need_Touchable(bool Touchable)
	{
		Update.Set_Btn_Need_Touchable(Touchable);
	}
	
	public void Set_Btn_Get_Enable(bool enabled)
	{
		Update.Set_Btn_Get_Enable(enabled);
	}
	public void Set_Btn_Get_Touchable(bool Touchable)
	{
		Update.Set_Btn_Get_Touchable(Touchable);
	}
	
	public void Set_CompleteLabel_Enable(bool enabled)
	{
		Update.Set_CompleteLabel_Enable(enabled);
	}
	
	public void Set_Donate_OverTime_Enable(bool enabled)
	{
		Update.Set_Donate_OverTime_Enable(enabled);
	}
	
	public void Set_Time_Enable(bool enabled)
	{
		Update.Set_Time_Enable(enabled);
	}
	
	public void Set_Time(string time)
	{
		Update.Set_Time(time);
	}
	
	public void Set_Time_Expired()
	{
		Update.Set_Time_Expired();
	}
	
	public void Set_DonateListLength(int number)
	{
		Update.Set_DonateListLength(number);
	}

	/// <summary>
	/// The row index must be below the length last passed to Set_DonateListLength; the Change_
	/// variant rewrites a row that already exists.
	/// </summary>
	public void Set_Donate_PalyerListItemData(int index, string PlayerName, int NowCount, 
									int MaxCount, bool greyState, UI_Donate_Unit[] UnitList, GameObject fun_target, string fun_name, System.Object fun_par)
	{
		Update.Set_Donate_PalyerListItemData(index, PlayerName, NowCount, MaxCount, greyState, UnitList, fun_target, fun_name, fun_par);
	}
	
	public void Change_Donate_PalyerListItemData(int index, string PlayerName, int NowCount, int MaxCount, bool greyState, UI_Donate_Unit[] UnitList, GameObject fun_target, string fun_name, System.Object fun_par)
	{
		Update.Change_Donate_PalyerListItemData(index, PlayerName, NowCount, MaxCount, greyState, UnitList, fun_target, fun_name, fun_par);
	}
	
	public void ShowDonateList()
	{
		Update.ShowDonateList();
	}

	public void SetButton_Confirm(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Confirm(fun_target,  fun_name,  fun_par);
	}
	
	public void SetButton_Confirm_GreyState(bool grey)
	{
		Update.SetButton_Confirm_GreyState(grey);
	}
	
	public void Set_Button_Confirm_Enable(bool enabled)
	{
		Update.Set_Button_Confirm_Enable(enabled);
	}
	
	public void Set_Donate_Time_Enable(bool enabled)
	{
		Update.Set_Donate_Time_Enable(enabled);
	}
	
	public void Set_Donate_Time(string DTime)
	{
		Update.Set_Donate_Time(DTime);
	}
	
	public void Set_Page_To_Donate_Main()
	{
		Update.Set_Page_To_Donate_Main();
	}
	
	/// <summary>
	/// ApplyForAllyArmy passes mode 1 for the applicant page.
	/// </summary>
	public void Set_Page_To_Donate_Detail(byte mode)
	{
		Update.Set_Page_To_Donate_Detail(mode);
	}
	
	public void Set_Page_To_Donate_Applicant()
	{
		Update.Set_Page_To_Donate_Applicant();
	}
	
	public void Set_Config_Count(int now, int max)
	{
		Update.Set_Config_Count(now, max);
	}	
	
	public void Set_Apply_List_Enable(int index, bool enabled)
	{
		Update.Set_Apply_List_Enable(index, enabled);
	}
	
	public void Set_Apply_List_Details(int index, bool greyState, int iconID)
	{
		Update.Set_Apply_List_Details(index, greyState, iconID);		
	}
	
	public void Set_Apply_List_Lv(int index, byte lv)
	{
		Update.Set_Apply_List_Lv(index, lv);
	}
	
	public void Set_Apply_List_New(int index, bool New)
	{
		Update.Set_Apply_List_New(index, New);
	}
	
	public void Set_Apply_List_Already(int index, bool Already)
	{
		Update.Set_Apply_List_Already(index, Already);
	}
	
	
	public void Set_Unit_List_Detail(int index, bool greyState, int iconID, GameObject fun_target, string fun_name, System.Object fun_par)
	{
		Update.Set_Unit_List_Detail(index, greyState, iconID, fun_target, fun_name, fun_par);
	}
	
	public void Set_Unit_List_Pop_Enable(int index, bool enabled)
	{
		Update.Set_Unit_List_Pop_Enable(index, enabled);
	}
	
	public void Set_Unit_List_Pop(int index, int pop)
	{
		Update.Set_Unit_List_Pop(index, pop);	
	}
	
	public void Set_Unit_List_Count_Enable(int index, bool enabled)
	{
		Update.Set_Unit_List_Count_Enable(index, enabled);
	}
	
	public void Set_Unit_List_Count(int index, int count)
	{
		Update.Set_Unit_List_Count(index, count);	
	}
	
	public void Set_Unit_List_Item_Enable(int index, bool enabled)
	{
		Update.Set_Unit_List_Item_Enable(index, enabled);
	}
	
	public void Set_Config_Unit_List_Item_Enable(int index, bool enabled)
	{
		Update.Set_Config_Unit_List_Item_Enable(index, enabled);		
	}
	
		
	public void Set_Config_List_Unit_Details(int index, bool greyState, int icon, GameObject target, string function, System.Object para)
	{
		Update.Set_Config_List_Unit_Details(index, greyState, icon, target, function, para);		
	}
	
	public void Set_Config_List_Unit_Lv(int index, byte lv)
	{
		Update.Set_Config_List_Unit_Lv(index, lv);	
	}
	
	public void Set_Config_List_Unit_Lv_Enable(int index, bool enabled)
	{
		Update.Set_Config_List_Unit_Lv_Enable(index, enabled);
	}
	
	public int Get_Config_List_Length()
	{
		return Update.Get_Config_List_Length();	
	}
	
	//initialize the send unit list in send_Page
	
	public void Set_SendPage_Unit_List_Detail(int index, bool greyState, int iconID)
	{
		Update.Set_SendPage_Unit_List_Detail(index, greyState, iconID);
	}
	
	public void Set_SendPage_Unit_List_Item_Enable(int index, bool enabled)
	{
		Update.Set_SendPage_Unit_List_Item_Enable(index, enabled);
	}
	
	public void Set_SendPage_Unit_List_Level(int index, int Level)
	{
		Update.Set_SendPage_Unit_List_Level(index, Level);
	}
	
	public void Set_SendPage_Unit_List_Count_Enable(int index, bool enabled)
	{
		Update.Set_SendPage_Unit_List_Count_Enable(index, enabled);
	}
	
	public void Set_SendPage_Unit_List_Count(int index, int count)
	{
		Update.Set_SendPage_Unit_List_Count(index, count);
	}
	
	
	//initialize the config list in page_send
	public void Set_SendPage_Config_Unit_List_Item_Enable(int index, bool enabled)
	{
		Update.Set_SendPage_Config_Unit_List_Item_Enable(index, enabled);
	}
	
		
	public void Set_SendPage_Config_List_Unit_Details(int index, bool greyState, int icon, GameObject target, string function, System.Object para)
	{
		Update.Set_SendPage_Config_List_Unit_Details(index, greyState, icon, target, function, para);
	}
	
	public void Set_SendPage_Config_List_Unit_Lv(int index, byte lv)
	{
		Update.Set_SendPage_Config_List_Unit_Lv(index, lv);
	}
	
	public void Set_SendPage_Config_List_Unit_Lv_Enable(int index, bool enabled)
	{
		Update.Set_SendPage_Config_List_Unit_Lv_Enable(index, enabled);
	}
	
	//for masking Lv btn
	public void Set_SendPage_Config_List_Unit_Mask_Enable(int index, bool enabled)
	{
		Update.Set_SendPage_Config_List_Unit_Mask_Enable(index, enabled);
	}
	
	public int Get_SendPage_Config_List_Length()
	{
		return Update.Get_SendPage_Config_List_Length();
	}

	/// <summary>
	/// Display and Open do the same thing; Disappear only deactivates the object, but Close
	/// destroys it.
	/// </summary>
	public void Display()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
		this.gameObject.SetActive(true);
	}
	
	public void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
		this.gameObject.SetActive(false);
	}

	public void Open()
	{
			UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1.0f);
			this.gameObject.SetActive(true);
	}

	/// <summary>
	/// Destroys the window instead of hiding it, so the next showing must build a new instance.
	/// </summary>
	public void Close()
	{
			UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1.0f);
			Destroy(this.gameObject);
	}
	
	//called at page mode changed
	public override void Initialize()
	{
		//call once, but before AddListener
		SetButton_Close(this.gameObject, "CloseSelf", 0);
	}
	
	/// <summary>
	/// Looks up the unit in the unit base table and returns its head icon ID, which every list here
	/// uses as its icon.
	/// </summary>
	private uint GetHeadIconID(UInt16 unitID)
	{
		var unitBaseInfo = DataReaderClassEx<UnitBaseInfo, UnitBaseInfo_Reader>.getInstance().getInfo(unitID);
		return unitBaseInfo.headIcon.GetValue();
	}
	
	/// <summary>
	/// Only sends the list request; the panels are filled in later, when
	/// OnConfraternityContributeArmyInfoReady runs.
	/// </summary>
	protected override void ShowImp()
	{
		Open();
		JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_DONATE, true);
		Message.Message_Confraternity.ListConfraternityContributeArmyInfo();
	}
	
	/// <summary>
	/// CheckDonateCD must run before SetUpDonationApplyList because IsContributeInCD decides
	/// whether each row is greyed and which handler it gets.
	/// </summary>
	private void OnConfraternityContributeArmyInfoReady()
	{	
		SetUpApplyListView();
		CheckDonateCD();
		SetUpDonationApplyList();
	}
	
	private bool IsContributeInCD
	{
		get { return contributeCoolDown > 0L; }
	}
	
	/// <summary>
	/// The coroutine is started by name so that StopCoroutine(string) can stop it; stopping it
	/// first keeps two countdowns from decrementing the same field. Example: NextContributeTime
	/// 1000 and a current time of 940 give 60 seconds.
	/// </summary>
	private void CheckDonateCD()
	{
		StopCoroutine("UpdateContributeCD");
		contributeCoolDown = GameManager.UserInfoMgr.GetUserAllianceInfo().NextContributeTime - GameManager.TimeMgr.GetNowTime();
		if (contributeCoolDown > 0L) {
			StartCoroutine("UpdateContributeCD");
		}
	}
	
	/// <summary>
	/// Counts down locally once per second instead of polling the server time. On reaching zero, it
	/// rebuilds the donate list once and ends.
	/// </summary>
	private IEnumerator UpdateContributeCD()
	{
		while (true) {
			if (contributeCoolDown <= 0L) {
				OnContributeCooledDown();
				break;
			}
			
			--contributeCoolDown;
			
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	private void OnContributeCooledDown()
	{
		SetUpDonationApplyList();
	}
	
	/// <summary>
	/// Fills the player's own request panel from two cases: the player has no entry in the alliance
	/// contribution list, or the player has one. Both cases end by starting the deadline countdown
	/// that controls the Need button.
	/// </summary>
	private void SetUpApplyListView()
	{
		UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
		
		// The population cap for a request comes from the highest level of the player's alliance
		// building.
		int allianceBuildingLevel = usrInfoMgr.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Alliance);
		int popMax = BuildingInfoSpot.GetSoliderDemandsLimit(allianceBuildingLevel);
		
		List<ConfraternityContributeArmyInfo> armyInfos = AllianceWaitFinList.ConfraternityArmyContanier.GetInfos();
		ConfraternityContributeArmyInfo info = armyInfos.Find(s => s.charID.GetValue() == usrInfoMgr.MyCharID);
		
		// Stopped by name before it is restarted below, so a rebuild never leaves two deadline
		// timers running.
		StopCoroutine("UpdateApplyDeadline");
		int applyListLength = Get_Config_List_Length();
		// No open request: show the player's own army, or an empty placeholder with deadline 0. A
		// deadline of 0 makes the countdown unlock the Need button on its first step.
		if (info == null) {
			Set_Btn_Get_Enable(false);
			Set_Btn_Need_Enable(true);
			
			Set_Donate_OverTime_Enable(false);
			Set_CompleteLabel_Enable(false);
			
			ConfraternityContributeArmyInfo myInfo = usrInfoMgr.GetAllyArmyInfo();
			if (myInfo == null) {
				myInfo = new ConfraternityContributeArmyInfo();
				myInfo.charID.SetValue(usrInfoMgr.MyCharID);
				myInfo.deadline.SetValue(0L);
				myInfo.items = new List<ConfraternityContributeArmyItem>();
			}
			
			int i = 0;
			int consumed = 0;
			foreach (ConfraternityContributeArmyItem item in myInfo.items) {
				uint icon = GetHeadIconID(item.unitIndex.GetValue());
				consumed += BuildingInfoSpot.GetUnitFoodCost(item.unitIndex.GetValue());
				Set_Apply_List_Details(i, false, (int)icon);
				Set_Apply_List_Enable(i, true);
				Set_Apply_List_New(i, false);
				++i;
			}
			
			Set_Player_NoUnit_Enable(i == 0);
			
			for (int j = i; j < applyListLength; ++j) {
				Set_Apply_List_Enable(j, false);
			}
			
			Set_Config_Count(consumed, popMax);
			// The byte cast keeps only the low 8 bits, so the value matches popMax - consumed only
			// while that difference is 0 to 255. Example: a cap of 20 with 5 used gives 15.
			byte sparePop = (byte)(popMax - consumed);
			
			UpdateApplyDeadlineParam p;
			p.deadline = myInfo.deadline.GetValue();
			p.sparePop = sparePop;
			StartCoroutine("UpdateApplyDeadline", p);
		} else {
			bool applied = false;
			int i = 0;
			int consumed = 0;
			Set_Donate_OverTime_Enable(false);
			Set_CompleteLabel_Enable(false);
			Set_Player_NoUnit_Enable(false);
			
			// The player's own army rows come first, and the request's slots are appended after
			// them at the following indices.
			ConfraternityContributeArmyInfo myInfo = usrInfoMgr.GetAllyArmyInfo();
			if (myInfo != null) {
				foreach (ConfraternityContributeArmyItem item in myInfo.items) {
					uint icon = GetHeadIconID(item.unitIndex.GetValue());
					byte level = item.level.GetValue();
					
					Set_Apply_List_Enable(i, true);
					Set_Apply_List_Details(i, false, (int)icon);
					Set_Apply_List_Lv(i, level);
					Set_Apply_List_New(i, false);
					consumed += BuildingInfoSpot.GetUnitFoodCost(item.unitIndex.GetValue());
					
					i++;
				}
			}
			
			foreach (ConfraternityContributeArmyItem item in info.items) {
				uint icon = GetHeadIconID(item.unitIndex.GetValue());
				byte level = item.level.GetValue();
				// A slot with level 0 has not been filled yet; a nonzero level is the level of the
				// unit that another member donated.
				bool hasContributed = level != 0;
				
				Set_Apply_List_Enable(i, true);
				Set_Apply_List_Details(i, !hasContributed, (int)icon);
				if (hasContributed) {
					applied = true;
					Set_Apply_List_Lv(i, level);
				}
				Set_Apply_List_New(i, hasContributed);
				
				
				++i;
			}
			
			for (int j = i; j < applyListLength; ++j) {
				Set_Apply_List_Enable(j, false);
			}
			
			// Any filled slot switches the panel from the Need button to the Get button, which
			// collects the donated troops.
			if (applied) {
				Set_Btn_Need_Enable(false);
				Set_Btn_Get_Enable(true);
				
				SetButton_Get(gameObject, "TakeAllyArmy", 0);
			} else {
				Set_Btn_Need_Enable(true);
				Set_Btn_Get_Enable(false);
			}
			
			UpdateApplyDeadlineParam p;
			p.deadline = info.deadline.GetValue();
			p.sparePop = (byte)(popMax - consumed);
			StartCoroutine("UpdateApplyDeadline", p);
			
			Set_Config_Count(consumed, popMax);
		}
	}
	
	private void TakeAllyArmy()
	{
		Message.Message_Confraternity.TakeConfraternityContributeArmy();
	}
	
	private void OnTakeConfraternityContributeArmyOK()
	{
		String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
		string title = strHits.getInfo(582).content.GetValue();
		string content = strHits.getInfo(586).content.GetValue();
		DisplayInformationBox(title, content);
		
		SetUpApplyListView();
	}
	
	/// <summary>
	/// Shows a countdown to the request deadline with the Need button untouchable. When the
	/// deadline passes, the button is bound either to the application page or, if no population is
	/// spare, to an error message. Example: deadline 100 at time 90 shows the string for 9 seconds.
	/// </summary>
	private IEnumerator UpdateApplyDeadline(UpdateApplyDeadlineParam param)
	{
		long deadline = param.deadline;
		byte sparePop = param.sparePop;
		
		Set_Time_Enable(true);
		Set_Btn_Need_Touchable(false);
		for (;;) {
			long nowTime = GameManager.TimeMgr.GetNowTime();
			if (nowTime >= deadline) {
				if (sparePop != 0) {
					SetButton_Need(gameObject, "ApplyForAllyArmy", sparePop);
				} else {
					SetButton_Need(gameObject, "NoSparePopForApplycation", 0);
				}
				
				Set_Btn_Need_Touchable(true);
				Set_Time_Enable(false);
				break;
			}
			
			// One second is subtracted so the displayed time reaches zero on the last tick before
			// the deadline check succeeds.
			string timeStr = BuildingInfoSpot.GetTimeString(deadline - nowTime - 1L);
			Set_Time(timeStr);
			yield return new WaitForSeconds(1.0f);
		}
	}
	
	//----------------------------------------
	private string GetAllyName(uint charID)
	{
		List<ConfraternityMember> memList = AllianceWaitFinList.MemberListContanier.GetInfos();
		ConfraternityMember mem = memList.Find(s => s.charID.GetValue() == charID);
		return mem.name.GetValue();
	}
	
/// <summary>
/// Rebuilds the donate list from every request that belongs to another member and whose deadline is
/// not yet past. Each kept request is deep-cloned, and the clone is recorded in
/// mDonateApplyListIndexMap under its row index.
/// </summary>
private void SetUpDonationApplyList()
{
	List<ConfraternityContributeArmyInfo> armyInfos = AllianceWaitFinList.ConfraternityArmyContanier.GetInfos();
	List<ConfraternityContributeArmyInfo> validInfos = new List<ConfraternityContributeArmyInfo>();
	foreach (ConfraternityContributeArmyInfo info in armyInfos) {
		uint charID = info.charID.GetValue();
		long deadline = info.deadline.GetValue();
		if (charID == GameManager.UserInfoMgr.MyCharID) {
			continue;
		}
		
		// A deadline equal to the current time still counts as open.
		if (deadline < GameManager.TimeMgr.GetNowTime()) {
			continue;
		}
		
		validInfos.Add(info.DeepClone());
	}
	
	Set_DonateListLength(validInfos.Count);
	mDonateApplyListIndexMap = new ConfraternityContributeArmyInfo[validInfos.Count];
	
	int i = 0;
	foreach (ConfraternityContributeArmyInfo info in validInfos) {
		SetUpEachDonateApply(i, info);
		mDonateApplyListIndexMap[i] = info;
		++i;
	}
	
	ShowDonateList();
}

/// <summary>
/// Computes two totals over the request's slots: total is the food cost of all slots, and left is
/// the cost of the slots already filled. Example: costs 2, 3 and 5 with only the first filled give
/// total 10 and left 2. Since 10 - 2 is not zero, the row is clickable unless the cooldown is
/// running.
/// </summary>
private void SetUpEachDonateApply(int listIndex, ConfraternityContributeArmyInfo info, bool change = false)
{
	List<UI_Donate_Unit> donateList = new List<UI_Donate_Unit>();
	int total, left;
	total = left = 0;
	
	foreach (ConfraternityContributeArmyItem item in info.items) {
		int level = item.level.GetValue();
		bool active = level != 0;
		
		int foodCost = BuildingInfoSpot.GetUnitFoodCost(item.unitIndex.GetValue());
		
		UI_Donate_Unit unit;
		unit.Active = active;
		total += foodCost;
		left += active ? foodCost : 0;
		unit.IconID = (int)GetHeadIconID(item.unitIndex.GetValue());
		
		donateList.Add(unit);
	}
	
	string allyName = GetAllyName(info.charID.GetValue());
	bool canDonate = !IsContributeInCD && total - left != 0;
	bool greyState = !canDonate;
	// Outside the cooldown, a fully filled row gets an empty handler name and parameter 0.
	string function = canDonate ? "DonateArmy" : IsContributeInCD ? "DonateIsInCD" : string.Empty;
	object para = canDonate ? (object)DonateArmyParam.Pack(info, allyName) : (object)0;
	
	if (!change) {
		Set_Donate_PalyerListItemData(listIndex, allyName, left, total, greyState, donateList.ToArray(), gameObject, function, para);
	} else {
		Change_Donate_PalyerListItemData(listIndex, allyName, left, total, greyState, donateList.ToArray(), gameObject, function, para);
	}
}

private void NoSparePopForApplycation()
{
	String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
	string content = strHits.getInfo(590).content.GetValue();
	GameManager._GMgr.ShowScreenErrorMessage(content, 2.0f);
}

/// <summary>
/// Opens the applicant page for building a new request. It clears the commit slots, resets the
/// population counters to the spare amount passed by the Need button, and lists every recruitable
/// unit type as a candidate.
/// </summary>
private void ApplyForAllyArmy(byte popSpare)
{
	GoApplicantPage();
	SetButton_Close(gameObject, "BackToMainFromAlly", 0);
	Set_Donate_Time_Enable(false);
	
	mMaxUnitCommitListLength = Get_Config_List_Length();
	for (int i = 0; i < mMaxUnitCommitListLength; ++i) {
		Set_Config_Unit_List_Item_Enable(i, false);
	}
	
	mUnitCommitListIndex = 0;
	mCurrCommitPopulation = 0;
	mPopulationSpare = popSpare;
	Set_Apply_Unit_Count(mCurrCommitPopulation, mPopulationSpare);
	
	BuildingInfoSpot.AtkUnitRecruitInfo[] atkUnitList = BuildingInfoSpot.GetRecruitableAtkUnitList();
	
	int k = 0;
	mUnitCommitList = new List<UnitCommitInfo>();
	UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
	foreach (BuildingInfoSpot.AtkUnitRecruitInfo unit in atkUnitList) {
		int icon = (int)GetHeadIconID(unit.UnitId);
		int foodCost = BuildingInfoSpot.GetUnitFoodCost(unit.UnitId);
		UnitCommitInfo pair;
		pair.unitIndex = unit.UnitId;
		// Here listIndex is the row in the recruitable unit list; PutUnitBack later rewrites it to
		// the commit slot.
		pair.listIndex = k;
		pair.iconID = (uint)icon;
		pair.population = (ushort)foodCost;
		
		Set_Unit_List_Detail(k, false, (int)GetHeadIconID(unit.UnitId), gameObject, "PutUnitInCommitList", pair);
		Set_Unit_List_Pop(k, foodCost);
		Set_Unit_List_Count_Enable(k, false);
	
		++k;
	}
	//-------------------confirm------------
	Set_Button_Confirm_Enable(true);
	SetButton_Confirm(gameObject, "ConfirmApply", 0);
	// Confirm stays grey until PutUnitInCommitList places a first unit.
	SetButton_Confirm_GreyState(true);
}

private void GoApplicantPage()
{
	Set_Page_To_Donate_Detail(1);
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_APPLY_DETAIL, true);
}

private void DonateIsInCD()
{
	//do nothing
}

/// <summary>
/// Opens the send page for one member's request. Slots that are already filled show their level. A
/// slot whose unit type the player owns none of is greyed with no handler. Any other slot is bound
/// to DonateUnit with the request owner, unit and slot index. Below, the player's owned units are
/// listed with their counts.
/// </summary>
private void DonateArmy(DonateArmyParam param)
{
	ConfraternityContributeArmyInfo info = param.info;
	
	Set_Page_To_Donate_Applicant();
	SetButton_Close(gameObject, "BackToMainFromDonate", 0);
	
	UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
	List<ArmyInfo> ownedArmyInfo = usrInfoMgr.GetOwnedArmyInfo();
	
	mMaxUnitCommitListLength = Get_Config_List_Length();
	// The list is reused across pages, so it is cleared here; OnConfraternityContributeArmyOK
	// later searches it by unit index.
	if (mUnitCommitList == null) {
		mUnitCommitList = new List<UnitCommitInfo>();
	} else {
		mUnitCommitList.Clear();
	}
	
	for (int d = 0; d < mMaxUnitCommitListLength; ++d) {
		Set_SendPage_Config_Unit_List_Item_Enable(d, false);
	}
	
	int k = 0;
	int total = 0;
	int left = 0;
	foreach (ConfraternityContributeArmyItem item in info.items) {
		int foodCost = BuildingInfoSpot.GetUnitFoodCost(item.unitIndex.GetValue());
		total += foodCost;
		bool hasContributed = item.level.GetValue() != 0;
		int spareCount = usrInfoMgr.GetUnitCount(item.unitIndex.GetValue());
		uint icon = GetHeadIconID(item.unitIndex.GetValue());
		Set_SendPage_Config_Unit_List_Item_Enable(k, true);
		if (hasContributed) {
			Set_SendPage_Config_List_Unit_Details(k, false, (int)icon, gameObject, string.Empty, 0);
			Set_SendPage_Config_List_Unit_Lv(k, item.level.GetValue());
			left += foodCost;
		} else if (spareCount == 0) {
			Set_SendPage_Config_List_Unit_Details(k, true, (int)icon, gameObject, string.Empty, 0);
			Set_SendPage_Config_List_Unit_Mask_Enable(k, false);
		} else {
			Set_SendPage_Config_List_Unit_Mask_Enable(k, true);
			Set_SendPage_Config_List_Unit_Details(k, true, (int)icon, gameObject, "DonateUnit", 
			                                      DonateUnitParam.Pack(info.charID.GetValue(), item.unitIndex.GetValue(), (byte)k));
		}
		++k;
	}
	
	Set_Applicants_Name(param.applicantName);
	Set_Send_Unit_Count(left, total);
	
	int atkUnitListLength = BuildingInfoSpot.GetRecruitableAtkUnitList().Length;
	int i = 0;
	foreach (ArmyInfo item in ownedArmyInfo) {
		UInt16 unitIndex = item.unitIndex.GetValue();
		int icon = (int)GetHeadIconID(unitIndex);
		int foodCost = BuildingInfoSpot.GetUnitFoodCost(unitIndex);
		int myCount = usrInfoMgr.GetUnitCount(unitIndex);
		byte level = usrInfoMgr.GetMyUnitLevel(unitIndex);
		
		UnitCommitInfo pair;
		pair.unitIndex = unitIndex;
		pair.listIndex = i;
		pair.iconID = (uint)icon;
		pair.population = (ushort)foodCost;
		
		Set_SendPage_Unit_List_Detail(i, false, icon);
		Set_SendPage_Unit_List_Level(i, level);
		Set_SendPage_Unit_List_Count_Enable(i, true);
		Set_SendPage_Unit_List_Count(i, myCount);
		
		mUnitCommitList.Add(pair);
	
		++i;
	}
	
	// Rows past the owned units are hidden up to the recruitable list length, which the code
	// treats as the size of the send page unit list.
	for (int j = i; j < atkUnitListLength; ++j) {
		Set_SendPage_Unit_List_Item_Enable(j, false);
	}
	
	Set_Button_Confirm_Enable(false);
	
	Set_Time_Enable(false);
}

/// <summary>
/// Sends one slot fill at a time. While the message layer still holds an acknowledgement parameter,
/// further clicks are ignored.
/// </summary>
private void DonateUnit(DonateUnitParam param)
{
	if (Message.Message_Confraternity.ConfraternityContributeArmyAckParam != null) {
		return;
	}
	
	List<ConfraternityContributeArmyItem> armyItems = new List<ConfraternityContributeArmyItem>(1);
	
	ConfraternityContributeArmyItem item = new ConfraternityContributeArmyItem();
	item.index.SetValue((byte)param.listIndex);
	item.unitIndex.SetValue(param.unitIndex);
	// The donated unit carries the player's current level for that unit type; a nonzero level is
	// what marks a slot as filled.
	item.level.SetValue(GameManager.UserInfoMgr.GetMyUnitLevel(param.unitIndex));
	armyItems.Add(item);
	
	Message.Message_Confraternity.ConfraternityContributeArmy(param.charID, armyItems, param);
}

/// <summary>
/// Places a clicked recruitable unit in the next free commit slot. The slot's button is bound to
/// PutUnitBack with its own slot index. The unit is refused when the slots are full or when it
/// would exceed the spare population. Example: spare 10 and current 7 reject a unit costing 4,
/// because 11 &gt; 10.
/// </summary>
private void PutUnitInCommitList(UnitCommitInfo pair)
{
	if (mUnitCommitListIndex >= mMaxUnitCommitListLength) {
		return;
	}
	
	if (mCurrCommitPopulation + pair.population > mPopulationSpare) {
		String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
		string content = strHits.getInfo(591).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(content, 2.0f);
		return ;
	}
	
	Set_Config_List_Unit_Details(mUnitCommitListIndex, true, (int)pair.iconID, gameObject, "PutUnitBack", mUnitCommitListIndex);
	Set_Config_Unit_List_Item_Enable(mUnitCommitListIndex, true);
	Set_Config_List_Unit_Lv_Enable(mUnitCommitListIndex, false);
	
	++mUnitCommitListIndex;
	
	if (mUnitCommitListIndex > 0) {
		SetButton_Confirm_GreyState(false);
	}
	
	mUnitCommitList.Add(pair);
	mCurrCommitPopulation = (ushort)(mCurrCommitPopulation + pair.population);
	
	Set_Apply_Unit_Count(mCurrCommitPopulation, mPopulationSpare);
}

protected override void HideImp() 
{
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_DONATE, false);	
	Close();
}

/// <summary>
/// Removes one commit slot by shifting every later entry down one place and rebinding each moved
/// slot to its new index. The last entry, now a duplicate, is then dropped. Example: [A,B,C] with
/// index 0 becomes [B,C], and slot 2 is hidden.
/// </summary>
private void PutUnitBack(int index)
{
	UnitCommitInfo pair = mUnitCommitList[index];
	mCurrCommitPopulation = (ushort)(mCurrCommitPopulation - pair.population);
	Set_Apply_Unit_Count(mCurrCommitPopulation, mPopulationSpare);
	
	for (int i = index; i < mUnitCommitListIndex - 1; ++i) {
		UnitCommitInfo info = mUnitCommitList[i+1];
		info.listIndex = i;
		
		Set_Config_List_Unit_Details(i, true, (int)info.iconID, gameObject, "PutUnitBack", i);
		
		mUnitCommitList[i] = info;
	}
	
	--mUnitCommitListIndex;

	if (mUnitCommitListIndex == 0) {
		SetButton_Confirm_GreyState(true);
	}
	
	// After the decrement, mUnitCommitListIndex points at the last slot, which is now empty.
	Set_Config_Unit_List_Item_Enable(mUnitCommitListIndex, false);
	
	mUnitCommitList.RemoveAt(mUnitCommitListIndex);
}

/// <summary>
/// Sends the committed units as a new request. Slots are numbered from 0 in commit order, and each
/// has level 0, meaning unfilled.
/// </summary>
private void ConfirmApply()
{
	if (mUnitCommitList.Count == 0) {
		return ;
	}
	
	List<ConfraternityContributeArmyItem> items = new List<ConfraternityContributeArmyItem>();
	for (int i = 0; i < mUnitCommitListIndex; ++i) {
		ConfraternityContributeArmyItem item = new ConfraternityContributeArmyItem();
		item.index.SetValue((byte)i);
		item.unitIndex.SetValue(mUnitCommitList[i].unitIndex);
		item.level.SetValue(0);
		items.Add(item);
	}
	
	Message.Message_Confraternity.StartContributeArmy(items);
}

/// <summary>
/// On success, the info box's button closes both the box and the apply page, and the commit state
/// is reset. On failure, the box only closes itself.
/// </summary>
private void OnStartConfraternityContributeArmyAck(bool succeed)
{
	String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
	string title = strHits.getInfo(582).content.GetValue();
	string content = null;
	
	if (succeed) {
		content = strHits.getInfo(577).content.GetValue();
		
		DisplayInformationBox(title, content, "CloseApplyAllyArmyAndInfoBox");
		
		mUnitCommitListIndex = 0;
		mUnitCommitList.Clear();
	} else {
		content = strHits.getInfo(578).content.GetValue();
		DisplayInformationBox(title, content);
	}
}

/// <summary>
/// Called after a slot fill succeeds. It shows the slot with the donated level, then removes one
/// unit of that type from the local army and updates its row and count. The sent population rises
/// by the unit's food cost before the view returns to the main page and the cooldown is read again.
/// </summary>
private void OnConfraternityContributeArmyOK(DonateUnitParam param)
{
	// Find on a list of structs returns a zeroed value when no entry matches, so row 0 and icon 0
	// are used in that case.
	UnitCommitInfo info = mUnitCommitList.Find(s => s.unitIndex == param.unitIndex);
	Set_SendPage_Config_List_Unit_Details(param.listIndex, false, (int)info.iconID, gameObject, string.Empty, 0);
	Set_SendPage_Config_List_Unit_Lv(param.listIndex, GameManager.UserInfoMgr.GetMyUnitLevel(param.unitIndex));
	
	UserInfoManager usrInfoMgr = GameManager.UserInfoMgr;
	int spareCount = usrInfoMgr.GetUnitCount(param.unitIndex);
	// With no units of that type left locally, nothing is removed and the page stays as it is.
	if (spareCount == 0) {
		return;
	}
	
	usrInfoMgr.RemoveArmyUnit(param.unitIndex);
	--spareCount;
	
	int i = info.listIndex;
	Set_SendPage_Unit_List_Detail(i, spareCount == 0, (int)info.iconID);
	Set_SendPage_Unit_List_Count_Enable(i, true);
	Set_SendPage_Unit_List_Count(i, spareCount);
	
	int now = Get_Send_Unit_Count_Now();
	int max = Get_Send_Unit_Count_Max();
	int foodCost = BuildingInfoSpot.GetUnitFoodCost(param.unitIndex);
	Set_Send_Unit_Count(now + foodCost, max);
	
	String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
	string content = strHits.getInfo(579).content.GetValue();
	GameManager._GMgr.ShowScreenHintMessage(content, 2.0f);
	
	BackToMainFromDonate();
	
	CheckDonateCD();
}

/// <summary>
/// Each handled code looks up its own text. Code 66 shows a short screen message. Codes 22 and 103
/// show a box that also leaves the apply page. Any other code shows nothing.
/// </summary>
private void OnConfraternityContributeArmyFaild(ushort errorCode)
{
	String_Hits_Reader strHits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
	string title = strHits.getInfo(582).content.GetValue();
	string content = null;
	switch (errorCode) {
	case 66:
		content = strHits.getInfo(580).content.GetValue();
		GameManager._GMgr.ShowScreenErrorMessage(content, 2.0f);
		break;
		
	case 22:
	case 103:
		content = strHits.getInfo(581).content.GetValue();
		DisplayInformationBox(title, content, "CloseApplyAllyArmyAndInfoBox");
		break;
	}
}

private void OnRemoveConfraternityContributeBrd()
{
	SetUpDonationApplyList();
}

/// <summary>
/// A change to the player's own request redraws the request panel. A change to another member's
/// request updates only that member's row.
/// </summary>
private void OnConfraternityContributeBrd(ConfraternityContributeArmyInfo info)
{
	if (info.charID.GetValue() == GameManager.UserInfoMgr.MyCharID) {
		SetUpApplyListView();
	} else {
		// If the broadcast's charID is not in the map, listIndex ends equal to the map length, and
		// the whole list is rebuilt instead.
		if (mDonateApplyListIndexMap == null) {
			return;
		}
		int length = mDonateApplyListIndexMap.Length;
		int listIndex = 0;
		for (; listIndex < length; ++listIndex) {
			if (mDonateApplyListIndexMap[listIndex].charID.GetValue() == info.charID.GetValue()) {
				break;
			}
		}
		
		if (listIndex == length) {
			SetUpDonationApplyList();
			return;
		}
		
		SetUpEachDonateApply(listIndex, info, true);
	}
}

/// <summary>
/// Pushes an information box onto the UI stack. Without a handler name, its button only closes the
/// box.
/// </summary>
private void DisplayInformationBox(string title, string content, string function = null)
{
	mInfoBox = (UI_InformationBox_Data)HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_InformationBox, UIOpenOption.None);
	mInfoBox.SetType(UI_Type_Message.BM);
	mInfoBox.Set_BM_TitleText(title);
	mInfoBox.Set_BM_Text(content);
	mInfoBox.Set_BM_ButtonFunction(gameObject, function ?? "CloseInformationBox");
	mInfoBox.Display();
}

private void CloseApplyAllyArmyAndInfoBox()
{
	// Pops the top UI entry and then returns to the main page.
	HomelandUIMnger.Pop(1);	//close ApplyAllyArmy
	BackToMainFromAlly();
}

private void CloseInformationBox()
{
	if (mInfoBox != null) {
		HomelandUIMnger.Pop(1);
		mInfoBox = null;
	}
}

/// <summary>
/// Restores the main page and its close handler, then repeats the list request that ShowImp makes,
/// so the panels are rebuilt from fresh data.
/// </summary>
private void BackToMainOp()
{
	Set_Page_To_Donate_Main();
	SetButton_Close(gameObject, "CloseSelf", 0);
	Message.Message_Confraternity.ListConfraternityContributeArmyInfo();
}

private void BackToMainFromAlly()
{
	BackToMainOp();
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_ALLIANCE_APPLY_DETAIL, false);
}

private void BackToMainFromDonate()
{
	BackToMainOp();
}

private void OnConfraternityDisband()
{
	HomelandUIMnger.ShowHomelandBaseUI();
}

private void OnEjectConfraternity()
{
	HomelandUIMnger.ShowHomelandBaseUI();
}

	//for CommitList
	private struct UnitCommitInfo
	{
		public int listIndex;
		public ushort unitIndex;
		public uint	iconID;
		public ushort population;
		
		public static UnitCommitInfo Pack(int listIndex, ushort unitIndex, uint iconID, ushort popluation)
		{
			UnitCommitInfo info;
			info.listIndex = listIndex;
			info.unitIndex = unitIndex;
			info.iconID = iconID;
			info.population = popluation;
			return info;
		}
	};
	
	/// <summary>
	/// Button parameter for filling one slot; listIndex is the slot in the member's request.
	/// </summary>
	private struct DonateUnitParam
	{
		public uint charID;
		public ushort unitIndex;
		public int listIndex;
		
		public static DonateUnitParam Pack(uint charID, ushort unitIndex, int listIndex)
		{
			DonateUnitParam param;
			param.charID = charID;
			param.unitIndex = unitIndex;
			param.listIndex = listIndex;
			return param;
		}
	}
	
	/// <summary>
	/// Button parameter for a donate row: the cloned request and its owner's name.
	/// </summary>
	private struct DonateArmyParam
	{
		public ConfraternityContributeArmyInfo info;
		public string applicantName;
		
		public static DonateArmyParam Pack(ConfraternityContributeArmyInfo info, string applicantName)
		{
			DonateArmyParam param;
			param.info = info;
			param.applicantName = applicantName;
			return param;
		}
	}
	
	private struct PlayerApplyInfo
	{
		public string playerName;
	}
	
	/// <summary>
	/// Packs both values because starting a coroutine by name passes only one argument.
	/// </summary>
	private struct UpdateApplyDeadlineParam
	{
		public long deadline;
		public byte sparePop;
	}
}
