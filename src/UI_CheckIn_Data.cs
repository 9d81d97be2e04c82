/*
 * Runs a daily check-in window. When shown, it finds the active login activity and rebuilds the
 * reward grid only if that activity differs from the one last shown. It then ticks the claimed
 * days, highlights today's entry and enables Claim when a claim is due, and scrolls the grid to
 * that day. Grid entries come from existing children of the grid first and from the prefab after
 * that, and are kept in mEntryList in day order. Claiming sends a join request and disables the
 * button; OnJoinActivitySuccess grants the day's rewards and shows them one at a time, and hiding
 * the window stops any running coroutine.
 */
using System.Collections;
using System.Collections.Generic;

using inch.dramevo;

using JokerConfig;


/*
*********************************************************************
    Warning!!!
        under Unity detecting constraints, KEEP MEMBER DELCARATION H
        TO TOP!
        
*********************************************************************
*/ 

public class UI_CheckIn_Data : UI_Base_Data 
{
    public UnityEngine.Camera Cam;
    public UICamera Camera_List;
    public UIButtonMessage_Plus Button_Close;
    /// <summary> 說明 </summary>
    public UIButtonMessage_Plus Button_Help;
    public UIButtonMessage_Plus Button_Claim;
    /// <summary>
    /// Cached in Awake from Button_Claim so SetButtonEnable_Claim can switch input and look
    /// together.
    /// </summary>
    private UIButton mClaimBtn;
    private UnityEngine.Collider mClaimBtnCollider;
    private UISprite mClaimBtnBackground;

    public UILabel Title;
    public UILabel RefreshTip;
    public UIGrid EntryList;
    public UnityEngine.GameObject EntryPrefab;
    public UnityEngine.Transform ScrollStretch;
    /// <summary>
    /// Entry at index i is day i + 1; SetEntryChecked and SetEntryHighlight index it directly, so
    /// it must be filled by SetCheckInTable before either is called.
    /// </summary>
    private List<UI_CheckIn_Entry> mEntryList;
    public UIDraggableCamera_plus ScrollCam;

    /// <summary>
    /// Activity the grid was last built for; ShowImp compares it by reference to decide whether to
    /// rebuild.
    /// </summary>
    private ActivityLoginObject mCurrentActivity;

    public UI_CheckIn_Data()
    {

    }

    private void Awake()
    {
        // fetch default string
        UI_Manager instance = UI_Manager.getInstance();

	Title.text = instance.Get_String(StringReader_Type_Enum.UserInterface, 4701);
        mClaimBtn = Button_Claim.GetComponent<UIButton>();
        mClaimBtnCollider = Button_Claim.collider;
        mClaimBtnBackground = Button_Claim.GetComponentInChildren<UISprite>();

	UI_Manager.SetButtonFunction(Button_Help, this.gameObject, "ShowHelp", 0);
	// Puts the help button at the title's right edge and a quarter of its height above its
	// position, e.g. a 200x40 title at (0,100) gives (100,110).
	Button_Help.transform.localPosition = new UnityEngine.Vector3(Title.transform.localPosition.x + (Title.width/2),
								      Title.transform.localPosition.y + (Title.height/4),
								      Title.transform.localPosition.z);
    }

    private void ShowHelp()
    {
	UnityEngine.GameObject Help_Object = UI_Manager.getInstance().Create_Help();
        UI_Help_Manager.Display(Help_Object);
        UI_Help_Manager.LoadHelp(Help_Object, UI_Type_Help.CheckIn);
    }

    /// <summary>
    /// 設置攝影機深度
    /// </summary>
    /// <param name="Depth"></param>
    public void SetCameraDepth( int Depth )
    {
        Cam.depth = Depth;
    }

    #region Entries
    /// <summary>
    /// 批次更新簽到表格子
    /// </summary>
    /// <param name="table"></param>
    public void SetCheckInTable(List<ActivityParameter.LoginRewardItem> table)
    {
	// A null table leaves the current entries and mEntryList as they were.
	if (table == null)
	{
	    return;
	}

	if (mEntryList == null)
	{
	    mEntryList = new List<UI_CheckIn_Entry>();
	}
	else
	{
	    mEntryList.Clear();
	}

	int dayCnt = 0;
	int entryCnt = table.Count;

	UnityEngine.Transform entryPrefabTransform = EntryPrefab.transform;
	UnityEngine.Transform parentTransform = EntryList.transform;

	// childIndx lives outside the loop so the hiding pass below resumes where reuse stopped.
	int childCnt = parentTransform.childCount;
	int childIndx;
	// Reuses children in order, skipping the prefab if it sits under the grid, until children or
	// table days run out.
	for (childIndx = 0; childIndx < childCnt && dayCnt < entryCnt; childIndx++)
	{
	    UnityEngine.Transform childTransform = parentTransform.GetChild(childIndx);
	    if (childTransform == entryPrefabTransform)
	    {
		continue;
	    }

	    SetDay(childTransform.gameObject, dayCnt, table[dayCnt].reward);
	    dayCnt++;
	}

	// Runs only when the table has more days than reusable children; new entries are named
	// "day_N".
	for (; dayCnt < entryCnt; dayCnt++)
	{
	    SetDay(UI_Manager.CreateObject(EntryPrefab, "day_" + dayCnt, parentTransform),
		   dayCnt, table[dayCnt].reward);
	}

	// Leftover children are deactivated, not destroyed, so a later longer table can reuse them;
	// e.g. 10 children and 7 days hides the last 3 visited.
	for (; childIndx < childCnt; childIndx++)
	{
	    parentTransform.GetChild(childIndx).gameObject.SetActive(false);
	}

	// Re-lays out the grid after entries were activated, added or hidden.
	EntryList.Reposition();
    }

