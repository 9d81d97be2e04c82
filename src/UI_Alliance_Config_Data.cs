/*
 * Controls the alliance settings panel. Most public methods forward straight to the
 * UI_Alliance_Config_Update view. The private methods are button handlers, bound by method name
 * with a stored parameter, plus callbacks named On... that report results and redraw. ShowImp
 * opens the panel, maps each icon ID to its table position, loads the join mode from the cached
 * alliance info, fills name, icon, intro and broadcast, and picks the leader or member layout by
 * the CA_CHANGEICON right. Intro and broadcast edits are validated and cached before being sent
 * through Message_Confraternity; disband, leave and leader transfer go through a Yes/No confirm
 * window. The join mode only toggles locally and is sent in HideImp, which then destroys the
 * panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using inch.dramevo;
using Message;


public class UI_Alliance_Config_Data : UI_Base_Data
{
    public UI_Alliance_Config_Update Update;
    public Camera Cam;

    /// <summary>
    /// Set in TansferMasterFun and read in OnChangeLeaderSuccess, which has no parameter of its
    /// own.
    /// </summary>
    private int mNewLeaderCharID = 0; //要讓位指定成員的CharID

    /// <summary>
    /// Holds the pending join mode. Free is only the starting value: InitAllianceType replaces it
    /// with the cached setting and ChangeType flips it.
    /// </summary>
    private UI_Type_AllianceType allyAcceptType = UI_Type_AllianceType.Free;

    /// <summary>
    /// Maps an icon ID to its position in the icon table's enumeration order. It serves as the
    /// picker slot index and is used to find the current icon's slot.
    /// </summary>
    private Dictionary<uint, int> allianceIconList = new Dictionary<uint, int>();

    #region 更換顯示深度
    public void SetCameraDepth(int Depth)
    {
        Cam.depth = Depth;
    }
    #endregion

    #region 一般按鈕
    /// <summary>
    /// These Set... wrappers forward unchanged to Update; the button ones take a target, a method
    /// name and a parameter that the button passes on when pressed.
    /// </summary>
    public void SetButton_Close( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_Close( fun_target , fun_name , fun_par ); }
    #endregion

    #region 設定聯盟圖像
    public void SetAlliance_Icon( int IconID )
    { Update.SetAlliance_Icon( IconID ); }
    #endregion

    #region 聯盟資料
    public void SetAllianceType(UI_Type_AllianceType type)
    { Update.SetAllianceType(type); }

    public void SetAllianceName( string Str )
    { Update.SetAllianceName( Str ); }
    public void SetAllianceIntro( string Str )
    { Update.SetAllianceIntro( Str ); }
    public void SetAllianceBroadCast( string Str )
    { Update.SetAllianceBroadCast( Str ); }
    #endregion

    #region 設定隊長權限
    public void SetPage_MasterType()
    { Update.SetPage_MasterType(); }
    #endregion

    #region 設定會員權限
    public void SetPage_MemberType()
    { Update.SetPage_MemberType(); }
    #endregion

    //廣播
    #region 讓隊員可以修改廣播
    public void Set_Player_CanChange_BroadCast( bool Change )
    { Update.Set_Player_CanChange_BroadCast( Change ); }
    #endregion

    //聯盟圖示
    #region 隊長按改變圖示按鈕
    public void SetButton_ChangeIcon( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_ChangeIcon( fun_target , fun_name , fun_par ); }
    #endregion

    //聯盟宗旨
    #region 讀取簡介u字串
    public string GetIntroString()
    { return Update.GetIntroString(); }
    #endregion
    #region 隊長按改變簡介按鈕
    public void SetButton_ChangeIntro( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_ChangeIntro( fun_target , fun_name , fun_par ); }
    #endregion

    //聯盟廣播
    #region 讀取廣播字串
    public string GetBroadCastString()
    { return Update.GetBroadCastString(); }
    #endregion
    #region 隊長按改變廣播按鈕
    public void SetButton_ChangeBroadCast( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_ChangeBroadCast( fun_target , fun_name , fun_par ); }
    #endregion

    //聯盟加入備選
    #region 隊長按改變方式按鈕
    public void SetButton_Change_Type( GameObject fun_target , string fun_name , object fun_par )
    { Update.SetButton_Change_Type( fun_target , fun_name , fun_par ); }

    public void SetButton_Change_Type_Mask( bool show )
    { Update.SetButton_Change_Type_Mask( show ); }
    #endregion

    #region 設定成員退出按鈕
    public void SetButton_Quit( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_Quit( fun_target , fun_name , fun_par ); }
    #endregion

    #region 設定隊長解散聯盟按鈕
    public void SetButton_Disband( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_Disband( fun_target , fun_name , fun_par ); }
    #endregion

    #region 設定隊長轉讓聯盟按鈕
    public void SetButton_Tansfer( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetButton_Tansfer( fun_target , fun_name , fun_par ); }
    #endregion

    #region 更換聯盟圖像選單
    public void SetChangIconList_Visable( bool Visable )
    { Update.SetChangIconList_Visable( Visable ); }

    public void SetChangIconList_Button_Close( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetChangIconList_Button_Close( fun_target , fun_name , fun_par ); }

    public void SetChangIconList_Icon( int Index , int IconID, 
                                       GameObject fun_target , string fun_name , object fun_par )
    { Update.SetChangIconList_Icon( Index , IconID , fun_target , fun_name , fun_par ); }

    public void SetChangIconList_LastIcon( int Index)
    { Update.SetChangIconList_LastIcon( Index); }
    #endregion

    #region 轉讓隊長
    #region 轉讓隊長選單
    public void SetTransList_Visable( bool Visable )
    { Update.SetTransList_Visable( Visable ); }

    public void SetTransList_Button_Close( GameObject fun_target , string fun_name , int fun_par )
    { Update.SetTransList_Button_Close( fun_target , fun_name , fun_par ); }

    public void SetTransList_AllianceListLength( int number )
    { Update.SetTransList_AllianceListLength( number ); }
    /// <summary>
    /// index runs from 0 to the length given to SetTransList_AllianceListLength minus one, as
    /// TansferFun fills it.
    /// </summary>
    public void SetTransList_Alliance_PalyerListItemData( int index,
                                                         bool IsSelf ,
                                                         string PlayerName ,
                                                         int PlayerIconID ,
                                                         int PlayerPoint ,
                                                         int Player_Level ,
                                                         string Job,
                                                         GameObject fun_target , string fun_name , int fun_par )
    { Update.SetTransList_Alliance_PalyerListItemData(  index,
                                                        IsSelf ,
                                                        PlayerName ,
                                                        PlayerIconID ,
                                                        PlayerPoint ,
                                                        Player_Level ,
                                                        Job ,
                                                        fun_target , fun_name , fun_par ); }
    public void TransList_ShowAllianceList()
    { Update.TransList_ShowAllianceList(); }
    #endregion
    #endregion

    public void Display()
    {
            UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
            gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides without destroying, unlike Close.
    /// </summary>
    public void Disappear()
    {
            UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close );
            gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open);
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Destroys the panel object, so each HideImp ends this instance along with its icon map and
    /// pending join mode.
    /// </summary>
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close);
        Destroy(gameObject);
    }
	


    #region 初始化
    /// <summary>
    /// Binds only the close button, to CloseSelf; every other button is bound per layout in
    /// ShowConfigUI.
    /// </summary>
    public override void Initialize()
    {
        SetButton_Close( gameObject , "CloseSelf" , 0 );
    }
    #endregion

    /// <summary>
    /// The icon map and join mode must load before ShowConfigUI, because the leader layout passes
    /// allyAcceptType to ChangeType and the icon picker later reads the map.
    /// </summary>
    protected override void ShowImp()
    {
        Open();
        InitIconInfo();
        InitAllianceType();
        ShowConfigUI();
    }

    /// <summary>
    /// Sends the join mode before closing, for leaders and members alike; for a member,
    /// allyAcceptType still holds the value InitAllianceType read.
    /// </summary>
    protected override void HideImp()
    {
        ChangeTypeFun();
        Close();
    }

    /// <summary>
    /// Numbers icons 0, 1, 2... in the reader's enumeration order. Dictionary.Add throws on a
    /// repeated icon ID, so the table must not repeat one and the map must start empty.
    /// </summary>
    private void InitIconInfo()
    {
        int index = 0;
        IDictionaryEnumerator it = DataReaderClassEx<ConfraternityIconInfo, ConfraternityIconInfo_Reader>.getInstance().getData().GetEnumerator();
        while (it.MoveNext())
        {
            ConfraternityIconInfo data = it.Value as ConfraternityIconInfo;
            uint id = data.icon.GetValue();
            allianceIconList.Add(id, index);
            ++index;
        }
    }

    private void InitAllianceType()
    {
        UserInfoManager ium = GameManager.UserInfoMgr;
        UserInfoManager.UserAllianceInfo allianceInfo = ium.GetUserAllianceInfo();
        // The cached autoJoin byte is cast straight to the enum, so its stored values must match
        // UI_Type_AllianceType's.
        allyAcceptType = (UI_Type_AllianceType) allianceInfo.briefInfo.autoJoin.GetValue();
    }

    /// <summary>
    /// 顯示配置表
    /// <note>這裡僅負責更新頭像,類型,名稱,簡介,廣播</note>
    /// </summary>
    private void ShowConfigUI()
    {
        UserInfoManager ium = GameManager.UserInfoMgr;
        UserInfoManager.UserAllianceInfo allianceInfo = ium.GetUserAllianceInfo();

        string allianceName = allianceInfo.briefInfo.name.GetValue();
        uint iconID = allianceInfo.briefInfo.icon.GetValue();
        string desc = allianceInfo.briefInfo.desc.GetValue();
        string notice = allianceInfo.detailInfo.notice.GetValue();

        SetAllianceName(allianceName);
        SetAlliance_Icon((int)iconID);
        SetAllianceIntro(desc);
        SetAllianceBroadCast(notice);

        // The choice between the leader and member layouts rests only on the CA_CHANGEICON right
        // of the user's gradation.
        int gradation = ium.GetUserGradation();
        bool isMaster = DataReaderClassEx<ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(gradation, ConfraternityAccess.CA_CHANGEICON);
        if (isMaster)
            ShowMasterUI();
        else
            ShowMemberUI();
    }

    /// <summary>
    /// 顯示隊長界面
    /// </summary>
    private void ShowMasterUI()
    {
        SetPage_MasterType();
        Set_Player_CanChange_BroadCast(true);
        // ChangeType receives true for Free. The button handler passes !auto, so each press flips
        // the mode.
        bool autoJoinChoose = allyAcceptType == UI_Type_AllianceType.Free;
        ChangeType(autoJoinChoose);

        UserInfoManager ium = GameManager.UserInfoMgr;
        int gradation = ium.GetUserGradation();
        // This is the same CA_CHANGEICON test ShowConfigUI used to pick this layout.
        bool isIconChangePriviledge = DataReaderClassEx<ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(gradation, ConfraternityAccess.CA_CHANGEICON);
        bool isDisbandPriviledge = DataReaderClassEx<ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(gradation, ConfraternityAccess.CA_DISBAND);

        if (isIconChangePriviledge)
        {
            SetButton_ChangeIcon(gameObject, "ChangeIconFun", 0);
        }
        // Disband and transfer share the CA_DISBAND right.
        if (isDisbandPriviledge)
        {
            SetButton_Disband(gameObject, "DisbandFun", 0);
            SetButton_Tansfer(gameObject, "TansferFun", 0);
        }

        // The intro and broadcast buttons are bound in both layouts; ShowMemberUI binds them too.
        SetButton_ChangeIntro(gameObject, "ChangePurposeFun", 0);
        SetButton_ChangeBroadCast(gameObject, "ChangeBroadCastFun", 0);
    }

    /// <summary>
    /// 顯示成員界面
    /// </summary>
    private void ShowMemberUI()
    {
        SetPage_MemberType();

        UserInfoManager ium = GameManager.UserInfoMgr;
        int gradation = ium.GetUserGradation();
        bool isNotifyPriviledge = DataReaderClassEx<ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(gradation, ConfraternityAccess.CA_NOTIFY);
        // Members can edit the broadcast only when their gradation has CA_NOTIFY.
        Set_Player_CanChange_BroadCast(isNotifyPriviledge);

        // Members see the current join mode with the toggle mask off, and this layout makes no
        // ChangeType binding.
        UI_Type_AllianceType type = (UI_Type_AllianceType) ium.GetUserAllianceInfo().briefInfo.autoJoin.GetValue();
        SetAllianceType(type);
        SetButton_Change_Type_Mask(false);
        SetButton_Quit(gameObject, "QuitFun", 0);
        SetButton_ChangeIntro(gameObject, "ChangePurposeFun", 0);
        SetButton_ChangeBroadCast(gameObject, "ChangeBroadCastFun", 0);
    }
	
	private void ChangeIconFun()
	{
        uint iconID = GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.icon.GetValue();
        // The indexer throws KeyNotFoundException if the alliance's current icon is not in the
        // icon table.
        int index = allianceIconList[iconID];

        SetChangIconList_LastIcon(index);

        foreach (var iconData in allianceIconList)
        {
            uint icon = iconData.Key;
            int i = iconData.Value;
            // Each slot is bound to ChangeIcon with the icon ID boxed as a uint, matching
            // ChangeIcon's parameter; the int copy goes to the view.
            SetChangIconList_Icon(i, (int) icon, gameObject, "ChangeIcon", icon);
        }
        
        SetChangIconList_Visable(true);
        SetChangIconList_Button_Close(gameObject, "CloseIconList", 0);
	}

    private void CloseIconList()
    {
        SetChangIconList_Visable(false);
    }

    /// <summary>
    /// Only sends the request; OnChangeIconSuccess closes the picker and redraws.
    /// </summary>
    private void ChangeIcon(uint iconID)
    {
        Message_Confraternity.ModifyConfraternityIcon(iconID);
    }
	
	/// <summary>
	/// Checks run in order and the first failure wins: empty (text 566), over 50 UTF-8 bytes (575),
	/// then a forbidden string (584). The code is a text ID in the hint table, shown for 2 seconds.
	/// Under the byte limit 50 ASCII letters pass, while 17 CJK characters at 3 bytes each (51
	/// bytes) fail.
	/// </summary>
	private void ChangePurposeFun()
	{
        UserInfoManager ium = GameManager.UserInfoMgr;
        string desc = GetIntroString();
        int errorCode = 0;

        if (string.IsNullOrEmpty(desc))
        {
            errorCode = 566;
        }
        else if (System.Text.Encoding.UTF8.GetByteCount(desc) > 50)  //50個bytes
        {
            errorCode = 575;
        }
        else if (ium.TestIsForbiddenString(desc))
        {
            errorCode = 584;
        }

        if (errorCode != 0)
        {
            string errorMessage = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(errorCode).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(errorMessage, 2f);
            return;
        }

        // The cached desc is set before the request goes out, so ShowConfigUI in
        // OnModifyConfraternityDesc reads the new text.
        UserInfoManager.UserAllianceInfo allianceInfo = ium.GetUserAllianceInfo();
        allianceInfo.briefInfo.desc.SetValue(desc);

        Message_Confraternity.ModifyConfraternityDesc(desc);
	}

    /// <summary>
    /// Runs the same checks as ChangePurposeFun with texts 565, 574 and 583 and a 120-byte limit:
    /// 40 CJK characters (120 bytes) pass and 41 (123 bytes) fail.
    /// </summary>
    private void ChangeBroadCastFun()
    {
        UserInfoManager ium = GameManager.UserInfoMgr;
        string notice = GetBroadCastString();
        int errorCode = 0;

        if (string.IsNullOrEmpty(notice))
        {
            errorCode = 565;
        }
        else if (System.Text.Encoding.UTF8.GetByteCount(notice) > 120) //需要120個bytes
        {
            errorCode = 574;
        }
        else if (ium.TestIsForbiddenString(notice))
        {
            errorCode = 583;
        }

        if (errorCode != 0)
        {
            string errorMessage = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(errorCode).content.GetValue();
            GameManager._GMgr.ShowScreenErrorMessage(errorMessage, 2f);
            return;
        }

        // The broadcast is cached in detailInfo.notice, not briefInfo, and that is where
        // ShowConfigUI reads it.
        UserInfoManager.UserAllianceInfo allianceInfo = ium.GetUserAllianceInfo();
        allianceInfo.detailInfo.notice.SetValue(notice);

        Message_Confraternity.ModifyConfraternityNotice(notice);
    }

    /// <summary>
    /// Changes only local state and the toggle's look; nothing is sent until HideImp calls
    /// ChangeTypeFun.
    /// </summary>
    private void ChangeType(bool auto)
    {
        allyAcceptType = auto ? UI_Type_AllianceType.Free : UI_Type_AllianceType.NeedApprove;
        SetButton_Change_Type_Mask(auto);
        SetButton_Change_Type(gameObject, "ChangeType", !auto);
    }

	/// <summary>
	/// Writes the pending mode to the cache and sends it as the enum's byte value.
	/// </summary>
	private void ChangeTypeFun()
	{
        GameManager.UserInfoMgr.GetUserAllianceInfo().briefInfo.autoJoin.SetValue((byte)allyAcceptType);

        Message_Confraternity.ModifyConfraternityAutoJoin((byte)allyAcceptType);
	}
	
    /// <summary>
    /// Asks for confirmation with hint texts 553 and 554; only the Yes button continues, through
    /// OnClickDisbandYesBtn.
    /// </summary>
    private void DisbandFun()
	{
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 553, 
            554, StringReader_Type_Enum.Hints);
        data.SetYNWndYesBtn(gameObject, "OnClickDisbandYesBtn", 0);
	}

    private void OnClickDisbandYesBtn()
    {
        // Closes the confirm window before sending the disband request.
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        Message_Confraternity.DisbandConfraternity();
    }

    private void ChangeGradation(int charID, UI_Type_AllianceType gradation)
    {
        Message_Confraternity.ModifyConfraternityGradation((uint)charID, (byte)gradation);
    }

    /// <summary>
    /// Fills the transfer picker from the cached member list, leaving out the user's own entry. For
    /// example, six members including the user give a length of 5 and rows 0 to 4; if the user is
    /// missing from the list, every member is listed. Each row shows a grade name looked up from
    /// the member's gradation and is bound to TansferMasterFun with that member's charID.
    /// </summary>
    private void TansferFun()
    {
        UserInfoManager uim = GameManager.UserInfoMgr;
        uint leaderCharID = uim.MyCharID;
        List<ConfraternityMember> members = AllianceWaitFinList.MemberListContanier.GetInfos();
        int memberSize = members.Count;
		
        //顯示界面
        SetTransList_Visable(true);
        SetTransList_Button_Close(gameObject, "CloseTansFer", 0);

        ConfraternityMember self = members.Find(s => { return s.charID.GetValue() == uim.MyCharID; });
        SetTransList_AllianceListLength            (self == null ? memberSize : memberSize-1);

        // currIndex advances only for listed members, so the rows stay contiguous despite the
        // skip.
        int currIndex = 0;
        foreach (var itor in members)
        {
            uint charID = itor.charID.GetValue();
            if (charID == uim.MyCharID) continue;

            bool isMyLeader = charID == leaderCharID;
            string name = itor.name.GetValue();
            int iconID = (int)itor.achievementIconID.GetValue();
            int power = (int)itor.pwoer.GetValue();
            int lv = itor.castleLevel.GetValue();
            byte gradation = itor.gradation.GetValue();
            // The gradation byte selects the grade row, whose nameID is then looked up in the
            // interface strings for the job text.
            ConfraternityGradeInfo gradeInfo = DataReaderClassEx<ConfraternityGradeInfo, ConfraternityGradeInfo_Reader>.getInstance().getInfo(gradation);
            uint nameID = gradeInfo.nameID.GetValue();
            bool isCrown = gradeInfo.crown.GetValue() != 0;

            TextInfo textInfo = DataReaderClassEx<TextInfo, String_Interface_Reader>.getInstance().getInfo((int)nameID);
            string jobStr = textInfo.content.GetValue();

            SetTransList_Alliance_PalyerListItemData(currIndex++, isMyLeader, name, iconID, power, lv, jobStr, gameObject, "TansferMasterFun", (int)charID);
        }
        TransList_ShowAllianceList();
	}
	
	private void CloseTansFer()
	{
        SetTransList_Visable(false);
	}
    private void QuitFun()
	{
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 557,
            558, StringReader_Type_Enum.Hints);
        data.SetYNWndYesBtn(gameObject, "OnClickQuitYesBtn", 0);
	}

    private void OnClickQuitYesBtn()
    {
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        Message_Confraternity.LeaveConfraternity();
    }

    /// <summary>
    /// Stores the chosen ID for OnChangeLeaderSuccess, then asks for confirmation with texts 555
    /// and 556; the ID is also passed on the Yes button.
    /// </summary>
    private void TansferMasterFun(int charID)
    {
        mNewLeaderCharID = charID;
        UI_ConfirmWnd_Data data = HomelandUIMnger.ShowConfirmWnd(EConfirmWndType.YesNoWnd, UIOpenOption.None, 555,
            556, StringReader_Type_Enum.Hints);
        data.SetYNWndYesBtn(gameObject, "OnClickTansferYesBtn", charID);
    }

    private void OnClickTansferYesBtn(int charID)
    {
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
        // The int from the button is cast back to uint; in unchecked conversion this restores any
        // ID that TansferFun's int cast had made negative.
        Message_Confraternity.ChangeConfraternityLeader((uint)charID);
    }

    /// <summary>
    /// Updates the cached member list in place: the stored new leader's gradation becomes 4 and the
    /// user's own becomes 0, and the loop stops once both are found. The comparison casts the
    /// cached ID to int to match mNewLeaderCharID.
    /// </summary>
    private void OnChangeLeaderSuccess()
    {
        int charID = mNewLeaderCharID;
        List<ConfraternityMember> members = AllianceWaitFinList.MemberListContanier.GetInfos();
        bool changeNewOne = false, changeOldOne = false;
        UserInfoManager uim = GameManager.UserInfoMgr;
        foreach (var itor in members)
        {
            if ((int)itor.charID.GetValue() == charID)
            {
                itor.gradation.SetValue(4);
                changeNewOne = true;
            }
            else if (itor.charID.GetValue() == uim.MyCharID)
            {
                // The old leader becomes a plain member.
                itor.gradation.SetValue(0);
                changeOldOne = true;
            }
            if (changeNewOne && changeOldOne)
                break;
        }
        HomelandUIMnger.Pop(2);
    }

    private void OnDisbandConfraternityAck()
    {
        UserInfoManager uim = GameManager.UserInfoMgr;
        // Resets the user's cached alliance info before the alliance list is pushed.
        uim.InitUserAllianceInfo();

        HomelandUIMnger.Pop(2);
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_List, UIOpenOption.PopParent);
    }

    private void OnLeaveConfraternity()
    {
        // Closes this panel, then pushes the alliance list with PopParent.
        CloseSelf();
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_List, UIOpenOption.PopParent);
    }
    private void OnChangeIconSuccess()
    {
        // Closes the picker, redraws from the cache and broadcasts OnMemeberInfoReady to the other
        // homeland panels.
        CloseIconList();
        ShowConfigUI();
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }

    private void OnModifyConfraternityDesc()
    {
        // Shows hint 589 for 2 seconds, then redraws from the cache that ChangePurposeFun already
        // updated and broadcasts OnMemeberInfoReady.
        TextInfo info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(589);
        GameManager._GMgr.ShowScreenHintMessage(info.content.GetValue(), 2f);
        ShowConfigUI();
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }

    private void OnModifyConfraternityNotice()
    {
        // Shows hint 588, then redraws from the notice that ChangeBroadCastFun already cached and
        // broadcasts OnMemeberInfoReady.
        TextInfo info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(588);
        GameManager._GMgr.ShowScreenHintMessage(info.content.GetValue(), 2f);
        ShowConfigUI();
        HomelandUIMnger.BroadCast("OnMemeberInfoReady");
    }

    #region 轉移失敗
    private void OnChangeLeaderFaild()
    {
        // Shows error text 592; the cached member list and mNewLeaderCharID are left as they were.
        TextInfo info = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(592);
        GameManager._GMgr.ShowScreenErrorMessage(info.content.GetValue(), 2f);
    }
    #endregion
}
