/*
 * Drives the alliance search window by forwarding each display and button-wiring call to a
 * UI_Alliance_Search_Update view, and it holds the alliance brief being shown. When the window is
 * shown, it either displays a brief handed in through Parameter or starts in the empty search
 * state. The search button checks the typed name and sends a query by name, and the reply handler
 * fills the result page and points the join button at that brief. Joining sends a request with the
 * brief's id, and a join success closes the window. Display and Open only activate the object,
 * Disappear deactivates it, and Close destroys it.
 */
using UnityEngine;
using inch.dramevo;

public class UI_Alliance_Search_Data : UI_Base_Data
{
    public UI_Alliance_Search_Update Update;
    public Camera Cam;

    /// <summary>
    /// Brief currently shown on the result page, set either through Parameter or by a non-null
    /// query reply.
    /// </summary>
    ConfraternityBrief mPickedInfo = null;
    /// <summary>
    /// The as cast turns any value that is not a ConfraternityBrief into null, which makes ShowImp
    /// start in the empty search state.
    /// </summary>
    public override object Parameter { set { mPickedInfo = value as ConfraternityBrief; } }


    public void SetCameraDepth(int Depth)
    {
        // A Unity camera with a higher depth renders after cameras with a lower depth, so it draws
        // on top of them.
        Cam.depth = Depth;
    }

    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Close(fun_target, fun_name, fun_par);
    }

    public void SetButton_Search(GameObject fun_target, string fun_name, int fun_par)
    {
        Update.SetButton_Search(fun_target, fun_name, fun_par);
    }

    public void SetButton_Join_Visable(bool Visable)
    {
        Update.SetButton_Join_Visable(Visable);
    }

    public void SetButton_Join(GameObject fun_target, string fun_name, object fun_par)
    {
        Update.SetButton_Join(fun_target, fun_name, fun_par);
    }

    public void SetPage_State(bool Seached)
    {
        Update.SetPage_State(Seached);
    }

    public void SetAllianceIcon(int IconID)
    {
        Update.SetAllianceIcon(IconID);
    }

    public void SetAllianceBroadCast(string BroadCast)
    {
        Update.SetAllianceBroadCast(BroadCast);
    }

    public void SetAllianceMemberCount(int Count, int MaxCount)
    {
        Update.SetAllianceMemberCount(Count, MaxCount);
    }

    public void SetAlliancePoint(int Point)
    {
        Update.SetAlliancePoint(Point);
    }

    public void SetAllianceType(UI_Type_AllianceType type)
    {
        Update.SetAllianceType(type);
    }

    public void Set_Alliance_Name(string Name)
    {
        Update.Set_Alliance_Name(Name);
    }

    public string Get_Input_Name()
    {
        return Update.Get_Input_Name();
    }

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

	public void Close()
	{
		UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
		// Unlike Disappear, this destroys the window object, so the same object cannot be shown
		// again.
		GameObject.Destroy(this.gameObject);
	}

    public override void Initialize()
    {
        // The close button sends the message named CloseSelf to this object with parameter 0.
        SetButton_Close(this.gameObject, "CloseSelf", 0);
    }

    protected override void ShowImp()
    {
        Open();

        // 如果是通过点击行会行进入的，则直接显示该行会信息
        // 否则初始化行会查找界面
        if (mPickedInfo != null)
        {
            SetUpSearchUI(true);
        }
        else
            InitSearch();
    }

    protected override void HideImp()
    {
        Close();
    }

    void InitSearch()
    {
        // The method is named by a string, so it must stay spelled exactly as SearchFun.
        SetButton_Search(this.gameObject, "SearchFun", 0);
        // False shows the empty search page and keeps the name input clickable.
        SetPage_State(false);
        // 初始化时 加入按钮不显示
        SetButton_Join_Visable(false);
    }

    void OnQueryConfraternityAck(ConfraternityBrief info)
    {
        if (info != null)
            mPickedInfo = info;
        // A null reply leaves the previous brief in place instead of clearing it.
        SetUpSearchUI();
    }

    void SetUpSearchUI(bool isSearchByClickAlliance = false)
    {
        bool hasConfraternity = GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity;
        // Switches to the result page, which also disables clicks on the name input.
        SetPage_State(true);

        string name = mPickedInfo.name.GetValue();
        uint icon = mPickedInfo.icon.GetValue();
        uint curMember = mPickedInfo.currentMemeber.GetValue();
        uint maxMember = mPickedInfo.maxMember.GetValue();
        string desc = mPickedInfo.desc.GetValue();
        uint confraternityId = mPickedInfo.id.GetValue();
        byte autoJoin = mPickedInfo.autoJoin.GetValue();

        SetAllianceIcon((int)icon);
        Set_Alliance_Name(name);
        // The join button only shows for a player who is not yet in any alliance.
        SetButton_Join_Visable(!hasConfraternity);
        // The brief itself is the button parameter, so JoinFun receives the same object that is
        // displayed.
        SetButton_Join(this.gameObject, "JoinFun", mPickedInfo);
        // The autoJoin byte is cast straight to the enum, so its values must match
        // UI_Type_AllianceType.
        SetAllianceType((UI_Type_AllianceType)autoJoin);
        // Points are not part of the brief and are always shown as 0.
        SetAlliancePoint(0);
        SetAllianceMemberCount((int)curMember, (int)maxMember);
        SetAllianceBroadCast(desc);
    }

    /// <summary>
    /// Fills the page the same way as SetUpSearchUI but from the given brief, without storing it in
    /// mPickedInfo; the join button still carries this brief.
    /// </summary>
    void OnSetSearchUI(ConfraternityBrief info)
    {
        bool hasConfraternity = GameManager.UserInfoMgr.GetUserAllianceInfo().hasConfraternity;
        SetPage_State(true);

        string name = info.name.GetValue();
        uint icon = info.icon.GetValue();
        uint curMember = info.currentMemeber.GetValue();
        uint maxMember = info.maxMember.GetValue();
        string desc = info.desc.GetValue();
        uint confraternityId = info.id.GetValue();
        byte autoJoin = info.autoJoin.GetValue();

        SetAllianceIcon((int)icon);
        Set_Alliance_Name(name);
        SetButton_Join_Visable(!hasConfraternity);
        SetButton_Join(this.gameObject, "JoinFun", info);
        SetAllianceType((UI_Type_AllianceType)autoJoin);
        SetAlliancePoint(0);
        SetAllianceMemberCount((int)curMember, (int)maxMember);
        SetAllianceBroadCast(desc);
    }

	#region button function begin
	void SearchFun()
	{
        string allianceName = Get_Input_Name();
        int errorCode = 0;
        // An empty name gives text id 563 and a name over 16 UTF-8 bytes gives 573. Bytes are
        // counted, not characters: 16 ASCII letters pass, while 6 three-byte CJK characters (18
        // bytes) fail.
        if (string.IsNullOrEmpty(allianceName))
            errorCode = 563;
        else if (System.Text.Encoding.UTF8.GetByteCount(allianceName) > 16)
            errorCode = 573;
        // An invalid name stops here with an on-screen error. A valid name is sent as a query, and
        // the page is only filled later by the reply handler.
        if (errorCode != 0)
        {
            // The error code is used as the id of a text entry, and that entry's content becomes
            // the tip.
            string tip = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(errorCode).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(tip, 2);
            return;
        }
        else
            Message.Message_Confraternity.QueryConfraternityByName(allianceName);
	}

    void JoinFun(ConfraternityBrief info)
    {
        uint newConfraternityID = info.id.GetValue();
        string name_ = info.name.GetValue();

        TextInfo hintInfo = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(559);
        // Text 559 is formatted with the alliance name, and the hint is shown before the join
        // request is sent.
        string tip = string.Format(hintInfo.content.GetValue(), name_);
        GameManager._GMgr.ShowScreenHintMessage(tip, 2);
        Message.Message_Confraternity.JoinConfraternity(newConfraternityID);
    }

    void OnJoinSuccess()
    {
        // CloseSelf is the same message that the close button sends.
        CloseSelf();
    }

    void OnJoinFaild()
    {
        
    }
	#endregion
}