    /// <summary>
    /// 更改表格標記
    /// </summary>
    /// <param name="dayIndex"></param>
    /// <param name="flag"></param>
    public void SetEntryChecked(int dayIndex, bool flag)
    {
	// No range check: dayIndex must be below the day count of the last table.
	mEntryList[dayIndex].SetChecked(flag);
    }

    public void SetEntryHighlight(int dayIndex, bool flag)
    {
	mEntryList[dayIndex].SetHighlight(flag);
    }

    /// <summary>
    /// 設置單個領取表
    /// </summary>
    private void SetDay(UnityEngine.GameObject entryObj, int dayIndex, List<SyntheItem> rewards)
    {
	entryObj.SetActive(true);
	UI_CheckIn_Entry entry = entryObj.GetComponent<UI_CheckIn_Entry>();
	// Day label is 1-based, so index 0 shows "1".
	entry.SetRewards((dayIndex + 1).ToString(), rewards, null);
	
	mEntryList.Add(entry);
    }

    #endregion

    #region NGUI open and close

    private void SetButton_Close(UnityEngine.GameObject fun_target, string fun_name, object fun_par) { UI_Manager.SetButtonFunction(Button_Close, fun_target, fun_name, fun_par); }
    private void SetButton_Help(UnityEngine.GameObject fun_target, string fun_name, object fun_par) { UI_Manager.SetButtonFunction(Button_Help, fun_target, fun_name, fun_par); }
    private void SetButton_Claim(UnityEngine.GameObject fun_target, string fun_name, object fun_par) { UI_Manager.SetButtonFunction(Button_Claim, fun_target, fun_name, fun_par); }
    private void SetButtonEnable_Claim(bool flag)
    {
	mClaimBtn.enabled = flag;
	mClaimBtnCollider.enabled = flag;
	// Both the UIButton and its collider are switched, with the sprite colour showing the state.
	UI_Manager.SetSpriteColorState(mClaimBtnBackground, flag ? UI_Type_SpriteColorState.Default : UI_Type_SpriteColorState.Disabled);
    }

    #endregion

    #region Popup Rewards

