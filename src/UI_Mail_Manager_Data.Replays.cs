/*
 * Drives the mail window's three tabs of battle reports (attacks made, defenses suffered and the
 * latest replays). It reads mail lists and a replay list from GameManager.UserInfoMgr and pushes
 * each entry into card views held by mMainData, mAttackData, mDefenseData and mLatestReplayData.
 * ShowImp opens the window and calls ShowMainUI, which picks a starting tab; each Select*Btn
 * method activates one page root, hides the other two and fills the cards. Card buttons are bound
 * by message name to handlers in this class, which share, replay, revenge or delete a mail. The
 * attack and defense lists are sorted in place newest first, and GoRevenge repeats that sort so a
 * card's stored index points back at its mail.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using inch.dramevo;                 // 引用 Protocol 相关类别

public partial class UI_Mail_Manager_Data : UI_Base_Data
{
    public Camera Camera_Main;
    /// <summary>
    /// Camera_ReplayList and Camera_MenuItem are used by SetBoxActive to carry a card button's
    /// position from the list's camera space into the popup menu's camera space.
    /// </summary>
    public Camera Camera_ReplayList;
    public Camera Camera_MenuItem;

    public UI_Mail_Main_Data mMainData;
    public UI_Mail_Attack_Data mAttackData;
    public UI_Mail_Defense_Data mDefenseData;
    public UI_Mail_LatestReplay_Data mLatestReplayData;

    /// <summary>
    /// Page roots for the attack, defense and latest-replay tabs; each Select*Btn method sets
    /// exactly one of them active.
    /// </summary>
    public GameObject GameObject_Att;
    public GameObject GameObject_Def;
    public GameObject GameObject_Las;

    /// <summary>
    /// GameObject_Box is the popup opened by a card's main button, and GameObject_Btn is moved over
    /// that card. Button_View and Button_Delete are shared by all cards and rebound on each click.
    /// </summary>
    public GameObject GameObject_Box;
    public GameObject GameObject_Btn;
    public UIButtonMessage_Plus Button_View;
    public UIButtonMessage_Plus Button_Delete;
    public UIButtonMessage_Plus Button_Black;

    public override void Initialize()
    {
        // Binds the close button so it sends the "CloseSelf" message to this window's gameObject.
        SetButton_Close(gameObject, "CloseSelf");
	}

    #region comand
    protected override void ShowImp()
    {
        // The window is activated before the tab content is built, and any actions queued on the
        // quest guider are cleared each time the window shows.
        Open();
        ShowMainUI();
        FenreBex.GuideInstance<FenreBex.QuestGuider>.getInstance().ClearAllAction();
    }

    protected override void HideImp()
    {
        Close();
    }
    void ShowMainUI()
    {
        // Opens the attack tab only when attack mail exists and defense mail does not; with both
        // present, or both empty, the defense tab is shown.
        UserInfoManager uim = GameManager.UserInfoMgr;
        Boolean isAttackMailExist = CheckMailCount(uim, MailTypeEnum.MTE_ATTACK_CAMPAIGN);
        Boolean isDefenseMailExist = CheckMailCount(uim, MailTypeEnum.MTE_DEFEND_CAMPAIGN);

        if (isAttackMailExist && !isDefenseMailExist)
        {
            SelectAttackBtn();
        }
        else
        {
            SelectDefenseBtn();
        }

        // Each tab button sends its handler's name to this gameObject with a parameter of 0.
        SetButtonAttack(gameObject, "SelectAttackBtn", 0);
        SetButtonDefense(gameObject, "SelectDefenseBtn", 0);
        SetButtonLatestReplay(gameObject, "SelectLatestReplayBtn", 0);
    }
    void SelectAttackBtn()
    {
        // Activates the attack page, hides the others and shows the attack table. It then sets the
        // no-info notice by whether any attack mail exists, and fills cards only when it does.
        SetAttActive(true);
        SetDefActive(false);
        SetLasActive(false);

        ShowAttackTable();

        UserInfoManager uim = GameManager.UserInfoMgr;
        Boolean isAttackMailExist = CheckMailCount(uim, MailTypeEnum.MTE_ATTACK_CAMPAIGN);

        SetNoInfoActive(!isAttackMailExist);

        if (!isAttackMailExist)
        {
            return;
        }

        ShowAttackCardUI(uim);
    }
    void SelectDefenseBtn()
    {
        // Same flow as SelectAttackBtn for defense mail: switch pages, show the defense table, set
        // the no-info notice from the defense list's count, and fill cards only if that list is
        // non-empty.
        SetDefActive(true);
        SetAttActive(false);
        SetLasActive(false);

        ShowDenfenseTable();
        UserInfoManager uim = GameManager.UserInfoMgr;
        bool isDefenseMailExist = CheckMailCount(uim, MailTypeEnum.MTE_DEFEND_CAMPAIGN);

        SetNoInfoActive(!isDefenseMailExist);

        if (!isDefenseMailExist)
        {
            return;
        }

        ShowDefenseCardUI(uim);
    }
    void SelectLatestReplayBtn()
    {
        // Shows the latest-replay page and its table; ShowLatestReplayCardUI itself returns early
        // on a null or empty list.
        SetLasActive(true);
        SetAttActive(false);
        SetDefActive(false);

        ShowLatestReplayTable();
        UserInfoManager uim = GameManager.UserInfoMgr;
        LinkedList<ReplayData> newestReplayList = uim.GetNewestReplayList();
        Boolean isExist = newestReplayList != null ? newestReplayList.Count > 0 : true;

        SetNoInfoActive(!isExist);

        if (!isExist)
        {
            return;
        }

        ShowLatestReplayCardUI();
    }
    #endregion

    #region attack page ececute
    /// <summary>
    /// Fills attack cards from the attack mail list, newest first. The list inside UserInfoManager
    /// is sorted in place, so its stored order changes. Cards stop at the MaxListCount cap, leaving
    /// later mail undrawn.
    /// </summary>
    void ShowAttackCardUI(UserInfoManager uim)
    {
        List<MailInfo> mAttackLis = uim.mMailInfoDic[(Byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN];
        mAttackLis.Sort(SortList);
        Int32 index = 0;
        foreach (MailInfo item in mAttackLis)
        {
            if (index >= MaxListCount)
            {
                return;
            }

            MailAttackerParam param = new MailAttackerParam();

            // Each mail's byte payload is parsed into AttackCampaignMailData, then copied field by
            // field into a MailAttackerParam for display. The attacker side is taken from the
            // local user's nickname, icon and rank.
            AttackCampaignMailData data = AttackMailCampDataParse(item);

            param.campaignID = data.campaignID.GetValue();
            param.campaignTime = data.campaignTime.GetValue();
            param.defenderID = data.defenderID.GetValue();
            param.defenderName = data.defenderName.GetValue();
            param.campaignScore = data.campaignScore.GetValue();
            param.defenderScore = data.defenderScore.GetValue();
            param.scoreAlterType = data.scoreAlterType.GetValue();
            param.scoreAlterNum = data.scoreAlterNum.GetValue();
            param.snatchRes1Num = data.snatchRes1Num.GetValue();
            param.snatchRes2Num = data.snatchRes2Num.GetValue();
            param.defenderAchievementIconID = data.defenderAchievementIconID.GetValue();

            param.attackerName = uim.MyNickName;
            param.attackerIconID = uim.AchievementIconId;
            param.attackerScore = uim.MyRankNum;

            // A campaignScore of 0, 1 or 2 counts as a win and 3 or more as a loss; the same score
            // is cast to UI_Type_BattleEvaluate for the result card.
            param.isWin = param.campaignScore < 3;

            String timeAgo = string.Empty;
            // timeAgo receives the text TimeMgr builds for how long ago campaignTime was.
            GameManager.TimeMgr.GetOffTimeBaseOnNow(param.campaignTime, ref timeAgo);

            Int32 getPoint = 0;
            Int32 losePoint = 0;
            // scoreAlterNum is cast to Int32 and negated, so 15 becomes -15. Only getPoint is
            // passed to the card: a win shows 0, and a loss with scoreAlterNum 15 shows -15.
            if (param.isWin)
            {
                losePoint = -(Int32)param.scoreAlterNum;
            }
            else
            {
                getPoint = -(Int32)param.scoreAlterNum;
            }

            SetAttackCardActive(index, true);
            SetAttackPagePlayerInfo(index, (Int32)param.defenderAchievementIconID, param.defenderName, (Int32)param.defenderScore);
            SetAttackPageResult(index, param.isWin, (UI_Type_BattleEvaluate)param.campaignScore, (Int32)param.snatchRes1Num, (Int32)param.snatchRes2Num, getPoint, timeAgo);
            MailReplayParam btnPara = new MailReplayParam();
            btnPara.campaignID = param.campaignID;
            btnPara.mailID = item.id.GetValue();
            btnPara.index = index;
            // The replay data is deep-cloned per card. The share and replay buttons receive that
            // clone, while the main button receives the whole MailReplayParam, whose index matches
            // this card's slot.
            btnPara.replayData = item.replayData.DeepClone();
            SetAttackPageButtonShare(index, gameObject, "ButtonShareFun", btnPara.replayData);
            SetAttackPageButtonReplay(index, gameObject, "ButtonReplayFun", btnPara.replayData);
            SetAttackPageButtonMain(index, gameObject, "ClickMainButtonFun", btnPara);
            index++;
        }
    }
    #endregion

    #region defense page execute
    /// <summary>
    /// Defense counterpart of ShowAttackCardUI. It sorts the shared defense list in place newest
    /// first, parses each mail with DefendMailCampDataParse, fills up to MaxListCount cards and
    /// adds a revenge button to each one.
    /// </summary>
    void ShowDefenseCardUI(UserInfoManager uim)
    {
        List<MailInfo> mDefenseList = uim.mMailInfoDic[(Byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN];
        mDefenseList.Sort(SortList);
        Int32 index = 0;
        foreach (MailInfo item in mDefenseList)
        {
            if (index >= MaxListCount)
            {
                return;
            }

            MailDefenderParam defenseParma = new MailDefenderParam();
            DefendCampaignMailData data = DefendMailCampDataParse(item);

            defenseParma.campaignID = data.campaignID.GetValue();
            defenseParma.campaignTime = data.campaignTime.GetValue();
            defenseParma.attackerID = data.attackerID.GetValue();
            defenseParma.attackerName = data.attackerName.GetValue();
            defenseParma.campaignResult = data.campaignResult.GetValue();
            defenseParma.attackerScore = data.attackerScore.GetValue();

            defenseParma.scoreAlterType = data.scoreAlterType.GetValue();
            defenseParma.scoreAlterNum = data.scoreAlterNum.GetValue();
            defenseParma.snatchRes1Num = data.snatchRes1Num.GetValue();
            defenseParma.snatchRes2Num = data.snatchRes2Num.GetValue();
            defenseParma.isVenettaAlready = data.isVenettaAlready.GetValue();
            defenseParma.attackerAchievementIconID = data.attackerAchievementIconID.GetValue();

            defenseParma.defenderName = uim.MyNickName;
            defenseParma.defenderIconID = uim.AchievementIconId;
            defenseParma.defendererScore = uim.MyRankNum;

            defenseParma.isWin = defenseParma.campaignResult == 1;//1-进攻者失败，防守者胜利
            // An isVenettaAlready value of 1 marks the card as already revenged.
            bool isAlreadyVenetta = defenseParma.isVenettaAlready == 1;

            String timeAgo = string.Empty;
            GameManager.TimeMgr.GetOffTimeBaseOnNow(defenseParma.campaignTime, ref timeAgo);

            Int32 getPoint = 0;
            Int32 losePoint = 0;
            // Mirrors the attack case with the roles swapped: only losePoint reaches the card, so
            // a win shows 0 and a loss with scoreAlterNum 20 shows -20.
            if (defenseParma.isWin)
            {
                getPoint = -(Int32)defenseParma.scoreAlterNum;
            }
            else
            {
                losePoint = -(Int32)defenseParma.scoreAlterNum;
            }

            SetDefenseCardActive(index, true);
            SetDefensePagePlayerInfo(index, (Int32)defenseParma.attackerAchievementIconID, defenseParma.attackerName, (Int32)defenseParma.attackerScore);
            SetDefensePageResult(index, defenseParma.isWin, (Int32)defenseParma.snatchRes1Num, (Int32)defenseParma.snatchRes2Num, losePoint, timeAgo, isAlreadyVenetta);

            MailReplayParam btnPara = new MailReplayParam();
            btnPara.campaignID = defenseParma.campaignID;
            // attackerID is filled only on the defense side. Its index lets GoRevenge find this
            // mail again after re-sorting the same list.
            btnPara.attackerID = defenseParma.attackerID;
            btnPara.mailID = item.id.GetValue();
            btnPara.index = index;
            btnPara.replayData = item.replayData.DeepClone();
            SetDefensePageButtonShare(index, gameObject, "ButtonShareFun", btnPara.replayData);
            SetDefensePageButtonReplay(index, gameObject, "ButtonReplayFun", btnPara.replayData);
            SetDefensePageButtonRevenge(index, gameObject, "RevengeFun", btnPara);
            SetDefensePageButtonMain(index, gameObject, "ClickMainButtonFun", btnPara);

            index++;
        }
    }
    #endregion

    #region latest replay page execute
    /// <summary>
    /// Walks the newest-replay linked list from First to the end, with no MaxListCount cap, drawing
    /// one card per replay. One byte buffer is reused: each nickname's bytes are copied in, decoded
    /// as UTF-8, and the buffer is cleared before the next name.
    /// </summary>
    void ShowLatestReplayCardUI()
    {
        UserInfoManager uim = GameManager.UserInfoMgr;
        LinkedList<ReplayData> newestReplayList = uim.GetNewestReplayList();

        if (newestReplayList == null || newestReplayList.Count == 0)
        {
            return;
        }

        Int32 listLength = newestReplayList.Count;
        List<Byte> bindStrBuffer = new List<byte>();
        LinkedListNode<ReplayData> item = newestReplayList.First;

        Int32 index = 0;
        for (; item != null; item = item.Next)
        {
            ReplayData data = item.Value;

            Boolean isAttackWin = data.result.GetValue() == 1;//Result: 1：己方胜利 0：己方失败
            Int64 duration = data.duration.GetValue();
            // duration is formatted by BuildingInfoSpot.GetTimeString and shown in the time slot
            // of the result card.
            String timeStr = BuildingInfoSpot.GetTimeString(duration);

            SetLatestReplayCardActive(index, true);
            SetLatestReplayPageResult(index, isAttackWin, (UI_Type_BattleEvaluate)data.rank.GetValue(), timeStr);

            data.attackerNickName.ForEach((BYTE b) => { bindStrBuffer.Add(b.GetValue()); });
            string attackerName = System.Text.Encoding.UTF8.GetString(bindStrBuffer.ToArray());
            bindStrBuffer.Clear();
            data.defenderNickName.ForEach((BYTE b) => { bindStrBuffer.Add(b.GetValue()); });
            string defenderName = System.Text.Encoding.UTF8.GetString(bindStrBuffer.ToArray());
            bindStrBuffer.Clear();

            // The attacker icon is the local user's own achievement icon, while the defender icon
            // comes from the replay's achivementIconID.
            Int32 attackerIconId = uim.AchievementIconId;
            Int32 defenderIconId = (Int32)data.achivementIconID.GetValue();

            SetLatestReplayPageAttackerInfo(index, attackerIconId, attackerName);
            SetLatestReplayPageDefenderInfo(index, defenderIconId, defenderName);
            // Unlike the other pages, the replay button here receives the list's own ReplayData
            // object rather than a deep clone.
            SetLatestReplayPageButtonReplay(index, gameObject, "ButtonReplayFun", data);
            index++;
        }
    }

    #endregion


    #region Share\Replay\Revenge\ClickButton\View\Delete
    /// <summary>
    /// Asks for confirmation in a yes/no window built from Hints strings 3071 and 3072. Pressing
    /// yes sends ShareReplay to this gameObject with the same replay data.
    /// </summary>
    void ButtonShareFun(ReplayData replayData)
    {
        UI_ConfirmWnd_Data mConfirmWndData = HomelandUIMnger.ShowConfirmWnd(
            EConfirmWndType.YesNoWnd, UIOpenOption.None, 3071, 3072, StringReader_Type_Enum.Hints);

        mConfirmWndData.SetYNWndYesBtn(gameObject, "ShareReplay", replayData);
    }

    /// <summary>
    /// Posts a replay to zone chat. The text is Hints string 9014, with {0} filled by the attacker
    /// name and {1} by the defender name; both names are decoded as UTF-8 from the replay's byte
    /// lists.
    /// </summary>
    void ShareReplay(ReplayData replayData)
    {
        ChatContent content = new ChatContent();
        string chatTxt = UI_Manager.getInstance().Get_String(StringReader_Type_Enum.Hints, 9014);

        //分享Command， ReplayData里面读出来的字符串是N结束的， 还要继续bind，因此无法使用统一方法装变
        List<byte> bindSource = new List<byte>();
        replayData.attackerNickName.ForEach((BYTE b) => { bindSource.Add(b.GetValue()); });
        String attackName = System.Text.Encoding.UTF8.GetString(bindSource.ToArray());

        bindSource.Clear();
        replayData.defenderNickName.ForEach((BYTE b) => { bindSource.Add(b.GetValue()); });
        String defenderName = System.Text.Encoding.UTF8.GetString(bindSource.ToArray());
        bindSource.Clear();
        bindSource = null;

        chatTxt = string.Format(chatTxt, attackName, defenderName);
        content.text.SetValue(chatTxt);
        ChatDataItem item = new ChatDataItem();
        // The chat item carries type 4 and a replay body holding the original replayData, and it
        // is attached to content before the request is built.
        item.type.SetValue(4);
        item.body.replay = new ChatDataItem.BODY._Replay();
        item.body.replay.replayData = replayData;

        content.dataItems.Add(item);

        P_CZ_ZoneChat_Req shareMsg = new P_CZ_ZoneChat_Req();
        shareMsg.content = content;
        GameManager.NetMgr.SendNetMessage(shareMsg, false, false);
        HomelandUIMnger.Pop(UI_Manager.UI_ObjectType.ResObject_Confirm_Wnd);
    }

    void ButtonReplayFun(ReplayData replayData)
    {
        // Pushes the lineup window with the replay data as its open parameter.
        HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Mail_Lineup, replayData, UIOpenOption.None);
    }

    void RevengeFun(MailReplayParam par)
    {
        // When the player's shieldTime is above 0, revenge first goes through a yes/no window
        // (title 3030, content 3032) opened with HideParent. That window sends GoRevenge with the
        // same param on yes. With no shield time the code goes straight to GoRevenge.
        if (GameManager.UserInfoMgr.MyResources.shieldTime > 0)
        {
            UI_Confirm_YesOrNoWnd.Par confirmParam = new UI_Confirm_YesOrNoWnd.Par();
            confirmParam.titleID = 3030;
            confirmParam.contentID = 3032;
            confirmParam.yesMsgParam = par;
            confirmParam.msgRecv = gameObject;
            confirmParam.yesMsgHandler = "GoRevenge";
            HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_Confirm_YesOrNoWnd, confirmParam, UIOpenOption.HideParent);
        }
        else
        {
            GoRevenge(par);
        }
    }

    void GoRevenge(MailReplayParam par)
    {
        // The defense list is sorted again with SortList so that par.index, taken from the card's
        // slot, points at the same mail that ShowDefenseCardUI drew there.
        List<MailInfo> mDefenseList = GameManager.UserInfoMgr.mMailInfoDic[(Byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN];
        mDefenseList.Sort(SortList);
        MailInfo mIem = mDefenseList[par.index];

        DefendCampaignMailData data = DefendMailCampDataParse(mIem);
        data.isVenettaAlready.SetValue(1);

        // The revenge battle is prepared only when GameHomeland.gCtl exists, passing the
        // attacker's ID and the mail's ID.
        if (GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.PrepareForRevenge(data.attackerID.GetValue(), mIem.id.GetValue());
        }
    }

    /// <summary>
    /// Opens the shared action box over the clicked card and rebinds View and Delete to this card's
    /// param, replacing whatever the previous card had bound.
    /// </summary>
    void ClickMainButtonFun(MailReplayParam par)
    {
        Int32 index = par.index;
        SetBoxActive(index, true);
        SetButtonView(index, gameObject, "ViewOtherFun", par);
        SetButtonDelete(index, gameObject, "DeleteMailFun", par);
    }

    void ViewOtherFun(MailReplayParam par)
    {
    }

    /// <summary>
    /// Sends the delete request and closes the box; the removal from the local mail lists happens
    /// in OnDeleteMailSucess.
    /// </summary>
    void DeleteMailFun(MailReplayParam par)
    {
        P_CM_DeleteMail_Req envet = new P_CM_DeleteMail_Req();
        envet.id.SetValue(par.mailID);
        GameManager.NetMgr.SendNetMessage(envet, false, false);
        HideBoxActive();
    }

    /// <summary>
    /// 响应删除邮件消息
    /// </summary>
    /// <param name="mailID"></param>
    void OnDeleteMailSucess(UInt64 mailID)
    {
        // Searches the attack list, then the defense list, for the given mail ID. The first match
        // is removed and ShowMainUI redraws the window and reselects the tab. Returning right
        // after Remove keeps the loop from running on the shortened list. An unknown ID changes
        // nothing.
        UserInfoManager uim = GameManager.UserInfoMgr;
        List<MailInfo> mAttackLis = uim.mMailInfoDic[(Byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN];
        for (int i = 0; i < mAttackLis.Count; i++)
        {
            MailInfo mailInfo = mAttackLis[i];
            UInt64 curMailId = mailInfo.id.GetValue();
            if (curMailId == mailID)
            {
                mAttackLis.Remove(mailInfo);
                ShowMainUI();
                return;
            }
        }
        List<MailInfo> mDefenseList = uim.mMailInfoDic[(Byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN];
        for (int i = 0; i < mDefenseList.Count; i++)
        {
            MailInfo mailInfo = mDefenseList[i];
            UInt64 curMailId = mailInfo.id.GetValue();
            if (curMailId == mailID)
            {
                mDefenseList.Remove(mailInfo);
                ShowMainUI();
                return;
            }
        }
    }

    /// <summary>
    /// Comparer that puts the newest mail first: a larger sendTime sorts earlier. For example,
    /// times 200 and 100 give -1, so 200 leads; equal times return 0.
    /// </summary>
    int SortList(MailInfo info1, MailInfo info2)
    {
        Int32 time1 = info1.sendTime.GetValue();
        Int32 time2 = info2.sendTime.GetValue();

        if (time1 == time2)
            return 0;
        if (time1 > time2)
            return -1;//time1排前面
        else if (time1 < time2)
            return 1;
        return 0;
    }
    #endregion

    public void SetNoInfoActive(bool isShow)
    {
        mMainData.SetNoInfoActive(isShow);
    }

    #region Update the Main List Table
    public void SetButtonAttack(GameObject funTarget, string funName, object funPara)
    {
        mMainData.SetButtonAttack(funTarget, funName, funPara);
    }

    public void SetButtonDefense(GameObject funTarget, string funName, object funPara)
    {
        mMainData.SetButtonDefense(funTarget, funName, funPara);
    }

    public void SetButtonLatestReplay(GameObject funTarget, string funName, object funPara)
    {
        mMainData.SetButtonLatestReplay(funTarget, funName, funPara);
    }

    public void ShowAttackTable()
    {
        mMainData.ShowAttackTable();
    }

    public void ShowDenfenseTable()
    {
        mMainData.ShowDefenseTable();
    }

    public void ShowLatestReplayTable()
    {
        mMainData.ShowLatestReplayTable();
    }
    #endregion

    #region Update the Attack Card

    public void SetAttackCardActive(int index, bool val)
    {
        mAttackData.SetAttackCardActive(index, val);
    }

    public void SetAttackPagePlayerInfo(int index, int playerIconID, string playerName, int playerPoint)
    {
        mAttackData.SetAttackPagePlayerInfo(index, playerIconID, playerName, playerPoint);
    }
    /// <summary>
    /// gold and crystal receive snatchRes1Num and snatchRes2Num from ShowAttackCardUI, and getPoint
    /// receives the signed point change.
    /// </summary>
    public void SetAttackPageResult(int index, bool isWin, UI_Type_BattleEvaluate result, int gold, int crystal, int getPoint, string timeAgo)
    {
        mAttackData.SetAttackPageResult(index, isWin, result, gold, crystal, getPoint, timeAgo);
    }

    public void SetAttackPageButtonMain(int index, GameObject funTarget, string funName, object funPara)
    {
        mAttackData.SetAttackPageButtonMain(index, funTarget, funName, funPara);
    }

    public void SetAttackPageButtonShare(int index, GameObject funTarget, string funName, object funPara)
    {
        mAttackData.SetAttackPageButtonShare(index, funTarget, funName, funPara);
    }

    public void SetAttackPageButtonReplay(int index, GameObject funTarget, string funName, object funPara)
    {
        mAttackData.SetAttackPageButtonReplay(index, funTarget, funName, funPara);
    }
    #endregion

    #region Update the Defense Card

    public void SetDefenseCardActive(int index, bool val)
    {
        mDefenseData.SetDefenseCardActive(index, val);
    }
    public void SetDefensePagePlayerInfo(int index, int playerIconID, string playerName, int playerPoint)
    {
        mDefenseData.SetDefensePagePlayerInfo(index, playerIconID, playerName, playerPoint);
    }

    /// <summary>
    /// isRevenged receives the mail's isVenettaAlready flag, and getPoint receives losePoint from
    /// ShowDefenseCardUI.
    /// </summary>
    public void SetDefensePageResult(int index, bool isVictory, int gold, int crystal, int getPoint, string timeAgo, bool isRevenged)
    {
        mDefenseData.SetDefensePageResult(index, isVictory, gold, crystal, getPoint, timeAgo, isRevenged);
    }

    public void SetDefensePageButtonMain(int index, GameObject funTarget, string funName, object funPara)
    {
        mDefenseData.SetDefensePageButtonMain(index, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonShare(int index, GameObject funTarget, string funName, object funPara)
    {
        mDefenseData.SetDefensePageButtonShare(index, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonRevenge(int index, GameObject funTarget, string funName, object funPara)
    {
        mDefenseData.SetDefensePageButtonRevenge(index, funTarget, funName, funPara);
    }

    public void SetDefensePageButtonReplay(int index, GameObject funTarget, string funName, object funPara)
    {
        mDefenseData.SetDefensePageButtonReplay(index, funTarget, funName, funPara);
    }
    #endregion

    #region Update the LatestReplay Card

    public void SetLatestReplayCardActive(int index, bool val)
    {
        mLatestReplayData.SetLatestReplayCardActive(index, val);
    }
    public void SetLatestReplayPageAttackerInfo(int index, int playerIconID, string playerName)
    {
        mLatestReplayData.SetLatestReplayPageAttackerInfo(index, playerIconID, playerName);
    }

    public void SetLatestReplayPageDefenderInfo(int index, int playerIconID, string playerName)
    {
        mLatestReplayData.SetLatestReplayPageDefenderInfo(index, playerIconID, playerName);
    }

    public void SetLatestReplayPageResult(int index, bool isWin, UI_Type_BattleEvaluate result, string timeAgo)
    {
        mLatestReplayData.SetLatestReplayPageResult(index, isWin, result, timeAgo);
    }

    public void SetLatestReplayPageButtonMain(int index, GameObject funTarget, string funName, object funPara)
    {
        mLatestReplayData.SetLatestReplayPageButtonMain(index, funTarget, funName, funPara);
    }

    public void SetLatestReplayPageButtonReplay(int index, GameObject funTarget, string funName, object funPara)
    {
        mLatestReplayData.SetLatestReplayPageButtonReplay(index, funTarget, funName, funPara);
    }
    #endregion

    #region Show or Hide the Window
    void SetAttActive(bool val)
    {
        GameObject_Att.gameObject.SetActive(val);
    }
    void SetDefActive(bool val)
    {
        GameObject_Def.gameObject.SetActive(val);
    }
    void SetLasActive(bool val)
    {
        GameObject_Las.gameObject.SetActive(val);
    }

    public void SetButton_Close(GameObject funTarget, string funName, 
		                            int funPara = 0)
	{
		mMainData.SetButton_Close(funTarget, funName, funPara);
	}

	/// <summary>
	/// Open and Close activate or deactivate the whole window object; ShowImp and HideImp call
	/// them.
	/// </summary>
	public void Open()
	{
		gameObject.SetActive(true);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}

	#endregion
}
