/*
 * Drives the alliance main screen: it reads the player's alliance, member list, join applications
 * and donation entries from shared game data and pushes them into the view through the Update
 * component. Almost every public setter is a one-line forward to Update. ShowImp fills the header,
 * then the member rows, then the button states. Clicking a row opens a per-member menu whose
 * entries depend on the viewer's grade authority. Those entries call back into the private
 * handlers below by name, and the handlers send alliance messages or open other screens through
 * HomelandUIMnger.
 */
using UnityEngine;
using System.Collections.Generic;
using inch.dramevo;

/// <summary>
/// Panel data object for the alliance main UI. It shows the panel in ShowImp, hides it in HideImp,
/// and tracks the job-change list's visibility in isShow.
/// </summary>
public class UI_Alliance_Main_Data : UI_Base_Data
{
    /// <summary>
    /// View component that receives every Set/Show call below. It must be assigned before
    /// Initialize or ShowImp runs, or each forward throws.
    /// </summary>
    public UI_Alliance_Main_Update Update;
    public Camera Cam;

    /// <summary>
    /// Whether the job-change list is currently shown. MainItemFun resets it to false and
    /// ChangeGradationFun toggles it, so a second press on the change entry hides the list again.
    /// </summary>
    private bool isShow;

    public UI_Alliance_Main_Data()
        : base()
    {
    }

    public void SetCameraDepth(int Depth) { Cam.depth = Depth; }
    public void SetButton_Close(GameObject fun_target, string fun_name, int fun_par) { Update.SetButton_Close(fun_target, fun_name, fun_par); }
    public GameObject Get_Button_Donate_Object()
    {
        return Update.Get_Button_Donate_Object();
    }

    public UnityEngine.Camera GetMainCamera()
    {
        return Update.GetMainCamera();
    }

    public void SetAllianceIcon(int IconID) { Update.SetAllianceIcon(IconID); }
    public void SetAllianceName(string Name) { Update.SetAllianceName(Name); }
    public void SetAllianceBroadCast(string Cast) { Update.SetAllianceBroadCast(Cast); }
    public void SetAllianceMemberCount(int Count, int MaxCount) { Update.SetAllianceMemberCount(Count, MaxCount); }
    public void SetAlliancePoint(int Point) { Update.SetAlliancePoint(Point); }
    public void SetAllianceType(UI_Type_AllianceType type) { Update.SetAllianceType(type); }
    public void SetButton_OpenConfig(bool CanOpen, GameObject fun_target, string fun_name, int fun_par) { Update.SetButton_OpenConfig(CanOpen, fun_target, fun_name, fun_par); }
    public void SetButton_MemberJoin(bool Visable, GameObject fun_target, string fun_name, int fun_par) { Update.SetButton_MemberJoin(Visable, fun_target, fun_name, fun_par); }
    public void SetButton_Donate(int Count, GameObject fun_target, string fun_name, int fun_par) { Update.SetButton_Donate(Count, fun_target, fun_name, fun_par); }

    /// <summary>
    /// Private, so only Initialize binds the land button; its parameter is object rather than int
    /// like the other button setters.
    /// </summary>
    private void SetButtonLand( GameObject funcTarget, string funcName, object funcPara ) { Update.SetButtonLand(funcTarget,funcName,funcPara); }

    public void SetButton_ChangeToList(GameObject fun_target, string fun_name, int fun_par) { Update.SetButton_ChangeToList(fun_target, fun_name, fun_par); }
    public void Set_AllianceListLength(int number) { Update.Set_AllianceListLength(number); }
    /// <summary>
    /// Fills row index with one member's display values; the row count must already be set through
    /// Set_AllianceListLength. fun_par is passed back to fun_name when the row is clicked.
    /// </summary>
    public void Set_Alliance_MainItemData(int index, bool IsSelf, string PlayerName, int PlayerIconID, int PlayerPoint, int Player_Level, string LoginTime, bool showLogin, bool Master, string Job, GameObject fun_target, string fun_name, int fun_par) { Update.Set_Alliance_MainItemData(index, IsSelf, PlayerName, PlayerIconID, PlayerPoint, Player_Level, LoginTime, showLogin, Master, Job, fun_target, fun_name, fun_par); }
    public void ShowAllianceList() { Update.ShowAllianceList(); }
    