    private void ShowRewardBanner(List<UI_Struct_ComplexItem> list)
    {
	// Each reward goes into the ten-item window slot matching its position in the list.
	var confirm = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.GetTenItemWnd, UIOpenOption.None, 0, 0, StringReader_Type_Enum.Hints);
	int index = 0;
	foreach (var reward in list)
	{
	    confirm.SetTenItemWndInfo(index, reward);
	    index++;
	}
    }
    #endregion

    #region Scroll Camera

    private void ScrollToDay(int dayIndex)
    {
	// Visible height in grid units: orthographic size times screen height, divided by the stretch
	// scale.
	float height = ScrollCam.GetComponent<UnityEngine.Camera>().orthographicSize * UnityEngine.Screen.height / ScrollStretch.localScale.y;
	// Shifts the grid so the first cell sits at the top, e.g. height 800 and cell 100 give y 350.
	EntryList.transform.localPosition = new UnityEngine.Vector3(0.0f, (height - EntryList.cellHeight) * 0.5f, 0.0f);
	// Moves the camera down one cell per day so dayIndex lands at the top; -1 moves it up one
	// cell.
	ScrollCam.transform.localPosition = new UnityEngine.Vector3(0.0f, -EntryList.cellHeight * dayIndex, 0.0f);
    }

    #endregion

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    // public for tester

    public UnityEngine.Camera GetCheckInCam()
    {
	return Cam;
    }

    public UnityEngine.GameObject GetCheckInClaimButton_Obj()
    {
	return mClaimBtn.gameObject;
    }

    #region Implement UI mananger

    public override void Initialize()
    {
        //=======panel的button與函式對應=======

        SetButton_Close(this.gameObject, "CloseSelf", 0);
        SetButton_Claim(this.gameObject, "OnClaimButtonClick", 0);
    }

    protected override void ShowImp()
    {
        Open();
	
	// in-interval change
	SetButtonEnable_Claim(false);

	// check activity validation
	ActivityLoginObject newActivity = ActivityControl.GetInstance().GetActiveAcitivity(inch.dramevo.ActivityType.AT_LOGIN) as ActivityLoginObject;

	// Also true when switching from an activity to none, so the next activity forces a rebuild.
	bool isNewActivity = mCurrentActivity != newActivity;
	mCurrentActivity = newActivity;

	if (mCurrentActivity == null)
	{
	    EntryList.gameObject.SetActive(false);
	    // warning: no activity now
	}
	else
	{
	    StartCoroutine(OpenCoroutine(isNewActivity));
	}

	// Clears touch tips only while the quest guide has queued actions.
	if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
	{
	    UITouchTipsManager.getInstance().Clear_All_Tips();
	}
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_CHECKIN_BUTTON, true);
    }

    IEnumerator OpenCoroutine(bool isNewActivity)
    {
	// Waits one frame before filling and positioning the grid.
	yield return null;

	EntryList.gameObject.SetActive(true);
	if (isNewActivity)
	{
	    var param = mCurrentActivity.GetParameter() as ActivityParameter.LoginReward;

	    // there's new login reward activity, refresh the login reward table
	    EntryList.gameObject.SetActive(true);
	    SetCheckInTable(param.Items);
	}

	// ClaimProgress is the number of days claimed; entries 0 to receivedCnt - 1 are ticked.
	int receivedCnt = mCurrentActivity.ClaimProgress;

	// light up recieved items
	for (int i = 0; i < receivedCnt; i++)
	{
	    SetEntryChecked(i, true);
	}

	int dayOnTop;
	// this is the button that should be clicked
	if (mCurrentActivity.DaysLeft > 0 && mCurrentActivity.IsNewDay)
	{
	    // Entry receivedCnt must exist in the table.
	    SetEntryHighlight(receivedCnt, true);
	    SetButtonEnable_Claim(true);

	    dayOnTop = receivedCnt;
	}
	else
	{
	    SetButtonEnable_Claim(false);
	    // With no claim due, the last claimed day goes on top; with nothing claimed this is -1.
	    dayOnTop = receivedCnt - 1;
	}

	ScrollToDay(dayOnTop);
    }

    protected override void HideImp()
    {
	// Stops OpenCoroutine and the reward-bar sequence so neither keeps running on the hidden
	// window.
	StopAllCoroutines();
	Close();
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_CHECKIN_BUTTON, false);
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_TAKE_CHECKIN_REWARD, false);
    }

    void OnClaimButtonClick()
    {
        // request
        Message.Message_Activity.JoinActivity(mCurrentActivity.GetActivityInfo().id.GetValue(), 0);
	// Disabled right after the request so the claim is not sent twice from this button.
	SetButtonEnable_Claim(false);

	if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
	{
	    UITouchTipsManager.getInstance().Clear_All_Tips();
	}
	JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_TAKE_CHECKIN_REWARD, true);
    }
    #endregion

    #region Receive Reward
    IEnumerator OnJoinActivitySuccess(System.UInt16 activityId)
    {
	HomelandUIMnger.BroadCast("OnCheckInSuccess");

        ActivityInfo ai = DataReaderClassEx<ActivityInfo, ActivityInfo_Reader>.getInstance().getInfo(activityId);
        // Only login activities are handled here; others only get the broadcast.
        if ( ai.activityType.GetValue() == (int)inch.dramevo.ActivityType.AT_LOGIN )
        {
	    // Treats ClaimProgress - 1 as the day just claimed.
	    int dayIndex = mCurrentActivity.ClaimProgress - 1;

	    // SHALL fetch the right entry
	    SetEntryChecked(dayIndex, true);

	    var param = mCurrentActivity.GetParameter() as ActivityParameter.LoginReward;
	    if (param != null)
	    {
		// The same dayIndex selects the rewards, so it must be within param.Items.
		List<SyntheItem> slist = param.Items[dayIndex].reward;
		List<UI_Struct_ComplexItem> list = new List<UI_Struct_ComplexItem>();
		SynthesizationUtility.SyntheItemListToComplexItemList(slist, list);

		// give it
		RewardUtils.GainRes(list);

		// use right black bar
		foreach (UI_Struct_ComplexItem item in list)
		{
		    HomelandUIMnger.ShowRewardBlackBar(ERewardBlackBarType.ClaimReward, item);
		    // One bar per item, 0.4 s apart; three items take about 0.8 s from first to last bar.
		    yield return new UnityEngine.WaitForSeconds(0.4f);
		}
	    }
        }
    }
    #endregion
}
