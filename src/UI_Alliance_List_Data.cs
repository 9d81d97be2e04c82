/*
 * Drives the alliance list panel. It keeps the paging and navigation logic here and sends every
 * visual change to the UI_Alliance_List_Update held in Update. ShowImp shows a placeholder state
 * and requests the list. When OnAllianceListDataReady runs, it splits the shared
 * AllianceWaitFinList container into pages of PAGE_SIZE and fills one page through SetUpPageInfo.
 * Buttons and rows call back into this GameObject by method names passed as strings (ChangePage,
 * ShowChooseListItemFun, ShowAllianceMainUI, ShowSearchUI), so those strings must follow any
 * rename. Initialize loads the building level that ShowAllianceMainUI checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Alliance_List_Data : UI_Base_Data
{
    /// <summary>
    /// Rows per page; with 100, the second page (index 1) covers entries 100 to 199.
    /// </summary>
    private const int PAGE_SIZE = 100;
    public UI_Alliance_List_Update Update;
	public Camera Cam;
    /// <summary>
    /// Required alliance building level read in Initialize; it stays 0 when no cost info with id 1
    /// is found, and then the level check in ShowAllianceMainUI lets any non-negative level
    /// through.
    /// </summary>
    private int mBuildingLvReq;
    /// <summary>
    /// Page count for the current data set, set in OnAllianceListDataReady; 0 for an empty list.
    /// </summary>
    private int mPageCount;
    /// <summary>
    /// Zero-based page on screen, kept current by SetUpPageInfo.
    /// </summary>
    private int mNowPageIndex;

	public void SetCameraDepth(int Depth)
	{
		Cam.depth = Depth;
	}
	public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButton_Close(fun_target,fun_name,fun_par);
	}
	public void SetButton_Search(GameObject fun_target,string fun_name,int fun_par)
	{
		Update.SetButton_Search(fun_target,fun_name,fun_par);
	}
	
	public void SetButton_ToAlliance(GameObject fun_target,string fun_name,int fun_par)
	{
		Update.SetButton_ToAlliance(fun_target,fun_name,fun_par); 
	}
	
	public void SetButtonText_ToAlliance(string text)
	{
		// Writes the label directly instead of going through a method on Update.
		Update.Button_ToAlliance_Text.text=text;
	}
	
	public void SetButtonPage_Back_Visable(bool Visable)
	{
		Update.SetButtonPage_Back_Visable(Visable);
	}
	
	public void SetButtonPage_Next_Visable(bool Visable)
	{
		Update.SetButtonPage_Next_Visable(Visable);
	}
	
	public void SetButtonPage_Back(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButtonPage_Back(fun_target,fun_name,fun_par);
	}
	
	public void SetButtonPage_Next(GameObject fun_target, string fun_name, int fun_par)
	{
		Update.SetButtonPage_Next(fun_target,fun_name,fun_par);
	}
	
	public void Set_Page_Label(int Now, int Max)
	{
		Update.Set_Page_Label(Now, Max);
	}
	
	public void Set_AllianceListLength(int number)
	{
		Update.Set_AllianceListLength(number);
	}

	
	public void Set_Alliance_ListItemData(int index, int Rank, bool IsSelf, string Name, int IconID, int PlayerPoint, int NowMember, int MaxMember, string Info, GameObject fun_target, string fun_name, object fun_par)
	{
		Update.Set_Alliance_ListItemData(index, Rank, IsSelf, Name, IconID, PlayerPoint, NowMember, MaxMember, Info, fun_target, fun_name, fun_par);
	}
	
	public void ShowAllianceList()
	{
		Update.ShowAllianceList();
	}
	
	/// <summary>
	/// Display and Open do the same thing: play the open sound and activate the panel.
	/// </summary>
	public void Display()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
		gameObject.SetActive(true);
	}
	
	public void Disappear()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		gameObject.SetActive(false);
	}
	
	public void Open()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Unlike Disappear, which only deactivates, this destroys the panel's GameObject, so it has to
	/// be created again before it can be shown.
	/// </summary>
	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		GameObject.Destroy(gameObject);
	}

    public override void Initialize()
    {
        // The close button calls CloseSelf on this object with parameter 0.
        SetButton_Close(this.gameObject, "CloseSelf", 0);
        inch.dramevo.ConfraternityCreateCostInfo info = DataReaderClassEx<inch.dramevo.ConfraternityCreateCostInfo, ConfraternityCreateCostInfo_Reader>.getInstance().getInfo(1);  
        if(info != null)
        {
            mBuildingLvReq = info.buildLevelReq.GetValue();
        }
    }
    protected override void ShowImp()
    {
        // The list request is sent only after the placeholder state is in place; the rows are
        // filled later by OnAllianceListDataReady.
        Display();
        InitAllianceList();
        Message.Message_Confraternity.ListConfraternity();
        // Queued quest guide actions are cleared only when the queue reports any.
        if (FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0)
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        }
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, true);
    }
    protected override void HideImp()
    {
        // HideImp destroys the panel through Close and then sends the hide event.
        Close();
        JokerEventSender.SendShowUI(JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, false);
    }

    #region  callback
    private void OnAllianceListDataReady()
    {
        // Reads the full list from the shared container each time; paging works on this list and
        // stores no copy.
        List<inch.dramevo.ConfraternityBrief> allInfo = AllianceWaitFinList.AllianceListContainer.GetInfos();
        // Example: 150 entries give 2 pages; an empty list gives 0.
        mPageCount = (allInfo.Count + PAGE_SIZE - 1) / PAGE_SIZE;
        // Each new data set starts again on the first page.
        mNowPageIndex = 0;
        SetUpPageInfo(allInfo, mNowPageIndex);
    }
    private void NoAllianceData()
    {

    }
    #endregion
    #region private function
    private void InitAllianceList()
    {
        //在這邊先做設定用為沒拉到資料前還是會顯示UI
        Set_Page_Label(1, 1);
        SetButtonPage_Back_Visable(false);
        SetButtonPage_Next_Visable(false);
        Set_AllianceListLength(0);
        bool isInAlliance = GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity;
        // Picks the button text by membership; members get the same text id that OnJoinSuccess
        // sets.
        int tid = isInAlliance ? 639 : 631;
        SetButtonText_ToAlliance(DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo(tid).content.GetValue());
        SetButton_ToAlliance(gameObject, "ShowAllianceMainUI", 0);
        SetButton_Search(gameObject, "ShowSearchUI", 0);
    }
    /// <summary>
    /// Example with 150 entries and pageIndex 1: start 100 and end 200, clipped to 150; hasNext is
    /// 1 &lt; 1, which is false; hasBack is true and wires Back to ChangePage(0); 50 rows are
    /// filled.
    /// </summary>
    private void SetUpPageInfo(List<inch.dramevo.ConfraternityBrief> allInfo, int pageIndex)
    {
        int startInex = pageIndex * PAGE_SIZE;
        int endIndex = startInex + PAGE_SIZE;
        // For an empty list mPageCount is 0, so 0 < -1 is false and no Next button shows.
        bool hasNextPage = pageIndex < mPageCount - 1;
        bool hasBackPage = pageIndex != 0;
        mNowPageIndex = pageIndex;
        if (endIndex > allInfo.Count)
        {
            endIndex = allInfo.Count;
        }
        SetButtonPage_Next_Visable(hasNextPage);
        if (hasNextPage)
        {
            // The button parameter is the target page index that ChangePage receives.
            SetButtonPage_Next(gameObject, "ChangePage", pageIndex + 1);
        }
        SetButtonPage_Back_Visable(hasBackPage);
        if (hasBackPage)
        {
            SetButtonPage_Back(gameObject, "ChangePage", pageIndex - 1);
        }

        // Must come before the loop, because Update drops row data whose index is not below this
        // length.
        Set_AllianceListLength(endIndex - startInex);
        UserInfoManager mgr = GameManager.UserInfoMgr;
        UserInfoManager.UserAllianceInfo info = mgr.GetUserAllianceInfo();
        for (int index = startInex; index < endIndex; ++index)
        {
            inch.dramevo.ConfraternityBrief item = allInfo[index];
            bool isSelf = false;
            // A row can be marked as the player's own only when the player is in an alliance; its
            // id is then compared with the player's alliance id.
            if (info.hasConfraternity)
            {
                isSelf = item.id.GetValue() == info.briefInfo.id.GetValue();
            }
            
            string name = item.name.GetValue();
            int icon = (int)item.icon.GetValue();
            int point =(int)item.score.GetValue();
            int currentMember = item.currentMemeber.GetValue();
            int maxMember = item.maxMember.GetValue();
            string desc = item.desc.GetValue();
            // Row index is page-local while rank is global: entry 120 becomes row 20 with rank
            // 121. The brief itself is the click parameter for ShowChooseListItemFun.
            Set_Alliance_ListItemData(index - startInex, index + 1, isSelf, name, icon, point, currentMember, maxMember, desc, gameObject, "ShowChooseListItemFun", item);
        }
        // ShowAllianceList resets the scroll position and binds the first rows.
        ShowAllianceList();
        SetButton_Search(gameObject, "ShowSearchUI", 0);
    }
    private void ChangePage(int pageIndex)
    {
        // Reads the container again, so the page shows its current contents.
        SetUpPageInfo(AllianceWaitFinList.AllianceListContainer.GetInfos(), pageIndex);
    }
    private void ShowAllianceMainUI()
    {
		bool isInAlliance = GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity;
        // Members go to the main alliance UI, opened with PopParent.
        if(isInAlliance)
        {
			HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Main, (object)0, UIOpenOption.PopParent);
        }
        else
        {
            int lv = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel(BuildingDetailType_Enum.BuildingDType_Alliance);
            // Example: level 2 against a requirement of 3 shows the error text with 3 formatted in
            // for 2 seconds; otherwise the create UI opens.
            if (lv < mBuildingLvReq)
            {
                string msg = string.Format(DataReaderClassEx<inch.dramevo.TextInfo, String_Hits_Reader>.getInstance().getInfo(572).content.GetValue(), mBuildingLvReq);
                GameManager._GMgr.ShowScreenErrorMessage(msg, 2f);
            }
            else
			    HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Create, UIOpenOption.None);
        }
    }
    private void ShowChooseListItemFun(inch.dramevo.ConfraternityBrief info)
    {
        // The chosen alliance brief is passed as the argument to the search UI.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Search, (object)info, UIOpenOption.None);
    }
    private void ShowSearchUI()
    {
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Search, UIOpenOption.None);
    }
    private void OnJoinSuccess()
    {
        // Only the text changes; the button stays wired to ShowAllianceMainUI, which checks
        // membership again.
        SetButtonText_ToAlliance(DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo(639).content.GetValue());
    }
    private void OnCreateAllianceSuccess()
    {
        // The main UI opens only if the membership flag is already set.
        if (GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity)
		    HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Main, UIOpenOption.PopParent);
    }
    private void OnConfraternityDisband()
    {
        // Disband and eject both return to the base homeland UI.
        HomelandUIMnger.ShowHomelandBaseUI();
    }
    private void OnEjectConfraternity()
    {
        HomelandUIMnger.ShowHomelandBaseUI();
    }
    #endregion
}