    public void ShowMenuList(int Index) { Update.ShowMenuList(Index); }
    public void ShowMenuList_Limit(int Index) { Update.ShowMenuList_Limit(Index); }
    public void SetMeun_Kick(GameObject fun_target, string fun_name, int fun_par) { Update.SetMeue_Kick(fun_target, fun_name, fun_par); }
    public void SetMeun_Change(GameObject fun_target, string fun_name, object fun_par) { Update.SetMeue_Change(fun_target, fun_name, fun_par); }
    public void SetMeun_Check(GameObject fun_target, string fun_name, int fun_par) { Update.SetMeue_Check(fun_target, fun_name, fun_par); }

    public void Set_changejob_Visable(bool Visable) { Update.Set_changejob_Visable(Visable); }
    public void SetJobList_Length(int Length) { Update.SetJobList_Length(Length); }
    public void SetJobList_Button1(bool CanSet, GameObject fun_target, string fun_name, object fun_par) { Update.SetJobList_Button1(CanSet, fun_target, fun_name, fun_par); }
    public void SetJobList_Button2(bool CanSet, GameObject fun_target, string fun_name, object fun_par) { Update.SetJobList_Button2(CanSet, fun_target, fun_name, fun_par); }
    public void SetJobList_Button3(bool CanSet, GameObject fun_target, string fun_name, object fun_par) { Update.SetJobList_Button3(CanSet, fun_target, fun_name, fun_par); }
    public void SetJobList_Button4(bool CanSet, GameObject fun_target, string fun_name, object fun_par) { Update.SetJobList_Button4(CanSet, fun_target, fun_name, fun_par); }

    public void HideMenuList() { Update.HideMenuList(); }

