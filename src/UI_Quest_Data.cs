/*
 * Runs the quest window's four tabs: main, extend, daily and achievement. The public forwarders
 * pass widget calls unchanged to three updater components. The private methods read quest and
 * achievement state from the controllers and fill those widgets through the forwarders. Buttons
 * name a target object, a method name and an argument, so clicks come back into the private
 * handlers below. Initialize must run before ShowImp because it creates mNewQuestSet. The
 * achievement reply handlers write to the row that OnClickGetRewardBtn stored in mIndex, and
 * OnTakeAchievementReward credits the diamonds held in mTakingReq.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using inch.dramevo;




/// <summary>
/// The base class's Initialize, ShowImp and HideImp are overridden below and serve as this window's
/// setup, open and close steps.
/// </summary>
public class UI_Quest_Data : UI_Base_Data {


    /// <summary>
    /// Receives the close, battle, quick-quest and tab buttons, the main and extend quest list, the
    /// detail panel and the reward list; it must be assigned in the inspector or every forwarder
    /// that uses it throws.
    /// </summary>
    public UI_Quest_Update Update;
    /// <summary>
    /// Receives only the Achieve_* calls.
    /// </summary>
    public UI_QuestAchieve_Update Update_Achieve;
    /// <summary>
    /// Receives only the Daily_* calls.
    /// </summary>
    public UI_QuestDaliy_Update Update_Daily;
    /// <summary>
    /// Only SetCameraDepth touches this camera.
    /// </summary>
    public Camera Cam;

    /// <summary>
    /// Rebuilt from scratch by every ChangeToDailyTab call; row i of the daily list shows element
    /// i, which OnTakeDailyRewardAck relies on when it matches a reply back to its rewards.
    /// </summary>
    private BetterList<DailyQuestInfo> dailyQuestInfoList = new BetterList<DailyQuestInfo>();

    /// <summary>
    /// Snapshot of one daily quest row; the reward arrays all have the same length, one slot per
    /// parsed reward item.
    /// </summary>
    private struct DailyQuestInfo {
        public ushort id;
        public string name;
        public string desc;
        public string progress;
        public bool canTakeReward;
        public bool finished;
        public UI_Struct_ComplexItem[] rewardItems;
        public RewardContentInfo[] rewardContents;
        public GameObject[] funTargets;
        public string[] functions;
        public object[] funPars;
        /// <summary>
        /// Only the first objective, GetData()[0], supplies the description and progress text, so a
        /// quest with no objectives throws here. canTakeReward is true only when the quest is
        /// finished and its reward is not yet taken, while finished means the reward is already
        /// taken. Example: done but unclaimed gives canTakeReward true and finished false; claimed
        /// gives finished true, and ChangeToDailyTab then skips the quest.
        /// </summary>
        public static DailyQuestInfo Parse(QuestClientData qcData, GameObject funTarget, string function) {
            DailyQuestInfo result = new DailyQuestInfo();
            result.id = qcData.GetID();
            var reader = String_QuestText_Reader.getInstance();
            result.name = reader.getInfo(qcData.GetNameID()).content.GetValue();
            result.desc = reader.getInfo(qcData.GetData()[0].desc).content.GetValue();
            result.progress = QuestObjectProcess.ProgressHandler.GetInstance().GetProcessText(qcData.GetData()[0]);
            result.canTakeReward = qcData.IsFinished() && !qcData.HasTakenReward();
            result.finished = qcData.HasTakenReward();

            // rewardItems comes from the whole list, and rewardContents copies the first
            // rewardLength raw entries, so a reward is paired with its raw entry purely by
            // position i.
            var content = qcData.GetReward();
            result.rewardItems = RewardUtils.Parse(content);
            var rewardLength = result.rewardItems.Length;
            result.rewardContents = new RewardContentInfo[rewardLength];
            for (int i = 0; i < rewardLength; i++) {
                result.rewardContents[i] = content[i];
            }
            result.funTargets = new GameObject[rewardLength];
            result.functions = new string[rewardLength];
            result.funPars = new object[rewardLength];
            // Every reward icon shares one target and handler name, and the item itself is the
            // argument, so clicking an icon hands that item to the named method
            // (ShowRewardItemInfo in ChangeToDailyTab).
            for (int i = 0; i < rewardLength; i++) {
                result.funTargets[i] = funTarget;
                result.functions[i] = function;
                result.funPars[i] = result.rewardItems[i];
            }

            return result;
        }
    }

    /// <summary>
    /// Rides on an achievement reward button as its argument: id is sent to the server, diamond is
    /// credited later by OnTakeAchievementReward, and index marks the row that later replies
    /// rewrite.
    /// </summary>
    private class TakeAchRewardReq {
        public ushort id;
        public int diamond;
        public int index;
    }

    /// <summary>
    /// One achievement row as ShowAchievementUI orders it before the rows are pushed to
    /// Update_Achieve.
    /// </summary>
    private struct AchievementUIItem {
        public ushort id;
        public int nameID;
        public int descID;
        public int progress;
        public int starNum;
        public int unLockIconID;
        public int diamondCount;
        public bool isShowReward;
        public bool isMax;

        /// <summary>
        /// Every field is assigned because the struct local must be fully assigned before it can be
        /// returned.
        /// </summary>
        public static AchievementUIItem Create(ushort id, int nameID, int descID, int progress, int starNum, int unLockIconID, int diamondCount, bool isShowReward, bool isMax) {
            AchievementUIItem item;
            item.id = id;
            item.nameID = nameID;
            item.descID = descID;
            item.progress = progress;
            item.starNum = starNum;
            item.unLockIconID = unLockIconID;
            item.diamondCount = diamondCount;
            item.isShowReward = isShowReward;
            item.isMax = isMax;
            return item;
        }
    }


    #region Function

    /// <summary>
    /// Sets the Unity camera depth, which decides where this window draws relative to other
    /// cameras.
    /// </summary>
    public void SetCameraDepth( int Depth ) {
        Cam.depth = Depth;
    }
	
    /// <summary>
    /// This method and the others in this region pass their arguments unchanged to one of the three
    /// updaters; each fun_target, fun_name and fun_par triple names the object to call, the method
    /// name and its argument for that button.
    /// </summary>
    public void SetButton_Close(GameObject fun_target, String fun_name, int fun_par) {
        Update.SetButton_Close( fun_target, fun_name, fun_par);
    }

    public void SetButton_Battle_Visable(Boolean visable) {
        Update.SetButton_Battle_Visable(visable);
    }

    public void SetButton_Battle(GameObject fun_target, String fun_name, int fun_par) {
        Update.SetButton_Battle(fun_target, fun_name, fun_par);
    }

    public void SetButton_QuickQuest_Visable(Boolean visable) {
        Update.SetButton_QuickQuest_Visable(visable);
    }

    /// <summary>
    /// Takes a delegate rather than a method name; SetQuestType uses it to bind a GoTo* method
    /// directly, with the quest goal as Act_par.
    /// </summary>
    public void SetButton_QuickQuest(Action<object> Act, object Act_par) {
        Update.SetButton_QuickQuest(Act, Act_par);
    }

    public void SetButton_mQuest1(GameObject fun_target, String fun_name, int fun_par) {
        Update.SetButton_mQuest1(fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// The show flag and count drive the new-quest badge on the main tab;
    /// ShowQuestTableNewStatusCount is what sets them.
    /// </summary>
    public void SetButton_mQuest1_NewQuest(Boolean Show,int number){
        Update.SetButton_mQuest1_NewQuest(Show, number);
    }
     
    public void SetButton_mQuest2(GameObject fun_target, String fun_name, int fun_par) {
         Update.SetButton_mQuest2( fun_target, fun_name, fun_par);
    }

    public void SetButton_mQuest2_NewQuest(Boolean Show,int number){
        Update.SetButton_mQuest2_NewQuest( Show, number);
    }

    public void SetButton_mQuest3(GameObject fun_target, String fun_name, int fun_par) {
        Update.SetButton_mQuest3( fun_target, fun_name, fun_par);
    }
    
    /// <summary>
    /// Toggled by CheckQuestTabTip whenever a daily quest has an unclaimed reward.
    /// </summary>
    public void SetButton_mQuest3_Tip(Boolean Show) {
        Update.SetButton_mQuest3_Tip(Show);
    }

    public void SetButton_mQuest4(GameObject fun_target, String fun_name, int fun_par) {
        Update.SetButton_mQuest4( fun_target, fun_name, fun_par);
    }

    /// <summary>
    /// This forwards the achievement tab tip visibility to Update.
    /// </summary>
    public void SetButton_mQuest4_Tip(Boolean Show) {
        Update.SetButton_mQuest4_Tip(Show);
    }

    /// <summary>
    /// SetUpQuestPage calls this with index as the row position and a QuestBtnParam as fun_par.
    /// </summary>
    public void SetButton_Quest_List( int index, int NameId, Boolean isclear ,GameObject fun_target, String fun_name, System.Object fun_par ) {
        Update.SetButton_Quest_List( index, NameId, isclear, fun_target, fun_name, fun_par);
    }

    public void SetButtonList_NewQuest(int index, bool isNew ) {
        Update.SetButtonList_NewQuest( index, isNew );
    }

    public void SetButtonList_AddClear(int index, bool isclear ) {
        Update.SetButtonList_AddClear(index, isclear );
    }

    public void Change_Page( UI_Type_Quest type ) {
        Update.Change_Page(type);
    }

    public void Page_List_HaveQuest(QuestType type, Boolean have_Quest) {
        Update.Page_List_HaveQuest(type, have_Quest);
    }

    public void ClearReward_List() {
        Update.ClearReward_List();
    }

    /// <summary>
    /// SetReward calls this once per reward, with consecutive indexes, after ClearReward_List.
    /// </summary>
    public void Set_Reward_List ( int index , UI_Struct_ComplexItem ItemStruct) {
        Update.Set_Reward_List( index, ItemStruct);
    }

    public void Set_Reward_List_Button( int index, GameObject fun_target, String fun_name, UnityEngine.Object fun_par) {
        Update.Set_Reward_List_Button( index, fun_target, fun_name, fun_par);
    }

    public void Set_Info_List(String Quest_name, Boolean is_claer) {
        Update.Set_Info_List(Quest_name, is_claer);
    }

    /// <summary>
    /// SetButtonQuestList passes the quest's description id and its first objective's description
    /// id.
    /// </summary>
    public void Set_QuestInfo(int Quest_InfoID,int Quest_TargetID) {
        Update.Set_QuestInfo( Quest_InfoID, Quest_TargetID);
    }

    public void Set_QuestProgress(string progressText) {
        Update.Set_QuestProgress(progressText);
    }

    public void Daily_Show_QuestDaliy_List() {
        Update_Daily.Show_QuestDaliy_List();
    }

    public void Daily_SetEvnlist_Empty(Boolean Empty) {
        Update_Daily.SetEvnlist_Empty( Empty);
    }
    
    /// <summary>
    /// ChangeToDailyTab sets the row count before it fills the rows.
    /// </summary>
    public void Daily_SetEvnlist_maxlength(int length) {
        Update_Daily.SetEvnlist_maxlength(length);
    }

    /// <summary>
    /// Numeric-progress overload; ChangeToDailyTab uses the overload below, which takes
    /// preformatted progress text.
    /// </summary>
    public void Daily_SetQuest(int index, string Name, string QuestDaliy_Info,
                                int Complete_Now, int Complete_Max, bool CanTakeReward,
                                UI_Struct_ComplexItem[] Reward,
                                GameObject[] Item_fun_target, String[] Item_fun_name, object[] Item_fun_par) {
        Update_Daily.SetQuest(index, Name, QuestDaliy_Info, Complete_Now, Complete_Max, CanTakeReward,
                                     Reward, Item_fun_target, Item_fun_name, Item_fun_par);
    }

    /// <summary>
    /// Progress arrives as text already built by QuestObjectProcess.ProgressHandler.
    /// </summary>
    public void Daily_SetQuest(int index, string Name, string QuestDaliy_Info, string Progress, bool CanTakeReward,
                                UI_Struct_ComplexItem[] Reward,
                                GameObject[] Item_fun_target, String[] Item_fun_name, object[] Item_fun_par) {
        Update_Daily.SetQuest(index, Name, QuestDaliy_Info, Progress, CanTakeReward, Reward, Item_fun_target, Item_fun_name, Item_fun_par);
    }
    
     /// <summary>
     /// ChangeToDailyTab passes the quest id as fun_par, so the claim handler receives that id.
     /// </summary>
     public void Daily_SetQuestButton(int index, 
                                      GameObject fun_target, String fun_name, object fun_par) {
         Update_Daily.SetQuestButton(index, fun_target, fun_name, fun_par);
     }

     /// <summary>
     /// ChangeToDailyTab enables the claim button only for quests whose reward can be taken now.
     /// </summary>
     public void Daily_ChangeQuest_ButtonActive( int index, Boolean Active) {
         Update_Daily.ChangeQuest_ButtonActive(index, Active);
     }

     public void Daily_RemoveQuest(int index) {
         Update_Daily.RemoveQuest(index);
     }

    
// =====================================================================================
// 成就
// =====================================================================================
    

    public void Achieve_Show_Achieve_List () {
        Update_Achieve.Show_Achieve_List();
    }
    
    /// <summary>
    /// ShowAchievementUI sets the row count before it fills the rows.
    /// </summary>
    public void Achieve_SetAchlist_maxlength (int length) {
        Update_Achieve.SetAchlist_maxlength(length);
    }

    /// <summary>
    /// Fills a new row; present is a progress value that is 100 for completed or claimable rows.
    /// </summary>
    public void Achieve_SetAchList (int index, int Achieve_Name_ID, int Achieve_Info_ID,
                                    int present, int star_num, int Unlock_icon_Id, int jewel_num,
                                     Boolean isShowReward, Boolean is_max) {
        Update_Achieve.SetAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num,
                                        isShowReward, is_max);
    }

    public void Achieve_SetAchListButton(int index,
                                        GameObject fun_target, String fun_name, object fun_par){
        Update_Achieve.SetAchListButton(index, fun_target, fun_name, fun_par);                                    
    }

    /// <summary>
    /// Rewrites an existing row in place; the reply handlers call it with mIndex, the row of the
    /// last clicked reward.
    /// </summary>
    public void Achieve_ChangeAchList (int index, int Achieve_Name_ID, int Achieve_Info_ID,
                                    int present, int star_num, int Unlock_icon_Id, int jewel_num,
                                     Boolean isShowReward, Boolean is_max) {
        Update_Achieve.ChangeAchList(index, Achieve_Name_ID, Achieve_Info_ID, present, star_num, Unlock_icon_Id, jewel_num,
                                        isShowReward, is_max);
    }

    #endregion
    /// <summary>
    /// Display and Open both play the open sound and activate the object.
    /// </summary>
    public void Display() {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }
    /// <summary>
    /// Destroys the whole GameObject, so the window cannot be shown again afterwards; Close only
    /// deactivates it.
    /// </summary>
    public void Disappear() {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        Destroy(gameObject);
    }
    public void Open() {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);
        gameObject.SetActive(true);
    }
    /// <summary>
    /// Deactivates the object, so Open or Display can show it again.
    /// </summary>
    public void Close() {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);
        gameObject.SetActive(false);
    }
	// initialize
    public override void Initialize()
    {
        // The tab handler names must match the private methods below exactly, because they are
        // passed as strings. mNewQuestSet is created here, and ResetNewQuestSet clears it, so this
        // must run before the first tab switch.
        SetButton_Close( gameObject, "CloseSelf", 0);
        SetButton_mQuest1(gameObject, "ChangeToMainTab", 0);
        SetButton_mQuest2(gameObject, "ChangeToExtendTab", 0);
        SetButton_mQuest3(gameObject, "ChangeToDailyTab", 0);
        SetButton_mQuest4(gameObject, "ChangeToAchieveTab", 0);
        mNewQuestSet = new HashSet<ushort>();
    }

    /// <summary>
    /// Quest ids flagged as new, rebuilt on each main or extend tab switch.
    /// </summary>
    private HashSet<ushort> mNewQuestSet;

	/// <summary>
	/// Opens the window, then builds the main tab, which also selects its first quest, before the
	/// badge counts and the daily tip are refreshed.
	/// </summary>
	protected override void ShowImp() {
        Open();
        ChangeToMainTab();
        // 主线
        this.ShowQuestTableNewStatusCount();
        this.CheckQuestTabTip();
        // ClearAllAction runs first; if the guider's queue still reports pending actions
        // afterwards, all touch tips are cleared.
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        if( FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0 )
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }

        // 加事件
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_MISSION, true);
    }

    /// <summary>
    /// The new-status list is saved to the server before the window closes, so quests viewed this
    /// session stay unmarked later; the broadcast then lets the homeland UI recheck its quest tip.
    /// </summary>
    protected override void HideImp() {
        NewStatusMgr.GetInstance().SaveNewDataToSrv(CustomDataTypeEnum.CDTE_QUEST_NEW);
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_MISSION, false);
        Close();
        HomelandUIMnger.BroadCast("CheckQuestTip");
    }

    /// <summary>
    /// Takes a fresh snapshot of new quests before the page is built.
    /// </summary>
    private void ChangeToMainTab() {
        this.ResetNewQuestSet();

        Change_Page( UI_Type_Quest.QT_MAIN );
        SetUpQuestPage(QuestType.QT_MAIN);
    }

    /// <summary>
    /// Walks the quest list in key order, because a SortedList iterates by ascending id. Each row
    /// gets index 0, 1, 2 and so on, plus a QuestBtnParam with isPress true. Example: ids 5, 9 and
    /// 12 become rows 0, 1 and 2, and quest 5 fills the detail panel. An empty list adds no rows
    /// and leaves the detail panel unchanged.
    /// </summary>
    private void SetUpQuestPage(QuestType type) {
        QuestController queset = GameManager.UserInfoMgr.GetQuestController();
        int index = 0;
        QuestClientData fristBtnQuestData = null;
        SortedList<ushort, QuestClientData> questList = queset.GetQuestList(type);
        foreach (var i in questList) {
            QuestClientData qClientData = i.Value;
            List<QuestClientObject> data = qClientData.GetData();

            int number = qClientData.GetNameID();
            // isPress true marks a real user click, so clicking a row clears that row's new mark.
            QuestBtnParam param = new QuestBtnParam();
            param.index = index;
            param.data  = qClientData;
            param.isPress = true;
            SetButton_Quest_List(index, number, false, gameObject, "SetButtonQuestList", param);
            ShowQuestNewStatus( qClientData.GetID(), index);

            // 按下第一个选项的按钮
            if (index == 0) {
                fristBtnQuestData = qClientData;
            }
            ++index;
        }
        // Selects the first row automatically with isPress false, so the auto-selection does not
        // clear that quest's new mark.
        if (fristBtnQuestData != null) {
            QuestBtnParam tmpParam = new QuestBtnParam();
            tmpParam.index = 0;
            tmpParam.data = fristBtnQuestData;
            tmpParam.isPress = false;
            SetButtonQuestList(tmpParam);
            this.ShowQuestTableNewStatusCount();
        }
    }

    /// <summary>
    /// Public and passed as an object through the button, then cast back in SetButtonQuestList.
    /// </summary>
    public class QuestBtnParam { 
        public int index;
        public QuestClientData data;
        public Boolean isPress;
    }

    /// <summary>
    /// Fills the detail panel for one quest: rewards, description, progress text and the
    /// quick-quest button.
    /// </summary>
    private void SetButtonQuestList(QuestBtnParam param) {
       // 移除新任务记录
        int index                    = param.index;
        QuestClientData  clientData = param.data;
        // Only a real click (isPress) removes the new mark; the automatic first-row selection
        // keeps it.
        if (param.isPress == true) {
            DeleteNewStatus(clientData.GetID(), index);
        }
        
        // 奖励
        SetReward(clientData.GetReward());

        List<QuestClientObject>      data = clientData.GetData();
        QuestClientObject       firstData = data[0]; // 暂时直接抓第一个资料
        QuestObjectParam selectedQuestGoal = firstData.goals;

        // 任务内容
        int desc = clientData.GetDescID();
        // The quest's description id and the first objective's description id fill the two text
        // slots.
        Set_QuestInfo(desc, firstData.desc);

        // 任务进度
        //1 中文文本化 取得描述并显示
        var process            = QuestObjectProcess.ProgressHandler.GetInstance();
        // The progress text comes from the first objective only.
        string processText     = process.GetProcessText( firstData );
        Set_QuestProgress(processText);
        
        // 设置任务类型
        QuestObjectType type = (QuestObjectType)selectedQuestGoal.type.GetValue();
		
        // Recounts the tab badges, because DeleteNewStatus above may have removed an id.
        ShowQuestTableNewStatusCount ();
        SetQuestType(type, selectedQuestGoal);
    }
    
    /// <summary>
    /// Shows the quick-quest button first, then binds it to the matching GoTo* method with the goal
    /// as its argument; any type without a case hides the button again.
    /// </summary>
    private void SetQuestType(QuestObjectType type, QuestObjectParam goal) {
        SetButton_QuickQuest_Visable(true);
        switch (type) {
        case QuestObjectType.QOT_UPGRADEBUILDING:
            SetButton_QuickQuest(GoToBuildingUpgrades, goal);
            break;
        case QuestObjectType.QOT_BLACKMARKETDEAL:
            SetButton_QuickQuest(GoToBlackMarket, goal);
            break;
        case QuestObjectType.QOT_PRODUCEEQUIP:
            SetButton_QuickQuest(GoToProduceEquip, goal);
            break;
        case QuestObjectType.QOT_INSTANCEPASS:
            SetButton_QuickQuest(GoToInstance, goal);
            break;
        case QuestObjectType.QOT_HEROLVUP:
            SetButton_QuickQuest(GoToMaxInstance, goal);
            break;
        case QuestObjectType.QOT_EQUIP_HERO:
            SetButton_QuickQuest(GoToEquipHero, goal);
            break;
        // All five PVP objective types share one handler.
        case QuestObjectType.QOT_PVPCAMPAIGN_WITH_RESULT:
        case QuestObjectType.QOT_PVPSNATCHRES:
        case QuestObjectType.QOT_PVPCAMPAIGN_TIMES:
        case QuestObjectType.QOT_PVPCAMPAIGN_WITH_HERO:
        case QuestObjectType.QOT_PVPCAMPAIGN_WITH_ENVOLVE_HERO:
            SetButton_QuickQuest(GoToHeroPVP, goal);	
            break;
        case QuestObjectType.QOT_PLACEDEFENDARMY:
            SetButton_QuickQuest(GoToPlaceDefendArmy, goal);
            break;
        case QuestObjectType.QOT_UNITLVUP:
            SetButton_QuickQuest(GoToUnitLvUp, goal);
            break;
        case QuestObjectType.QOT_ADD_GIFT_PT:
            SetButton_QuickQuest(GoToAddGiftPt, goal);
            break;
        case QuestObjectType.QOT_WORKERNUM:
            SetButton_QuickQuest(GoToWorkerNum, goal);
            break;
        case QuestObjectType.QOT_RESET_PASSIVESKILL:
            SetButton_QuickQuest(GoToResetPassiveSkill, goal);
            break;
        case QuestObjectType.QOT_GAMBLING:
            SetButton_QuickQuest(GoToCasino, goal);
            break;
        case QuestObjectType.QOT_RECEIVEACHIEVEMENT:
            SetButton_QuickQuest(GoToAchieve, goal);
            break;
        case QuestObjectType.QOT_MODIFY_NICKNAME:
            SetButton_QuickQuest(GoToChangeNickName, goal);
            break;
        case QuestObjectType.QOT_SIGNIN:
            SetButton_QuickQuest(GoToSignin, goal);
            break;
        case QuestObjectType.QOT_FACEBOOK_SHARE:
            SetButton_QuickQuest(GoToFacebook, goal);
            break;
        case QuestObjectType.QOT_JOINCONFRATERNITY:
            SetButton_QuickQuest(JoinConfraternity, goal);
            break;
        case QuestObjectType.QOT_EVOLUTION_HERO:
            SetButton_QuickQuest(EvolotionHero, goal);
            break;
        case QuestObjectType.QOT_HERO_SKILL:
            SetButton_QuickQuest(UpgradeHeroSkill, goal);
            break;
        case QuestObjectType.QOT_EXCLUSIVEEQUIP_SKILL:
            SetButton_QuickQuest(ExclusiveEquipSkill, goal);
            break;
        case QuestObjectType.QOT_UNIT_SKILL:
            SetButton_QuickQuest(UpgradeUnitSkill, goal);
            break;
        case QuestObjectType.QOT_APPLY_CONFRATERNITY:
            SetButton_QuickQuest(ApplyConfraternity, goal);
            break;
        case QuestObjectType.QOT_UNIT_BATTLE:
            SetButton_QuickQuest(UnitBattle, goal);
            break;
        case QuestObjectType.QOT_EXCLUSIVEEQUIP_LEVEL:
            SetButton_QuickQuest(ExclusiveEquipLevel, goal);
            break;
        // Quest types not listed above get no shortcut button.
        default:
            SetButton_QuickQuest_Visable(false);
            break;
        }
    }
	
	/// <summary>
	/// Each GoTo* handler switches to the homeland base UI and then queues the matching guider
	/// action, passing the goal object through unchanged.
	/// </summary>
	void GoToBuildingUpgrades(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpGradeBuildingAction( goal );
	}
	
	void GoToBlackMarket(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushBlackMarketAction( goal );
	}
	
	void GoToProduceEquip(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushProduceEquipAction( goal );
	}
	
	void GoToInstance(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushInstanceAction( goal );
	}
	
	void GoToMaxInstance(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushMaxInstanceAction( goal );
	}
	
	void GoToEquipHero(object goal)
	{
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushEquipHeroAction( goal );
	}

	void GoToHeroPVP( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushHeroPVPAction( goal );
    }

    void GoToKillUnit( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushKillUnitAction( goal );
    }

    void GoToHeroEnhance( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushHeroEnhanceAction( goal );
    }

    void GoToPlaceDefendArmy( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushPlaceDefendArmyAction( goal );
    }

    void GoToUnitLvUp( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUnitLvUpAction( goal );
    }

    void GoToUnitNum(object id)
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUnitNumAction( id );
    }

    void GoToCurPopulation(object goal)
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushCurPopulationAction( goal );
    }

    void GoToAddGiftPt( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushAddGiftPtAction( goal );
    }

    void GoToWorkerNum( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushWorkerNumAction( goal );
    }

    void GoToResetPassiveSkill( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushResetPassiveSkill( goal );
    }

    void GoToCasino( object goal )
    {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushCasinoAction( goal );
    }

    void GoToAchieve(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushAchieveAction( goal );
    }

    void GoToUpgradeTower(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpgradeTowerAction( goal );
    }

    void GoToUpgradeTrap(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpgradeTrapAction( goal );
    }

    void GoToChangeNickName(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushChangeNickNameAction( goal );
    }

    void GoToSale(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushSellEquipAction( goal );
    }

    void GoToSignin(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushCheckInAction( goal );
    }

    void GoToFacebook(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
		FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushFacebookAction( goal );
    }

    void JoinConfraternity(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushJoinConfraternity(goal);
    }

    void ApplyConfraternityArmy(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushContributeConfraternityAmry(goal);
    }

    void DonateArmy(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushContributeConfraternityAmry(goal);
    }

    void EvolotionHero(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushEvolotionHero(goal);
    }

    void UpgradeHeroSkill(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpgradeHeroSkill(goal);
    }

    void ExclusiveEquipSkill(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushExclusiveEquipSkill(goal);
    }

    void UpgradeUnitSkill(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUpgradeUnitSkill(goal);
    }

    void ApplyConfraternity(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushApplyConfraternity(goal);
    }

    void UnitBattle(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushUnitBattle(goal);
    }

    void ExclusiveEquipLevel(object goal) {
        HomelandUIMnger.ShowHomelandBaseUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().PushExclusiveEquipLevel(goal);
    }

    /// <summary>
    /// 设置到ui
    /// </summary>
    private void SetReward(List<RewardContentInfo> rewards) {
        // Leaves the list untouched when rewards is null, so the previous quest's rewards stay on
        // screen.
        int index = 0;
        if (rewards == null) {
            return;
        }
        // Clears the list first, so rewards left from a quest with more items do not remain in
        // higher slots.
        ClearReward_List();
        foreach (var rewardItem in rewards) {
            UI_Struct_ComplexItem reward = RewardUtils.Parse(rewardItem);
            int count = (int)RewardUtils.GetRewardCount(rewardItem);
            Set_Reward_List(index++, reward);
        }
    }

    /// <summary>
    /// Same sequence as ChangeToMainTab, applied to the extend quests.
    /// </summary>
    private void ChangeToExtendTab() {
        this.ResetNewQuestSet();

        Change_Page(UI_Type_Quest.QT_EXTEND);
        SetUpQuestPage(QuestType.QT_EXTEND);
    }

	// 功能
	private void Battle(int para) {
	}

    

    /// <summary>
    /// Only turns the mark on; rows whose quest is not flagged are left as the updater already has
    /// them.
    /// </summary>
    private void ShowQuestNewStatus( ushort questID, int index ) {
        // 设置新任务 Ico
        if (NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_QUEST_NEW, questID) == true) {
            UI_Quest_Manager.SetButtonList_NewQuest(gameObject, index, true );
        }
    }

    /// <summary>
    /// Does nothing unless the quest is flagged as new; otherwise it hides the row mark, pops the
    /// id and refreshes the homeland mission count.
    /// </summary>
    private void DeleteNewStatus(ushort id, int index )
    {
        if (NewStatusMgr.GetInstance().CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_QUEST_NEW, id) == true)
        {
            UI_Quest_Manager.SetButtonList_NewQuest(gameObject, index, false);
            // Removes the id only in memory; HideImp is what saves the list to the server.
            NewStatusMgr.GetInstance().PopNewStatus(CustomDataTypeEnum.CDTE_QUEST_NEW, id);

            HomelandUIMnger.ShowMissionCounts(GameManager.UserInfoMgr.GetQuestCount());
        }
    }

    

    /// <summary>
    /// Copies the manager's new-quest ids into the set, treating a null list as empty.
    /// </summary>
    private void ResetNewQuestSet() {
        mNewQuestSet.Clear();
        LinkedList<uint> newStatus = NewStatusMgr.GetInstance().GetNewStatus(CustomDataTypeEnum.CDTE_QUEST_NEW);
        if (newStatus == null) {
            newStatus = new LinkedList<uint>();
        }
        for (var node = newStatus.First; node != null; node = node.Next) {
            // The cast to ushort keeps only the low 16 bits of each id.
            mNewQuestSet.Add((ushort)node.Value);
        }
    }

    #region Daily
    /// <summary>
    /// Orders claimable quests first, then higher ids first. Example: a claimable with id 3 against
    /// b not claimable with id 7 returns -1, so a comes first. If neither is claimable, ids 7 and 3
    /// put 7 first. Two claimable quests, or equal ids, return -1.
    /// </summary>
    private static int DailyQuestSorter(DailyQuestInfo a, DailyQuestInfo b) {
        if (a.canTakeReward)
            return -1;
        if (b.canTakeReward)
            return 1;
        if (a.id >= b.id)
            return -1;
        return 1;
    }

    /// <summary>
    /// Rebuilds the whole daily tab: it parses each quest, drops those already claimed, sorts,
    /// sizes the list, sets the empty flag, fills each row and then shows the list.
    /// </summary>
    private void ChangeToDailyTab() {
        Change_Page(UI_Type_Quest.QT_DAILY);

        // Reads quests from QuestController.GetInstance(), while the main and extend tabs go
        // through GameManager.UserInfoMgr.
        QuestController queset = QuestController.GetInstance();

        dailyQuestInfoList.Clear();
        SortedList<ushort, QuestClientData> questList = queset.GetQuestList(QuestType.QT_DAILY);
        foreach (var e in questList) {
            uint key = e.Key;
            QuestClientData qClientData = e.Value;

            var info = DailyQuestInfo.Parse(qClientData, gameObject, "ShowRewardItemInfo");
            if (info.finished)
                continue;

            dailyQuestInfoList.Add(info);
        }
        // Sorting has to happen before rows are filled, because row i shows element i and
        // OnTakeDailyRewardAck later looks quests up in this order.
        dailyQuestInfoList.Sort(DailyQuestSorter);

        int maxLength = dailyQuestInfoList.size;
        Daily_SetEvnlist_maxlength(maxLength);
        // An empty list after filtering shows the empty state instead of rows.
        Daily_SetEvnlist_Empty(maxLength == 0);

        for (int i = 0; i < maxLength; i++) {
            var info = dailyQuestInfoList[i];
            Daily_SetQuest(i, info.name, info.desc, info.progress, info.canTakeReward,
            info.rewardItems, info.funTargets, info.functions, info.funPars);
            // The quest id travels as the button argument, so ClaimDailyReward knows which quest
            // to claim.
            Daily_SetQuestButton(i, gameObject, "ClaimDailyReward", info.id);
            Daily_ChangeQuest_ButtonActive(i, info.canTakeReward);
        }
        Daily_Show_QuestDaliy_List();
    }

    /// <summary>
    /// Only sends the request; nothing changes locally until the reply reaches
    /// OnTakeDailyRewardAck.
    /// </summary>
    private void ClaimDailyReward(ushort id) {
        Message.Message_Quest.TakeDailyQuestReward(id);
    }

    private void CheckQuestTabTip()
    {
        // Counts daily quests that are finished but not yet claimed; the tip shows when at least
        // one exists.
        int count = QuestController.GetInstance().CountDailyMissionByCondition(s=>s.IsFinished()&&!s.HasTakenReward());
        SetButton_mQuest3_Tip(count != 0);
    }

    /// <summary>
    /// Looks up the quest id in the list from the last ChangeToDailyTab call. If found, it opens
    /// the ten-item window with each reward and credits each raw reward locally. In every case it
    /// then rebuilds the tab and the tip. Example: claiming the quest at row 2 shows its items, and
    /// the rebuild drops the quest once it reports the reward as taken.
    /// </summary>
    private void OnTakeDailyRewardAck(ushort questID) {
        int maxLength = dailyQuestInfoList.size;
        int index = -1;
        for (int i = 0; i < maxLength; i++) {
            if (questID == dailyQuestInfoList[i].id) {
                index = i;
                break;
            }
        }
        // An id not found in the list credits nothing and opens no window.
        if (index != -1) {
            var userInfoMgr = GameManager.UserInfoMgr;

            DailyQuestInfo qInfo = dailyQuestInfoList[index];
            // Slot i of the window and rewardContents[i] refer to the same reward, because Parse
            // fills both arrays with the same length and order.
            UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd);
            int size = qInfo.rewardItems.Length;
            for (int i = 0; i < size; i++) {
                data.SetTenItemWndInfo(i,qInfo.rewardItems[i]);
                userInfoMgr.TakeReward(qInfo.rewardContents[i]);
            }

        }
        ChangeToDailyTab();
        this.CheckQuestTabTip();
      }
        #region/////说明窗口
    /// <summary>
    /// The reward icon handler named by DailyQuestInfo.Parse; it shows the clicked item's details.
    /// </summary>
    private void ShowRewardItemInfo(UI_Struct_ComplexItem item)
    {
        UI_Manager.ShowItemInfo(item);
    }
    #endregion
        #endregion

    #region Achievement

    /// <summary>
    /// Switches the page, then rebuilds every achievement row.
    /// </summary>
    private void ChangeToAchieveTab() {
        Change_Page(UI_Type_Quest.QT_ACH);
        ShowAchievementUI();
    }

    /// <summary>
    /// Builds the row order before pushing anything to the UI. Three-star finished achievements
    /// with diamonds are appended as maxed rows. Active achievements with a reward are then added,
    /// claimable ones at the front and the rest at the back. Example: finished F, active A waiting
    /// and B not waiting gives the order A, F, B. Only claimable rows get a reward button, and its
    /// request records the row index.
    /// </summary>
    public void ShowAchievementUI() {
        SortedList<ushort, AchievementClientData> achievementList = AchievementController.
            GetInstance().GetAchievementList();
        LinkedList<AchievementController.FinAchievement> finishedAchievement = AchievementController.
            GetInstance().GetFinishedAchievements(false);
        LinkedList<AchievementUIItem> finishedAchList = new LinkedList<AchievementUIItem>();
        foreach (var item in finishedAchievement) {
            int starNum = item.starNum;
            // Keeps only finished entries with three stars and a nonzero diamond reward.
            if (starNum != 3 || item.diamondCount == 0) {
                continue;
            }
            // Finished rows are fixed at progress 100 and three stars, with no reward button and
            // isMax true.
            finishedAchList.AddLast(AchievementUIItem.Create(item.id, 
                item.nameID, item.descID, 100, 3, (int)item.unLockIconID, (int)item.diamondCount, false, true));
        }

        // Active achievements; each reads only its first objective.
        foreach (var e in achievementList) {
            var data = e.Value;
            var quest = data.GetData()[0];
            int process = 0;
            bool isWaitFinish = data.IsWaitFinish();
            // A row waiting to be claimed shows full progress without asking the controller.
            process = isWaitFinish ? 100 : AchievementController.GetInstance().GetProcess(quest);
            // Stars are stored one lower than GetStarNum returns; AcceptAchievement and
            // SetAchWaitFinish apply the same offset.
            int starNum = data.GetStarNum() - 1;
            int icon = data.GetShowIconID();
            int number = (int)data.GetReward();
            // Active achievements with no reward get no row.
            if (number == 0) {
                continue;
            }

            // Because of AddFirst, several claimable rows end up in reverse iteration order; ids 4
            // then 8 appear as 8, 4 at the top.
            if (isWaitFinish) {
                finishedAchList.AddFirst(AchievementUIItem.Create(data.GetID(), data.GetNameID(), data.GetDescID(), 
                    process, starNum, icon, number, isWaitFinish, false));
            } else {
                finishedAchList.AddLast(AchievementUIItem.Create(data.GetID(), data.GetNameID(), data.GetDescID(),
                    process, starNum, icon, number, isWaitFinish, false));
            }
        }

        // The row count is set before the rows are filled, matching the daily tab.
        int maxLength = finishedAchList.Count;
        Achieve_SetAchlist_maxlength(maxLength);
        var curr = finishedAchList.First;
        int index = 0;
        int collectedStarCount = 0;
        while (curr != null) {
            AchievementUIItem item = curr.Value;
            Achieve_SetAchList(index, item.nameID, item.descID, item.progress, item.starNum, item.unLockIconID,
                item.diamondCount, item.isShowReward, item.isMax);
            if (item.isMax) {
                ++collectedStarCount;
            }
            // Only claimable rows are bound to OnClickGetRewardBtn, and the request carries this
            // row's index.
            if (item.isShowReward) {
                TakeAchRewardReq req = new TakeAchRewardReq();
                req.id = item.id;
                req.diamond = item.diamondCount;
                req.index = index;
                Achieve_SetAchListButton(index, gameObject, "OnClickGetRewardBtn", req);
            }
            
            curr = curr.Next;
            ++index;
        }
    
        Achieve_Show_Achieve_List();
    }


    /// <summary>
    /// Stores the row index and the request so later replies know which row to rewrite and how many
    /// diamonds to credit, then shows the connect dialog that AcceptAchievement or
    /// FinishAchievement hides.
    /// </summary>
    private void OnClickGetRewardBtn(TakeAchRewardReq req) {
        mIndex = req.index;
        Message.Message_Achievement.GetAchievementReward(req.id);
        mTakingReq = req;
        GameManager.NetMgr.ShowConnectDlg();
    }

    /// <summary>
    /// Tallies qualifying finished achievements and active achievements with a reward, using the
    /// same filters as ShowAchievementUI. Each loop stops early at specific ids, setting
    /// totalStarCount either to 100 or to that achievement's progress.
    /// </summary>
    private void UpdateCollectStarPercent() {
        int collectedStarCount = 0;
        int totalStarCount = 0;
        SortedList<ushort, AchievementClientData> achievementList = AchievementController.
            GetInstance().GetAchievementList();
        LinkedList<AchievementController.FinAchievement> finishedAchievement = AchievementController.
            GetInstance().GetFinishedAchievements(false);
        foreach (var item in finishedAchievement) {
            int starNum = item.starNum;
            if (starNum != 3 || item.diamondCount == 0) {
                continue;
            }
            if (item.id == 182) {
                totalStarCount = 100;
                break;
            }
            ++collectedStarCount;
        }

        foreach (var e in achievementList) {
            var data = e.Value;
            int number = (int)data.GetReward();
            if (number == 0) {
                continue;
            }
            int achID = data.GetID();
            if (achID == 180 || achID == 181) {
                var quest = data.GetData()[0];
                bool isWaitFinish = data.IsWaitFinish();
                totalStarCount = isWaitFinish ? 100 : AchievementController.GetInstance().GetProcess(quest);
                break;
            }
            ++collectedStarCount;
        }
    }

    private bool mIsAcceptNextAch;
    /// <summary>
    /// Row index of the last clicked reward button; every reply handler rewrites this row.
    /// </summary>
    private int mIndex;
    /// <summary>
    /// Set by OnClickGetRewardBtn and cleared by OnTakeAchievementReward after the diamonds are
    /// credited.
    /// </summary>
    private TakeAchRewardReq mTakingReq;

    /// <summary>
    /// An id of 0 rebuilds the whole list. Any other id replaces row mIndex with the achievement
    /// that has that id, shown without a reward button. The indexer throws KeyNotFoundException if
    /// the id is not in the list.
    /// </summary>
    private void AcceptAchievement(int achId) {
        GameManager.NetMgr.HideConnectDlg();
        if (achId == 0) {
            ShowAchievementUI();
        } else {
            SortedList<ushort, AchievementClientData> achievementList = AchievementController.
                GetInstance().GetAchievementList();
            AchievementClientData achData = achievementList[(ushort)achId];
            int process = AchievementController.GetInstance().GetProcess(achData.GetData()[0]);
            Achieve_ChangeAchList(mIndex, achData.GetNameID(), achData.GetDescID(), process,
                                  achData.GetStarNum() -1, achData.GetShowIconID(),
                                  (int)achData.GetReward(), false,false);
        }
        // Runs in both branches, after the rows are updated.
        UpdateCollectStarPercent();
    }

    /// <summary>
    /// Rewrites row mIndex as a maxed three-star row for each finished entry that matches the id
    /// and has three stars; if nothing matches, the dialog is hidden and no row changes.
    /// </summary>
    private void FinishAchievement(ushort achievementID) {
        GameManager.NetMgr.HideConnectDlg();
        LinkedList<AchievementController.FinAchievement> finishedAchievement =
            AchievementController.GetInstance().GetFinishedAchievements(false);
        foreach (var item in finishedAchievement) {
            if (item.id != achievementID || item.starNum != 3) {
                continue;
            }
            Achieve_ChangeAchList(mIndex, item.nameID, item.descID, 100, 3, (int)item.unLockIconID,
                                 (int)item.diamondCount, false, true);
            UpdateCollectStarPercent(); // 已完成
        }
    }

    /// <summary>
    /// Rebinds the reward button at mIndex with a fresh request for this achievement, then marks
    /// the row claimable with progress 0; the indexer throws if the id is not present.
    /// </summary>
    private void SetAchWaitFinish(ushort achId) {
        SortedList<ushort, AchievementClientData> achievementList = AchievementController.
            GetInstance().GetAchievementList();
        var data = achievementList[achId];
        TakeAchRewardReq i = new TakeAchRewardReq();
        i.id = data.GetID();
        i.diamond = (int)data.GetReward();
        i.index = mIndex;
        Achieve_SetAchListButton(mIndex, gameObject, "OnClickGetRewardBtn", i);
        Achieve_ChangeAchList(mIndex, data.GetNameID(), data.GetDescID(), 0,
                            data.GetStarNum() - 1, data.GetShowIconID(), (int)data.GetReward(), true, false);
                            //标记为已完成，等待领取
    }

    /// <summary>
    /// Needs OnClickGetRewardBtn to have run first, since it reads mTakingReq; it credits the
    /// diamonds locally and shows the reward bar with that amount.
    /// </summary>
    private void OnTakeAchievementReward() {
        GameManager.UserInfoMgr.GainDiamond(mTakingReq.diamond);
        HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.ClaimReward, new UI_Struct_ComplexItem(
                        RewardContentType.RCT_DIAMOND, 0, 101, 6531, mTakingReq.diamond));
        // Cleared so the same request cannot be credited twice.
        mTakingReq = null;
    }

    #endregion

    /// <summary>
    /// Hides both badges first, so they stay hidden when the manager has no new-status list.
    /// Otherwise it counts how many main and how many extend quests appear in the list and shows
    /// each badge with its count. Example: new ids {5, 9, 20}, with main quests 5 and 7 and extend
    /// quest 9, gives main 1 and extend 1; id 20 counts for neither.
    /// </summary>
    private void ShowQuestTableNewStatusCount() {
        this.SetButton_mQuest1_NewQuest(false, 0);
        this.SetButton_mQuest2_NewQuest(false, 0);
        var questCtrl = GameManager.UserInfoMgr.GetQuestController();
        LinkedList<uint> newStatus = NewStatusMgr.GetInstance().GetNewStatus(CustomDataTypeEnum.CDTE_QUEST_NEW);
        if (newStatus == null) {
            return;
        }
        int totalCount = newStatus.Count;
        int[] countList = new int[3];

        var mainQuestList = questCtrl.GetQuestList(QuestType.QT_MAIN);
        foreach (KeyValuePair<ushort, QuestClientData> e in mainQuestList) {
            QuestClientData info = e.Value;
            uint questID = info.GetID();
            if (newStatus.Contains(questID)) {
                ++countList[0];
            }
        }

        var extendQuestList = questCtrl.GetQuestList(QuestType.QT_EXTEND);
        foreach (KeyValuePair<ushort, QuestClientData> e in extendQuestList) {
            QuestClientData info = e.Value;
            uint questID = info.GetID();
            if (newStatus.Contains(questID)) {
                ++countList[1];
            }
        }

        // Both badges are shown even when a count is 0.
        SetButton_mQuest1_NewQuest(true, countList[0]);
        SetButton_mQuest2_NewQuest(true, countList[1]);
    }
}
