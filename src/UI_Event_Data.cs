/*
 * Drives an activity-event window: it gathers every active activity from groups 1 to 3, turns each
 * into an EventParam row, and shows a tab per non-empty group with that group's rows beneath it.
 * ShowImp runs the whole refresh: InitList rebuilds eventList and the reordered tempList,
 * ShowMainEventInList builds the tabs, and ShowActivityInfoUI fills the rows for one group by
 * looking its ids up in tempList. Row buttons call JoinActivity by name, which records the row and
 * activity id. OnJoinActivitySuccess or OnTakeDailyRewardAck then shows the reward popup, marks
 * that row finished and rebuilds the lists. The public setters forward to the Update widget, so
 * Update must be assigned before any of them run.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// Window controller that keeps the event data and pushes it into the UI_Event_Update widget; the
/// string names it passes as callbacks (CloseSelf, ShowActivityInfoUI, JoinActivity,
/// ShowRewardItemInfo) refer to methods on this same gameObject.
/// </summary>
public class UI_Event_Data : UI_Base_Data
{
    /// <summary>
    /// Reused buffer for the popup after a successful join; it is cleared before each fill so
    /// rewards from an earlier claim never show again.
    /// </summary>
    private List<UI_Struct_ComplexItem> rewardList = new List<UI_Struct_ComplexItem>();

    #region GUI
    /// <summary>
    /// Widget that every UI setter below forwards to unchanged.
    /// </summary>
    public UI_Event_Update Update;
    public Camera Cam;
    #endregion

    #region  界面Data

    /// <summary>
    /// Sets the window camera's draw order; higher depth renders over lower ones.
    /// </summary>
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }
    
    /// <summary>
    /// Wires the close button to call fun_name on fun_target with fun_par; Initialize points it at
    /// CloseSelf.
    /// </summary>
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Close(fun_target, fun_name, fun_par);
    }

    public void SetTitle(int achieved_number, int max_number)
    {
        Update.SetTitle(achieved_number, max_number);
    }

    //设置事件左边按钮是否选中
    public void SetMainEventListIsChecked(int index, bool isChecked)
    {
        Update.SetMainEventListIsChecked(index, isChecked);
    }


    /// <summary>
    /// Fills tab slot Index; fun_par is handed back to fun_name when the tab is clicked, and
    /// ShowMainEventInList passes the ActivityGroupInfoClient itself.
    /// </summary>
    public void Set_MainEvent_List(int Index, int IconID, string Name_Label, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.Set_MainEvent_List(Index, IconID, Name_Label, fun_target, fun_name, fun_par);
    }

    //显示选中的事件
    public void Set_MainEvent_Check(int Index)
    {
        Update.Set_MainEvent_Check(Index);
    }

    //设置任务名称
    public void SetEventName(string Name)
    {
        Update.SetEventName(Name);
    }

    //设置下排表格Title
    public void SetEventNameTitle(string strTime)
    {
        Update.SetEventNameTitle(strTime);
    }

    //设置剩余时间
    public void SetEventTimeLimit(string TimeL)
    {
        Update.SetEventTimeLimit(TimeL);
    }

    //设置任务信息
    public void SetEventInfo(string Info)
    {
        Update.SetEventInfo(Info);
    }

    //显示任务列表
    public void Show_Event_List()
    {
        Update.Show_Event_List();
    }

    //设置最大列表项
    public void SetEvnlist_maxlength(int length)
    {
        Update.SetEvnlist_maxlength(length);
    }

    //设置任务列表
    public void SetEvnList(int index, string Event_Info, int Complete_Now, int Complete_Max, bool CanTakeReward, bool Finish,
        UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
    {
        // Overload that takes numeric progress (Complete_Now of Complete_Max); the reward arrays
        // are matched by position, so reward i uses Item_fun_target[i], Item_fun_name[i] and
        // Item_fun_par[i].
        Update.SetEvnList(index, Event_Info, Complete_Now, Complete_Max, CanTakeReward, Finish, Reward,
            Item_fun_target, Item_fun_name, Item_fun_par);
    }

    /// <summary>
    /// Same row setter, but progress is passed as ready-made text instead of two counts.
    /// </summary>
    public void SetEvnList(int index, string Event_Info, string Progress, bool CanTakeReward, bool Finish,
        UI_Struct_ComplexItem[] Reward, GameObject[] Item_fun_target, string[] Item_fun_name, object[] Item_fun_par)
    {
        Update.SetEvnList(index, Event_Info, Progress, CanTakeReward, Finish, Reward,
            Item_fun_target, Item_fun_name, Item_fun_par);
    }


    //设置任务列表按钮状态
    public void SetEvnListButton(int index, GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetEvnListButton(index, fun_target, fun_name, fun_par);
    }
    public void ChangeEvnList_ButtonActive(int index, bool Active)
    {
        Update.ChangeEvnList_ButtonActive(index, Active);
    }
    public void ChangeEvnList_Finish(int index, bool Finish)
    {
        Update.ChangeEvnList_Finish(index, Finish);
    }

    /// <summary>
    /// Plays the open sound, activates the window and resets the widget; it does the same steps as
    /// Open.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);		//播放音效
        gameObject.SetActive(true);
        Update.ResetUI();
    }

    /// <summary>
    /// Hides the window without destroying it, so a later Display or Open can reuse it.
    /// </summary>
    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);		//播放音效
        gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1);		//播放音效
        gameObject.SetActive(true);
        Update.ResetUI();
    }

    /// <summary>
    /// Unlike Disappear, this destroys the whole gameObject, so this component and its lists are
    /// gone afterwards.
    /// </summary>
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1);		//播放音效
        UnityEngine.Object.Destroy(gameObject);
    }
    #endregion

    #region 内部逻辑数据
    int eventLength;

    #region 事件参数结构
    /// <summary>
    /// Payload given to each row's JoinActivity button: the activity id plus the row index that
    /// gets marked finished once the claim succeeds.
    /// </summary>
    struct EventPara
    {
        public ushort id;
        public int index;
    }
    /// <summary>
    /// Shared scratch value; ShowActivityInfoUI overwrites it per row, and each pass to an object
    /// parameter boxes a copy, so every button keeps its own id and index.
    /// </summary>
    EventPara par;

    /// <summary>
    /// One display row built by PackEventParam; canTake is derived as isFinish &amp;&amp; !hasTake,
    /// and time holds either a fixed text or a formatted remaining time chosen from lastTime.
    /// </summary>
    struct EventParam
    {
        public ushort id;                                   //事件ID
        public int iconID;                                  //Icon资源ID
        public string name;                                 //事件名称
        public string desc;                                 //事件描述
        public string progerss;                             //事件进度
        public int completeNow;                             //已完成量
        public int completeMax;                             //完成量
        public UI_Struct_ComplexItem[] reward;              //奖励
        public bool isNew;                                  //是否今日新开活动
        public bool isFinish;                               //已完成
        public bool hasTake;                                //已领取奖励
        public bool canTake;                                //可领取奖励
        public EventTypeEnum ete;                           //活动类型
        public string time;
        public long lastTime;

    }
    #endregion

    #region 事件列表枚举
    /// <summary>
    /// Row category set by PackEventParam; SortEventList checks ETE_RECHARGE_ONCE and
    /// ETE_RECHARGE_TOTAL to decide whether claimed rows are dropped.
    /// </summary>
    enum EventTypeEnum
    {
        ETE_DAILY = 0,           //每日活动
        ETE_RECHARGE_ONCE = 1,   //单次充值基数
        ETE_RECHARGE_TOTAL = 2,  //递增充值基数
        ETE_RECHARGE_RANGE = 3,  //范围充值基数
        ETE_DIAMOND_COST = 4,    //钻石购买
        ETE_GETSTAMINA = 5,      //资源简易获取
        ETE_COUNT = 6,           //活动计数
    }
    #endregion
    #region 有效存储
    /// <summary>
    /// Every active activity from groups 1 to 3, in group order then content order; rebuilt from
    /// scratch by InitList.
    /// </summary>
    List<EventParam> eventList = new List<EventParam>();
    /// <summary>
    /// The list the UI reads: claimable rows first, then unclaimed ones, then claimed rows of the
    /// types that SortEventList keeps.
    /// </summary>
    List<EventParam> tempList = new List<EventParam>();
    /// <summary>
    /// Row index from the last JoinActivity; the ack handlers mark this row finished, and it stays
    /// -1 until a button is pressed.
    /// </summary>
    int mTakeRewardIndex = -1;
    /// <summary>
    /// Id of the activity awaiting a join reply; -1 means no request is pending, and
    /// OnJoinActivitySuccess ignores replies in that state.
    /// </summary>
    int  reqActivityID = -1;
    #endregion
    #endregion


    #region 调度逻辑函数

    #region Widget显示/隐藏
    /// <summary>
    /// Binds the close button once, at setup, to this object's CloseSelf with parameter 0.
    /// </summary>
    public override void Initialize()
    {
        SetButton_Close(gameObject, "CloseSelf", 0);
    }

    /// <summary>
    /// Opens the window, runs the daily deadline check, then builds the data and tabs.
    /// </summary>
    protected override void ShowImp()
    {
        Open();
        // Called before InitUIData, so the lists are built only after the deadline check has run.
        QuestController.GetInstance().CheckDailyDeadLine();
        InitUIData();
        // When the quest guide still has queued actions, all touch tips are cleared as the window
        // opens.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            UITouchTipsManager.getInstance().Clear_All_Tips();
        }
    }

    /// <summary>
    /// Hiding only deactivates the window and keeps its data; Close is the path that destroys it.
    /// </summary>
    protected override void HideImp()
    {
        Disappear();
    }

    #endregion
    #region 事件驱动
    void InitDic()
    {
        InitList();
    }

    /// <summary>
    /// Clears both lists, collects groups 1 to 3 into eventList, then derives tempList;
    /// SortEventList must run last because it reads the filled eventList.
    /// </summary>
    void InitList()
    {
        ClearList();
        // Group index 0 is never read; indices 1, 2 and 3 match the tabs built in
        // ShowMainEventInList.
        for (int i = 1; i < 4; i++)
        {   
            SetActivityPage(i);           
        }
        SortEventList();
    }
    /// <summary>
    /// Builds one tab per non-empty group among indices 1 to 3, shows the first such group's rows,
    /// and checks tab slot 0.
    /// </summary>
    void ShowMainEventInList()
    {
        int mainEvnCnt = 0;
        bool isSetedActivity = false;
        int applyActivitySize = 4;
		ActivityGroupInfo_Reader grpInfoReader = DataReaderClassEx<ActivityGroupInfo, ActivityGroupInfo_Reader>.getInstance();
        ActivityGroupInfoClient[] all_grpInfo = grpInfoReader.GetActivityGrpInfo();
        // applyActivitySize of 4 with a start of 1 visits groups 1, 2 and 3; GetActivityGrpInfo
        // must return at least four entries.
        for (int i = 1; i<applyActivitySize; i++)
        {
            ActivityGroupInfoClient grpInfo = all_grpInfo[i];
            // Empty groups get no tab, so tab slots are packed: if group 1 is empty, group 2 takes
            // slot 0.
            if (grpInfo.contentGrp.Count == 0) continue;
            uint titleId = grpInfo.nameID.GetValue();
            uint imgId = grpInfo.iconID.GetValue();
			string title = DataReaderClassEx<TextInfo, String_QuestText_Reader>.getInstance().getInfo( (int)titleId ).content.GetValue ();
			// Tab clicks call ShowActivityInfoUI with this group as the argument.
			Set_MainEvent_List(mainEvnCnt, (int)imgId, title, gameObject, "ShowActivityInfoUI", grpInfo);
            mainEvnCnt++;
            // Only the first non-empty group is shown on open, and slot 0 is checked because that
            // group always takes slot 0.
            if (isSetedActivity == false)
            {
                ShowActivityInfoUI(grpInfo);
                isSetedActivity = true;
                SetMainEventListIsChecked(0, true);
            }
        }
    }
    /// <summary>
    /// Orders a group's ids for display: claimable-but-unclaimed ones are pushed to the front and
    /// the rest go to the back; ids missing from tempList (inactive or dropped) are left out.
    /// </summary>
    LinkedList<DWORD> SortGroupInfoList(ActivityGroupInfoClient groupMap)
    {

        LinkedList<DWORD> linkList = new LinkedList<DWORD>();
        // Walks ids in content order; for contentGrp [A,B,C] where A and C are claimable and B is
        // not, the list grows A, then A,B, then C,A,B, so claimable ids end up in reverse content
        // order.
        foreach (DWORD item in groupMap.contentGrp)
        {
            foreach (EventParam ep in tempList)
            {
                if (ep.id == item.GetValue())
                {
                    bool alreadyGet = ep.hasTake;
                    bool couldGet = ep.canTake;
                    if (couldGet == true && alreadyGet == false)
                    {
                        linkList.AddFirst(item);
                    }
                    else
                    {
                        linkList.AddLast(item);
                    }
                }
            }
        }
        return linkList;
    }
    /// <summary>
    /// Draws the rows of one group in SortGroupInfoList order and fills the header from the first
    /// row drawn; it relies on tempList having been rebuilt by InitList.
    /// </summary>
    void ShowActivityInfoUI(ActivityGroupInfoClient groupInfo)
    {
        var linkList = SortGroupInfoList(groupInfo);
        bool isFirstEvent = true;
        int maxIndex = 0;
        // The row count is set before filling; an id that matches more than one tempList entry
        // still yields only one list node here.
        SetEvnlist_maxlength(linkList.Count);
        String_Interface_Reader interfaceReader = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance();
        foreach (DWORD ID in linkList)
        {
            foreach (EventParam ep in tempList)
            {
                if (ep.id == ID.GetValue())
                {
                    ushort id = ep.id;
                    int iconID = ep.iconID;
                    string name = ep.name;
                    string desc = ep.desc;
                    string progress = ep.progerss;
                    int completeNow = ep.completeNow;
                    int completeMax = ep.completeMax;
                    var reward = ep.reward;
                    bool isNew = ep.isNew;
                    bool hasTake = ep.hasTake;
                    bool canTake = ep.canTake;
                    long lastTime = ep.lastTime;
                    EventTypeEnum ete = ep.ete;

                    // The row index counts only rows actually drawn, so it matches the slot passed
                    // to SetEvnList and to ChangeEvnList_Finish later.
                    par.id = id;
                    par.index = maxIndex;
                    int rewardCnt = reward.Length;
                    // Each reward icon calls ShowRewardItemInfo on this object with its own reward
                    // item as the argument.
                    GameObject[] go = new GameObject[rewardCnt];
                    string[] ms = new string[rewardCnt];
                    object[] op = new object[rewardCnt];
                    for (int i1 = 0; i1 < rewardCnt; i1++)
                    {
                        go[i1] = this.gameObject;
                        ms[i1] = "ShowRewardItemInfo";
                        op[i1] = reward[i1];
                    }
                    SetEvnList(maxIndex, desc, completeNow, completeMax, canTake, hasTake, reward, go, ms, op);
                    // par is boxed at this call, so changing it for the next row does not alter
                    // this button's payload.
                    SetEvnListButton(maxIndex, this.gameObject, "JoinActivity", par);
                    // The header (time title, group title, time limit, group description) is taken
                    // from whichever row comes first after sorting.
                    if (isFirstEvent)
                    {
                        // Daily rows, and rows whose lastTime is above the same threshold
                        // PackEventParam uses for its fixed text, get interface text 4506; all
                        // others get 4504.
                        int timeTitleId = (ete == EventTypeEnum.ETE_DAILY || lastTime > 8630000000L) ? 4506 : 4504;
                        string timeTitle = interfaceReader.getInfo(timeTitleId).content.GetValue();
                        uint titleId = groupInfo.titleID.GetValue();
                        uint despId = groupInfo.descID.GetValue();
                        string title = DataReaderClassEx<TextInfo, String_QuestText_Reader>.getInstance().getInfo((int)titleId).content.GetValue();
                        string desp = DataReaderClassEx<TextInfo, String_QuestText_Reader>.getInstance().getInfo((int)despId).content.GetValue();
                        SetEventNameTitle(timeTitle);
                        SetEventName(title);
                        SetEventTimeLimit(ep.time);
                        SetEventInfo(desp);
                        isFirstEvent = false;
                    }
                    maxIndex++;
                }
            }
        }
        // Shows the list only after every row has been set.
        Show_Event_List();


    }
    /// <summary>
    /// Full refresh: rebuild the data, check tab 0, then build the tabs and show the first group.
    /// </summary>
    void InitUIData()
    {
        InitDic();
        Set_MainEvent_Check(0);
        ShowMainEventInList();
    }
    /// <summary>
    /// Appends every active activity of one group to eventList; inactive ids are skipped.
    /// </summary>
    void SetActivityPage(int classify)
    {
        EventParam item = new EventParam();
        String_Info_Manager sim = String_Info_Manager.getInstance();
        JokerConfig.ActivityControl joker = JokerConfig.ActivityControl.GetInstance();

        var grpInfo = DataReaderClassEx<ActivityGroupInfo, ActivityGroupInfo_Reader>.getInstance().GetActivityGrpInfo()[classify];
        
        foreach (DWORD  id in grpInfo.contentGrp)
        {
            uint key = id.GetValue();
            var obj = joker.GetActivityObject((ushort)key);
            // Inactive activities are skipped here, so they never reach tempList or the UI.
            if (!obj.IsActive()) continue;

            PackEventParam( obj, ref item);
  
            // item is a struct, so Add stores a copy, and reusing the same item on the next pass
            // does not change entries already in the list.
            eventList.Add(item);
        }
    }

    /// <summary>
    /// Builds tempList from eventList in three passes, which fixes display priority: claimable rows
    /// first, then rows that are unclaimed and not claimable.
    /// </summary>
    void SortEventList()
    {
        for (int i = 0; i < eventList.Count; i++)
        {
            if (eventList[i].canTake == true)
            {
                if (eventList[i].hasTake == false)
                {
                    tempList.Add(eventList[i]);
                }
            }
        }
        // Second pass: rows not yet claimable and not yet claimed, in eventList order.
        for (int i = 0; i < eventList.Count; i++)
        {
            if (eventList[i].canTake == false)
            {
                if (eventList[i].hasTake == false)
                {
                    tempList.Add(eventList[i]);
                }
            }
        }
        // Third pass: the skip test covers every unclaimed row (already added) and claimed
        // recharge-once and recharge-total rows, so only claimed rows of the other types are added
        // here, and those two types vanish from view once claimed.
        for (int i = 0; i < eventList.Count; i++)
        {
            if (((eventList[i].canTake == true) && (eventList[i].hasTake == false)) ||
                ((eventList[i].canTake == false) && (eventList[i].hasTake == false)) ||
                ((eventList[i].ete == EventTypeEnum.ETE_RECHARGE_ONCE) && (eventList[i].hasTake == true)) ||
                ((eventList[i].ete == EventTypeEnum.ETE_RECHARGE_TOTAL) && (eventList[i].hasTake == true)))
            {
                continue;
            }

            tempList.Add(eventList[i]);
        }
    }



    void ClearList()
    {
        if (eventList != null)
        {
            eventList.Clear();
        }
        if (tempList != null)
        {
            tempList.Clear();
        }
    }
    void SendTakeDailyReward(EventPara par)
    {

    }

    /// <summary>
    /// Button handler: stores the row index and the requested id, then sends the join request;
    /// reward display waits for the reply.
    /// </summary>
    void JoinActivity(EventPara par)
    {
        ushort id = par.id;
        mTakeRewardIndex = par.index;
		// The second argument is always 0 from this window.
		Message.Message_Activity.JoinActivity(id, 0);
        reqActivityID = id;
    }

    /// <summary>
    /// Reply to JoinActivity: builds the reward list from the pending activity's configured
    /// rewards, shows it in a popup, then refreshes state.
    /// </summary>
    void OnJoinActivitySuccess(ushort activityId)
    {
        // The activityId argument is not read; the pending reqActivityID is used instead, and a
        // reply with nothing pending does nothing.
        if (reqActivityID == -1)
        {
            return;
        }

        var pObject = JokerConfig.ActivityControl.GetInstance().GetActivityObject((ushort)reqActivityID);
        ActivityType type = pObject.GetActivityType();
        if (rewardList != null)
        {
            rewardList.Clear();
        }
        UserInfoManager umgr = GameManager.UserInfoMgr;
        // Each recharge, castle and diamond type casts its parameter to its own class and converts
        // each configured reward into rewardList; AT_GETSTAMINA adds nothing, so its popup opens
        // empty.
        switch (type)
        {
            case ActivityType.AT_RECHARGE:
                var rech1 = pObject.GetParameter() as ActivityParameter.RechargeOnce;
                foreach (var rew in rech1.Item.reward)
                {
                    umgr.GainSyntheItem(rew, rewardList);
                }
                break;
            case ActivityType.AT_RECHARGETOTAL:
                var rech2 = pObject.GetParameter() as ActivityParameter.RechargeTotal;
                foreach (var rew in rech2.Item.reward)
                {
                    umgr.GainSyntheItem(rew, rewardList);
                }
                break;
            case ActivityType.AT_RECHARGERANGE:
                var rech3 = pObject.GetParameter() as ActivityParameter.RechargeRange;
                foreach (var rew in rech3.Item.reward)
                {
                    umgr.GainSyntheItem(rew, rewardList);
                }
                break;
            case ActivityType.AT_CASTLE:
                var rech4 = pObject.GetParameter() as ActivityParameter.CastleLvUp;
                foreach (var rew in rech4.Item.reward)
                {
                    umgr.GainSyntheItem(rew, rewardList);
                }
                break;
            case ActivityType.AT_DIAMONDCOST:
                var rech5 = pObject.GetParameter() as ActivityParameter.DiamondCost;
                foreach (var rew in rech5.Item.reward)
                {
                    umgr.GainSyntheItem(rew, rewardList);
                }
                break;
            case ActivityType.AT_GETSTAMINA:
                break;

        }
        // Popup slots are filled in rewardList order starting at 0, and the positions are adjusted
        // only after every slot is set.
        UI_ConfirmWnd_Data ui = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd, UIOpenOption.None,0,0, StringReader_Type_Enum.Hints);
        int cou = 0;
        foreach (UI_Struct_ComplexItem item in rewardList)
        {
            ui.SetTenItemWndInfo(cou, item);
            cou++;
        }
        ui.AdjustItemsPos();

        // Clearing the pending id makes a duplicate reply return early at the check above.
        reqActivityID = -1;
        //更新任务tips显示
        GameManager.UserInfoMgr.CheckEventEffect();
        // Marks the stored row finished right away; InitList below rebuilds only the data lists
        // and does not redraw rows.
        ChangeEvnList_Finish(mTakeRewardIndex, true);
        InitList();
    }

    /// <summary>
    /// Reply to a daily quest claim: walks the quest's award table down to its reward details,
    /// shows each one and grants it.
    /// </summary>
    void OnTakeDailyRewardAck(ushort questID)
    {
        QuestController controller = QuestController.GetInstance();
        UserInfoManager umgr = GameManager.UserInfoMgr;
        QuestInfo info = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance().getInfo(questID);
        if (rewardList != null) rewardList.Clear();
        // Lookup chain: the quest's awardTable picks a RewardCompoundInfo, whose id picks the
        // RewardDetailInfo that holds the reward entries.
        var complex = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance().getInfo((int)info.awardTable.GetValue());
        var detail = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo((int)complex.id.GetValue());
        UI_Struct_ComplexItem item = new UI_Struct_ComplexItem();
        UI_ConfirmWnd_Data ui = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd, UIOpenOption.None,0,0, StringReader_Type_Enum.Hints);
        int cou = 0;
        // Each entry is shown in popup slot cou and granted through TakeReward, so the popup order
        // matches the table order.
        foreach (RewardContentInfo subDetail in detail.rewardDetails)
        {
            item = RewardUtils.Parse(subDetail);
            ui.SetTenItemWndInfo(cou, item);
            umgr.TakeReward(subDetail);
            cou++;
        }
        ui.AdjustItemsPos();

        //更新任务tips显示
        GameManager.UserInfoMgr.CheckEventEffect();
        // Uses the row from the last JoinActivity, since this reply carries only a quest id.
        ChangeEvnList_Finish(mTakeRewardIndex, true);
        InitList();
    }
    

    /// <summary>
    /// Counts recharge-once activities whose configured count differs from the recorded recharge,
    /// e.g. count 100 with record 100 is not counted, record 30 is.
    /// </summary>
    int GetFinishedRechargeOnceCount()
    {
        int count = 0;
        JokerConfig.ActivityControl control = JokerConfig.ActivityControl.GetInstance();
        var list = control.GetActivity(ActivityType.AT_RECHARGE);
        foreach (JokerConfig.ActivityRechargeOnceObject item in list)
        {
            var param = item.GetParameter() as ActivityParameter.RechargeOnce;
            if (param.Item.count != (int)item.GetRechargeRecord()) count++;
        }
        return count;
    }
    /// <summary>
    /// Counts recharge-total activities whose configured count is still above the recorded
    /// recharge: count 100 with record 60 counts, record 100 does not.
    /// </summary>
    int GetFinishedRechargeTotalCount()
    {
        int count = 0;
        JokerConfig.ActivityControl control = JokerConfig.ActivityControl.GetInstance();
        var list = control.GetActivity(ActivityType.AT_RECHARGETOTAL);
        foreach (JokerConfig.ActivityRechargeTotalObject item in list)
        {
            var param = item.GetParameter() as ActivityParameter.RechargeTotal;
            if (param.Item.count > (int)item.GetRechargeRecord()) count++;
        }
        return count;
    }

    /// <summary>
    /// Day rollover runs the same full refresh as opening, without replaying the open sound.
    /// </summary>
    void OnNewDay()
    {
        InitUIData();
    }
    #endregion

    /// <summary>
    /// Fills every field of eventPar from one activity object, choosing the progress and completion
    /// rules by activity type; each case casts the object and its parameter to that type's class.
    /// </summary>
    void PackEventParam(JokerConfig.ActivityObject aObject, ref EventParam eventPar)
    {
        ActivityType type = aObject.GetActivityType();
        String_Info_Manager sim = String_Info_Manager.getInstance();

        switch (type)
        {
            // Range recharge: progress is binary (0 or 1 of 1) and is finished only while the
            // record lies within minCount..maxCount inclusive.
            case ActivityType.AT_RECHARGERANGE:
                {
                    var act = aObject as JokerConfig.ActivityRechargeRangeObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = act.GetParameter() as ActivityParameter.RechargeRange;
                    ActivityInfo info = act.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeMax = 1;
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.reward, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    // With minCount 100 and maxCount 500, a record of 300 is finished, while 600
                    // or 50 are not.
                    eventPar.isFinish = (param.Item.minCount <= (int)act.GetRechargeRecord()) && !(param.Item.maxCount < (int)act.GetRechargeRecord());
                    if (eventPar.isFinish)
                    {
                        eventPar.completeNow = 1;
                    }
                    else
                    {
                        eventPar.completeNow = 0;
                    }
                    // One join counts as claimed; canTake then needs finished and unclaimed.
                    eventPar.hasTake = act.GetJoinCount() >= 1;
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    eventPar.ete = EventTypeEnum.ETE_RECHARGE_RANGE;
                    eventPar.lastTime = info.lastTime.GetValue();
                    // Above this lastTime threshold the row shows interface text 93 instead of a
                    // formatted remaining time; ShowActivityInfoUI uses the same threshold for its
                    // title.
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
            // Single recharge: finished only when the record equals the configured count exactly,
            // and progress is shown as 0 or 1 of 1.
            case ActivityType.AT_RECHARGE:
                {
                    var d = aObject as JokerConfig.ActivityRechargeOnceObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = d.GetParameter() as ActivityParameter.RechargeOnce;
                    ActivityInfo info = d.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeMax = 1;
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.reward, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    eventPar.isFinish = (param.Item.count == (int)d.GetRechargeRecord());
                    if (eventPar.isFinish)
                    {
                        eventPar.completeNow = 1;
                    }
                    else
                    {
                        eventPar.completeNow = 0;
                    }
                    eventPar.hasTake = d.GetJoinCount() >= 1;
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    eventPar.ete = EventTypeEnum.ETE_RECHARGE_ONCE;
                    eventPar.lastTime = info.lastTime.GetValue();
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
            // Cumulative recharge: progress is record of count, e.g. 60 of 100 is unfinished and
            // 100 or more is finished.
            case ActivityType.AT_RECHARGETOTAL:
                {
                    var d = aObject as JokerConfig.ActivityRechargeTotalObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = d.GetParameter() as ActivityParameter.RechargeTotal;
                    ActivityInfo info = d.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeNow = (int)d.GetRechargeRecord();
                    eventPar.completeMax = param.Item.count;
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.reward, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    // Claimed state here comes from GetTimes rather than the join count.
                    eventPar.hasTake = d.GetTimes() >= 1;
                    eventPar.isFinish = (eventPar.completeNow >= eventPar.completeMax);
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    eventPar.ete = EventTypeEnum.ETE_RECHARGE_TOTAL;
                    eventPar.lastTime = info.lastTime.GetValue();
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
            // Diamond spend: progress is the spent amount against the configured count.
            case ActivityType.AT_DIAMONDCOST:
                {
                    var d = aObject as JokerConfig.ActivityDiamondCostObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = d.GetParameter() as ActivityParameter.DiamondCost;
                    ActivityInfo info = d.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeNow = (int)d.GetCostCount();
                    eventPar.completeMax = param.Item.count;
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.reward, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    eventPar.hasTake = d.GetJoinCount() >= 1;
                    eventPar.isFinish = (eventPar.completeNow >= eventPar.completeMax);
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    eventPar.ete = EventTypeEnum.ETE_DIAMOND_COST;
                    eventPar.lastTime = info.lastTime.GetValue();
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
            // Stamina grant: progress is fixed at 1 of 1, so the row is always finished and
            // claimable until joined once.
            case ActivityType.AT_GETSTAMINA:
                {
                    var d = aObject as JokerConfig.ActivityGetStaminaObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = d.GetParameter() as ActivityParameter.GetStamina;
                    ActivityInfo info = d.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeNow = 1;
                    eventPar.completeMax = 1;
                    // The displayed rewards come from the parameter's outputs, not a reward list.
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.outputs, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    eventPar.hasTake = d.GetJoinCoount() >= 1;
                    eventPar.isFinish = (eventPar.completeNow >= eventPar.completeMax);
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    eventPar.ete = EventTypeEnum.ETE_GETSTAMINA;
                    eventPar.lastTime = info.lastTime.GetValue();
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
            // Castle level: progress is the player's castle level against the required level.
            case ActivityType.AT_CASTLE:
                {
                    var d = aObject as JokerConfig.ActivityCastleObject;
                    List<UI_Struct_ComplexItem> uiRewardList = new List<UI_Struct_ComplexItem>();
                    if (uiRewardList != null) uiRewardList.Clear();
                    var param = d.GetParameter() as ActivityParameter.CastleLvUp;
                    ActivityInfo info = d.GetActivityInfo();
                    eventPar.id = info.id.GetValue();
                    eventPar.iconID = (int)info.ImgpathID.GetValue();
                    eventPar.name = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.nameID.GetValue());
                    eventPar.desc = sim.getContent(StringReader_Type_Enum.Mall_Text, (int)info.desc.GetValue());
                    eventPar.progerss = null;
                    eventPar.completeNow = GameManager.UserInfoMgr.CastleLv;
                    eventPar.completeMax = param.Item.castleLevel;
                    SynthesizationUtility.SyntheItemListToComplexItemList(param.Item.reward, uiRewardList);
                    eventPar.reward = uiRewardList.ToArray();
                    eventPar.isNew = false;
                    eventPar.hasTake = d.GetJoinCoount() >= 1;
                    eventPar.isFinish = (eventPar.completeNow >= eventPar.completeMax);
                    eventPar.canTake = eventPar.isFinish && !eventPar.hasTake;
                    // Tagged as ETE_GETSTAMINA, so SortEventList keeps it after it is claimed,
                    // just like stamina rows.
                    eventPar.ete = EventTypeEnum.ETE_GETSTAMINA;
                    eventPar.lastTime = info.lastTime.GetValue();
                    if (info.lastTime.GetValue() > 8630000000L)
                    {
                        eventPar.time = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo(93).content.GetValue();
                    }
                    else
                    {
                        eventPar.time = BuildingInfoSpot.GetTimeString(info.lastTime.GetValue());
                    }
                }
                break;
        }

        #endregion

    }
    /// <summary>
    /// Reward icon handler: opens a resource, hero or item info panel depending on the reward's
    /// content type.
    /// </summary>
    void ShowRewardItemInfo(UI_Struct_ComplexItem item)
    {
        RewardContentType type = item.m_Type;
        UI_Iteminfo_Data.ItemInfoParam para = new UI_Iteminfo_Data.ItemInfoParam();

        // Diamond, crystal and gold share the resource panel, keyed only by reward type; every
        // other non-hero type opens the item panel with the reward's id.
        switch (type)
        {
            case RewardContentType.RCT_DIAMOND:
            case RewardContentType.RCT_CRYSTAL:
            case RewardContentType.RCT_GOLD:
                UI_Iteminfo_Data.ResItemDetail Rdetail = new UI_Iteminfo_Data.ResItemDetail();
                Rdetail.rewardType = type;
                para.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_RES;
                para.detail = Rdetail;
                break;
            // A hero reward's m_ID is a RewardCompoundInfo id; its detail entry gives the hero id,
            // and the panel shows that hero as not owned.
            case RewardContentType.RCT_HERO:
                UI_Heroinfo_Data.HeroInfoParam Hpara = new UI_Heroinfo_Data.HeroInfoParam();
                HeroAllInfo info1 = new HeroAllInfo();
                var complex = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance().getInfo(item.m_ID);
                var detail = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance().getInfo((int)complex.id.GetValue());
                ushort id = detail.id.GetValue();
                UserInfoManager umgr = GameManager.UserInfoMgr;
                umgr.CreateHeroInfo(ref info1, id);
                Hpara.allInfo = info1;
                Hpara.isOwnerHero = false;
                HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_HeroInfo, Hpara, UIOpenOption.None);
                // Returns early so the item panel push at the end is skipped for heroes.
                return;
            default:
                UI_Iteminfo_Data.ItemDetail detailInfo = new UI_Iteminfo_Data.ItemDetail();
                detailInfo.itemID = (uint)item.m_ID;
                para.type = UI_Iteminfo_Data.ItemInfoTypeEnum.IITE_ITEM;
                para.detail = detailInfo;
                break;
        }
        // Reached for resources and plain items, with para filled by the matching case.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_ItemInfo, para, UIOpenOption.None);

    }
}