    /// <summary>
    /// Same effect as Open: plays the open sound and activates the object. Disappear only
    /// deactivates it, so the panel can be shown again, while Close destroys it.
    /// </summary>
    public void Display()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        this.gameObject.SetActive(true);
    }

    public void Disappear()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Open, 1f);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Destroying the GameObject ends this panel instance; later calls through the manager then
    /// find no object to forward to.
    /// </summary>
    public void Close()
    {
        UI_Manager.getInstance().UI_Play_Sound(UI_Type_Sound.UI_Close, 1f);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Handlers are passed as method-name strings with this object as target, and the compiler does
    /// not check them against the methods below. Renaming ShowAllianceLand or a handler that takes
    /// a name elsewhere breaks the binding silently.
    /// </summary>
    public override void Initialize()
    {
        SetButton_Close(this.gameObject, "CloseSelf", 0);
        SetButtonLand( this.gameObject, "ShowAllianceLand",0  );
    }

    //--------------------------------------------------------------------------
    protected override void ShowImp()
    {
        // The panel is activated before its contents are filled, so the member list is built on an
        // active object.
        Display();
        OnMemeberInfoReady();
    }
    //--------------------------------------------------------------------------
    protected override void HideImp()
    {
        Disappear();
        // Sends false to match the true sent at the end of OnMemeberInfoReady, so the
        // alliance-building choice UI is turned off whenever this panel hides.
        JokerEventSender.SendShowUI( JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, false );
    }
    //--------------------------------------------------------------------------
    private void ShowAllianceLand()
    {
        GameHomeland.gCtl.GotoAllianceLand();
    }

	//--------------------------------------------------------------------------
    private void OnMemeberInfoReady()
    {
        // Header values come from the cached user alliance info. The power shown is not read from
        // it; it is summed from the member list.
        UserInfoManager.UserAllianceInfo AllianceInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();
        SetAllianceIcon((int)AllianceInfo.briefInfo.icon.GetValue());
        SetAllianceName( AllianceInfo.briefInfo.name.GetValue() );
        SetAllianceBroadCast( AllianceInfo.detailInfo.notice.GetValue() );
        SetAllianceMemberCount(AllianceInfo.briefInfo.currentMemeber.GetValue(), AllianceInfo.briefInfo.maxMember.GetValue());
        // Summed as uint, then cast to int for the view.
        int allAlliancePower = (int)CalculateAlliancePower();
        SetAlliancePoint(allAlliancePower);
        SetAllianceType((UI_Type_AllianceType)AllianceInfo.briefInfo.autoJoin.GetValue());

        SetButton_ChangeToList(this.gameObject, "ShowAllAllianceListUI", 0);
        ShowAllianceMemberList();

        // Any pending quest-guide actions are cleared while this screen opens. This runs only when
        // the queue is non-empty.
        if ( FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().GetAcionQueue() > 0 )
        {
            FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
        }
        JokerEventSender.SendShowUI( JokerEvent.SHOW_UI_TYPE.SUT_CHOOSE_ALLIANCE_BUILDING, true );
    }

    /// <summary>
    /// Adds up pwoer over every member currently in the member list container. An empty list gives
    /// 0.
    /// </summary>
    private uint CalculateAlliancePower()
    {
        uint allAlliancePower = 0;
        List<inch.dramevo.ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        foreach( inch.dramevo.ConfraternityMember member in memberList )
        {
            uint memberPower = member.pwoer.GetValue();
            allAlliancePower += memberPower;
        }
        return allAlliancePower;
    }

    /// <summary>
    /// The join-request button is visible only when the given grade holds CA_ADDMEMBER and at least
    /// one application is waiting. For example, an authorised officer with 0 applications still
    /// sees no button.
    /// </summary>
    private void UpdateApplyListButton( int grade )
    {
        List<inch.dramevo.JoinConfraternityChar> applyList = AllianceWaitFinList.JoinApplyListContanier.GetInfos();
        bool hasAuth = DataReaderClassEx<inch.dramevo.ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(grade, inch.dramevo.ConfraternityAccess.CA_ADDMEMBER);
        hasAuth = hasAuth && ( applyList.Count > 0 );
        SetButton_MemberJoin( hasAuth, this.gameObject, "JoinAllianceFun", 0 );
    }

	//--------------------------------------------------------------------------
    //同盟已入盟申请有改变过了
    private void OnReplyJoinConfraternityError()
    {
        UpdateApplyListButton( GameManager.UserInfoMgr.GetUserGradation() );
    }

	//--------------------------------------------------------------------------
    private void ShowAllianceMemberList()
    {
        UserInfoManager userInfoMgr = GameManager.UserInfoMgr;

        int grade = userInfoMgr.GetUserGradation();

        UpdateApplyListButton( grade );

        List<inch.dramevo.ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();

        inch.dramevo.ConfraternityGradeInfo gradeInfo = DataReaderClassEx<inch.dramevo.ConfraternityGradeInfo, ConfraternityGradeInfo_Reader>.getInstance().getInfo(grade);

        SetButton_OpenConfig( true, this.gameObject, "OpenConfigFun", 0 );
        // The donate button shows how many other players' contributions are still open, as counted
        // by GetDonateListCount.
        SetButton_Donate( GetDonateListCount(), this.gameObject, "DonateFun", 0 );

        UI_Type_AllianceMember MemberType = UI_Type_AllianceMember.Elite;

        // Length is set before any row is filled, so every index 0..Count-1 written in the loop
        // exists.
        Set_AllianceListLength(memberList.Count);

        int i = 0;
        // Sorts the list in place before numbering rows. Index i is both the row slot and the
        // click parameter MainItemFun later uses to look the member up again.
        memberList.Sort(MemberSortFun);
        foreach( inch.dramevo.ConfraternityMember item in memberList )
        {
            bool IsSelf = item.charID.GetValue() == userInfoMgr.MyCharID;
            string PlayerName = item.name.GetValue();
            int iconID = (int)item.achievementIconID.GetValue();
            
            int playerPower = (int)item.pwoer.GetValue();

            int Player_Level = item.castleLevel.GetValue();

            long time = item.lastLogin.GetValue();
            string LoginTime = GetLastLoginTime(time);

            byte playerGrade = item.gradation.GetValue();
            // Each member's own grade row supplies the job text id and whether that grade wears
            // the crown, shown as Master.
            inch.dramevo.ConfraternityGradeInfo gradeInfoTemp = DataReaderClassEx<inch.dramevo.ConfraternityGradeInfo, ConfraternityGradeInfo_Reader>.getInstance().getInfo(playerGrade);
            uint jobID = gradeInfoTemp.nameID.GetValue();
            bool Master = gradeInfoTemp.crown.GetValue()!=0;

            inch.dramevo.TextInfo info = DataReaderClassEx<inch.dramevo.TextInfo, String_Interface_Reader>.getInstance().getInfo((int)jobID);
            string Job = info.content.GetValue();
            // Gradation 0 gets no job label, even though its grade row has a text id.
            if( item.gradation.GetValue() ==0 )
            {
                Job = string.Empty;
            }

            // Online members get an empty login string and showLogin false. Offline members get
            // the date from GetLastLoginTime.
            bool IsOnline = item.isOnline.GetValue() != 0;
            if( IsOnline )
            {
                LoginTime = string.Empty;
            }

            Set_Alliance_MainItemData( i, IsSelf, PlayerName, iconID, playerPower, Player_Level, LoginTime, !IsOnline, Master, Job, this.gameObject, "MainItemFun", i );
            i++;
        }

        ShowAllianceList();
    }

    /// <summary>
    /// Comparer for List.Sort; a negative result puts the first argument earlier. Keys in order
    /// are: online before offline (larger isOnline first), higher gradation first, more recent
    /// lastLogin first, higher charID first. For example, two online members of grade 2 with logins
    /// 500 and 300 compare as -1, so the 500 one leads.
    /// </summary>
    private static int MemberSortFun( inch.dramevo.ConfraternityMember rhs, inch.dramevo.ConfraternityMember lhs )
    {
        byte rhsIsOnline = rhs.isOnline.GetValue();
        byte lhsIsOnline = lhs.isOnline.GetValue();
        byte rhsGradation = rhs.gradation.GetValue();
        byte lhsGradation = lhs.gradation.GetValue();
        uint rhsCharID = rhs.charID.GetValue();
        uint lhsCharID = lhs.charID.GetValue();
        long rhsLastLogin = rhs.lastLogin.GetValue();
        long lhsLastLogin = lhs.lastLogin.GetValue();
        if( rhsIsOnline == lhsIsOnline )
        {
            if( rhsGradation == lhsGradation )
            {
                if( rhsLastLogin == lhsLastLogin )
                {
                    if( rhsCharID == lhsCharID ) return 0;
                    if( rhsCharID > lhsCharID ) return -1;
                    if( rhsCharID < lhsCharID ) return +1;
                }
                else
                {
                    if( rhsLastLogin > lhsLastLogin ) return -1;
                    if( rhsLastLogin < lhsLastLogin ) return +1;
                }
            }
            else
            {
                if( rhsGradation > lhsGradation )
                    return -1;
                if( rhsGradation < lhsGradation )
                    return +1;
            }
        }
        else
        {
            if( rhsIsOnline > lhsIsOnline )
                return -1;
            if( rhsIsOnline < lhsIsOnline )
                return +1;
        }
        // Reached only when keys tie in a way the branches above do not return on, so the pair
        // counts as equal.
        return 0;
    }

    /// <summary>
    /// Treats time as seconds: a fixed offset is added, then the sum is multiplied by 10,000,000
    /// ticks per second to build a DateTime. That DateTime has unspecified kind, so ToLocalTime
    /// treats it as UTC before formatting it as month/day/year.
    /// </summary>
    private string GetLastLoginTime(long time)
    {
        System.DateTime LoginTime = new System.DateTime( ( time+62135596800 ) * 10000000 );
        string LastLoginTimeString = LoginTime.ToLocalTime().ToString("M/d/yyyy");

        return LastLoginTimeString;
    }

    private void ShowAllAllianceListUI()
    {
        // Opens the full alliance list with PopParent, passing 0 as an extra argument that the
        // config, join and donate pushes do not take.
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Alliance_List, 0, UIOpenOption.PopParent );
    }

    private void OpenConfigFun()
    {
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Alliance_Config, UIOpenOption.None );
    }

    private void JoinAllianceFun( )
    {
        HomelandUIMnger.Push( UI_Manager.UI_ObjectType.ResObject_Alliance_PalyerList, UIOpenOption.None );
    }

    private void DonateFun()
    {
        // Unlike config and join, which push with None, donating hides this panel with HideParent.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Alliance_Donate, UIOpenOption.HideParent);
    }

    //-------------------------------------------------------------------------
    private void MainItemFun( int i )
    {
        isShow = false;
        Set_changejob_Visable( isShow );
        List<inch.dramevo.ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();

        uint charID = memberList[i].charID.GetValue();
        int grade = memberList[i].gradation.GetValue();
        UserInfoManager userInfoMgr = GameManager.UserInfoMgr;
        if( charID == userInfoMgr.MyCharID ) return;

        int Selfgrade = userInfoMgr.GetUserGradation();
        inch.dramevo.ConfraternityGradeInfo selfGradeInfo = DataReaderClassEx<inch.dramevo.ConfraternityGradeInfo, ConfraternityGradeInfo_Reader>.getInstance().getInfo(Selfgrade);
        // Viewing and kicking come from the authority table for the viewer's grade. Changing grade
        // only requires the target's grade to be strictly lower than the viewer's own.
        bool AbleExamine = DataReaderClassEx<inch.dramevo.ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(Selfgrade, inch.dramevo.ConfraternityAccess.CA_VIEWMEMBER);
        bool Ablekick = DataReaderClassEx<inch.dramevo.ConfraternityAuthorityInfo, ConfraternityAuthorityInfo_Reader>.getInstance().TestAuthority(Selfgrade, inch.dramevo.ConfraternityAccess.CA_REMOVEMEMBER);
        bool Ablechange = grade < userInfoMgr.GetUserGradation();

        if( AbleExamine )
        {
            // Binds the check entry but never shows a menu itself; the entry appears only through
            // one of the ShowMenuList calls below.
            SetMeun_Check(this.gameObject, "ExamineOtherCastle", (int)charID);
        }

        if( Ablechange )
        {
            SetMeun_Change( this.gameObject, "ChangeGradationFun", (int)charID );
        }

        // The full menu is shown when kicking or re-grading is allowed. When re-grading is not allowed, the
        // limited menu is shown, and that can replace it.
        if( Ablekick )
        {
            ShowMenuList(i);
            SetMeun_Kick( this.gameObject, "KickMember", (int)charID );
        }
        else if( Ablechange )
        {
            ShowMenuList(i);
        }
        if (Ablechange == false)
        {
            ShowMenuList_Limit(i);
        }
    }

    //-------------------------------------------------------------------------
    private void ExamineOtherCastle(int id)
    {
        inch.dramevo.P_CZ_WatchOtherLandInfo_Req req = new inch.dramevo.P_CZ_WatchOtherLandInfo_Req();
        req.roleID.SetValue((uint)id);
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }

    //---------------------------------------------------------------------------
    private void KickMember( int id )
    {
        // Sends the eject request and closes the menu at once without waiting for a reply. The
        // list is refreshed only by later events.
        Message.Message_Confraternity.EjectConfraternity( (uint)id );
        HideMenuList();
    }

    //--------------------------------------------------------------------------
    private void ChangeGradationFun( int id )
    {
        int Selfgrade = GameManager.UserInfoMgr.GetUserGradation();

        SetJobList_Length( Selfgrade );
        Set_changejob_Visable( !isShow );
        isShow = !isShow;

        bool[] CanSet = new bool[4];
        for (int i = 0; i < 4; i++)
        {
            CanSet[i] = Selfgrade > i;
        }

        SetJobList_Button1(CanSet[3], this.gameObject, "ChangeGradation", ChangeGradeParam.Pack((uint)id, (byte)3));
        SetJobList_Button2(CanSet[2], this.gameObject, "ChangeGradation", ChangeGradeParam.Pack((uint)id, (byte)2));
        SetJobList_Button3(CanSet[1], this.gameObject, "ChangeGradation", ChangeGradeParam.Pack((uint)id, (byte)1));
        SetJobList_Button4(CanSet[0], this.gameObject, "ChangeGradation", ChangeGradeParam.Pack((uint)id, (byte)0));
    }

    //---------------------------------------------------------------------------
    private int GetTableGradeCount()
    {
        return DataReaderClassEx<inch.dramevo.ConfraternityGradeInfo, ConfraternityGradeInfo_Reader>.getInstance().getData().Count;
    }

    /// <summary>
    /// Looks up how many members the alliance at level allianceLv may hold at grade. grade indexes
    /// memberGrades directly, so it must be within that array.
    /// </summary>
    private int GetMaxGradeCount( int allianceLv, int grade )
    {
        ConfraternityMemberCountInfo_Reader memberCountInfoReader = DataReaderClassEx<inch.dramevo.ConfraternityMemberCountInfo, ConfraternityMemberCountInfo_Reader>.getInstance();
        inch.dramevo.ConfraternityMemberCountInfo countInfo = memberCountInfoReader.getInfo( allianceLv );
        return countInfo.memberGrades[grade].count.GetValue();
    }

    /// <summary>
    /// Counts members whose gradation equals grade; it returns 0 if no member holds it.
    /// </summary>
    private int GetAllianceGradeCount( byte grade )
    {
        int allianceGradeCount = 0;
        List<inch.dramevo.ConfraternityMember> memberList = AllianceWaitFinList.MemberListContanier.GetInfos();
        foreach( inch.dramevo.ConfraternityMember member in memberList )
        {
            byte curGrade = member.gradation.GetValue();
            if( curGrade == grade )
            {
                ++allianceGradeCount;
            }
        }
        return allianceGradeCount;
    }

    /// <summary>
    /// Packs the target charID and new grade into one value, because each job button carries a
    /// single callback parameter.
    /// </summary>
    private struct ChangeGradeParam
    {
        public uint charID;
        public byte grade;

        public static ChangeGradeParam Pack( uint charID, byte grade )
        {
            ChangeGradeParam param;
            param.charID = charID;
            param.grade = grade;
            return param;
        }
    }

    /// <summary>
    /// Refuses the change when the target grade is already full for the alliance building's level.
    /// For example, if the level allows 2 members at grade 3 and 2 already hold it, hint text 585
    /// shows for 2 seconds and no request is sent.
    /// </summary>
    private void ChangeGradation( ChangeGradeParam param )
    {
        uint charID = param.charID;
        byte grade = param.grade;

        int currentGradeCount = GetAllianceGradeCount(grade);
        // The capacity limit follows the highest level of the player's alliance building.
        int allianceLv = GameManager.UserInfoMgr.GetBuildingTypeMaxLevel( BuildingDetailType_Enum.BuildingDType_Alliance );
        int maxGradeCount = GetMaxGradeCount( allianceLv, grade );

        if( currentGradeCount >= maxGradeCount )
        {
            TextInfo hits = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance().getInfo(585);
            GameManager._GMgr.ShowScreenErrorMessage( hits.content.GetValue(), 2.0f );
            return;
        }

        Message.Message_Confraternity.ModifyConfraternityGradation( charID, grade );
        HideMenuList();
    }

    //-------------------------------------------------------------------------
    //盟被解散
    private void OnConfraternityDisband()
    {
        HomelandUIMnger.ShowHomelandBaseUI();
    }

    //-------------------------------------------------------------------------
    // 成员被踢出同盟
    private void OnEjectConfraternity() 
    {
        HomelandUIMnger.ShowHomelandBaseUI();
    }

    /// <summary>
    /// Counts donation entries from other players whose deadline is not yet past the current time.
    /// The player's own entries and expired ones are skipped, and a deadline equal to now still
    /// counts.
    /// </summary>
    private int GetDonateListCount()
    {
        List<inch.dramevo.ConfraternityContributeArmyInfo> infolist = AllianceWaitFinList.ConfraternityArmyContanier.GetInfos();
        int Count = 0;
        foreach (inch.dramevo.ConfraternityContributeArmyInfo item in infolist)
        {
            uint charID = item.charID.GetValue();
            long dateline = item.deadline.GetValue();

            if (charID == GameManager.UserInfoMgr.MyCharID)
            {
                continue;
            }
            else
            {
                if (dateline < GameManager.TimeMgr.GetNowTime())
                    continue;
                else
                {
                    ++Count;
                }

            }

        }

        return Count;
    }

    /// <summary>
    /// Both contribution events recount and rebind the donate button so its number tracks the
    /// current entries.
    /// </summary>
    private void OnRemoveConfraternityContributeBrd() 
    {
        SetButton_Donate(GetDonateListCount(), this.gameObject, "DonateFun", 0);
        
    }
    //-------------------------------------------------------------------------
    private void OnConfraternityContributeBrd()
    {
        SetButton_Donate(GetDonateListCount(), this.gameObject, "DonateFun", 0);
    }
}
