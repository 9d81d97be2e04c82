/*
 * Runs the in-game mail dialog, with tabs for defence and attack battle reports, system mail and
 * player mail. TryOpenMailDlg merges pending attack mails into the shared per-type mail
 * dictionary, sorts each list newest first, fills tab badges and report rows, picks a starting tab
 * and shows the dialog. Each button gets the homeland object, the "SendHomelandAct" message and a
 * command built by HomelandUIMnger.PeekCmd, so presses come back into the public handlers here
 * with a row index, a campaign ID or a packed type-and-row value. Report rows come from the binary
 * payload of each mail, read by the two parse methods. Deletions only mark a mail until
 * CloseMailDlg purges the marked entries, so row indexes keep matching list positions while the
 * dialog is open.
 */
using UnityEngine;
using inch.dramevo;
using System;
using System.Collections.Generic;
using ObraDor;

public class MailDlgCtrl
{
    /// <summary>
    /// Cache for the mail list dialog object, filled on first read of UI_DlgObj and reused after
    /// that.
    /// </summary>
    private static GameObject dlgObj;
    /// <summary>
    /// Fetches the dialog from HomelandUIMnger only while the cache is null, so a destroyed or
    /// not-yet-fetched object is looked up again on the next access.
    /// </summary>
    private static GameObject UI_DlgObj
    {
        get
        {

            if (dlgObj == null)
            {
                dlgObj = HomelandUIMnger.GetGameObject(UI_Manager.UI_ObjectType.ResObject_MailList);
            }
            return dlgObj;

        }

    }

    /// <summary>
    /// Cache for the homeland controller's GameObject, which is the target of every
    /// "SendHomelandAct" button callback set up in this class.
    /// </summary>
    private static GameObject _homelandObj;
    private static GameObject HomelandObj
    {
        get
        {

            if (_homelandObj == null)
            {
                _homelandObj = GameHomeland.gCtl.gameObject;
            }
            return _homelandObj;

        }

    }

    /// <summary>
    /// Unread counts per mail type byte, six slots indexed by the type's integer value. Tab badges
    /// read them, and SetLastMailTabNumToZero and ResetNewMailNum clear them.
    /// </summary>
    public static int[] newMailCounter = new int[6];
    /// <summary>
    /// Attack mails waiting to be merged into the main mail dictionary. It must be assigned before
    /// TryOpenMailDlg runs, because that method reads its Count without a null check.
    /// </summary>
    public static List<MailInfo> NewAtkMailList;
    /// <summary>
    /// The tab that is currently shown. SetLastMailTabNumToZero uses it to decide which counter,
    /// badge and mail list to mark as read.
    /// </summary>
    static MailTypeEnum LastMailTabType = MailTypeEnum.MTE_DEFEND_CAMPAIGN;

    /// <summary>
    /// Comparison for List.Sort that puts newer mail first by comparing sendTime in reverse. With
    /// sendTime 200 for p1 and 100 for p2 it returns -1, so p1 sorts before p2. A null on either
    /// side counts as equal.
    /// </summary>
    static int MailCompare ( MailInfo p1, MailInfo p2 )
    {
        if(p1 == null || p2 == null){
            return 0;
        }
        if(p1.sendTime.GetValue() > p2.sendTime.GetValue()){
            return -1;
        }
        else if(p1.sendTime.GetValue() < p2.sendTime.GetValue()){
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Adds num to the unread counter of a type whose integer value is 0 to 5. Attack campaign mail
    /// is left out here, so its counter is not raised by this method.
    /// </summary>
    public static void setNewMailNum(MailTypeEnum type,int num)
    {
        if (Convert.ToInt32(type) >= 0 &&
        Convert.ToInt32(type) < 6)
        {
            if (type != MailTypeEnum.MTE_ATTACK_CAMPAIGN)
            {
                newMailCounter[Convert.ToInt32(type)] += num;
            }
        }
    }
    /// <summary>
    /// Opens the mail dialog and rebuilds its contents. It resets the report counts and badges to
    /// zero, merges NewAtkMailList, refreshes each type that has mail, picks the opening tab and
    /// then displays the dialog.
    /// </summary>
    public static void TryOpenMailDlg()
    {
        MyDebug.FmLogW("TryOpenMailDlg");
        
#region openMailDlg
        
        // Report counts and button badges start at zero, so a type that has no key in the
        // dictionary shows nothing left over from an earlier opening.
        UI_MailList_Manager.Set_Denfence_Replay_number(UI_DlgObj, 0);
        UI_MailList_Manager.Set_Attack_Replay_number(UI_DlgObj, 0);

        UI_MailList_Manager.SetButton_Def_Rp(UI_DlgObj,HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgDefTabButtonPress, 0)
            ,0);
        

        UI_MailList_Manager.SetButton_Atk_Rp(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgAtkTabButtonPress, 0)
            , 0);
            

        UI_MailList_Manager.SetButton_Sty_Msg(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgSysTabButtonPress, 0)
            , 0);
            

        UI_MailList_Manager.SetButton_Player_Msg(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgPlaTabButtonPress, 0)
            , 0);
            

        // Pending attack mails are merged into this dictionary by their own type byte. A mail
        // whose id is already in that type's list is skipped, and a missing type gets a new list.
        Dictionary<byte, List<MailInfo>> mails = GameManager.UserInfoMgr.MailInfoList;
        if (NewAtkMailList.Count > 0)
        {
            foreach (MailInfo newMail in NewAtkMailList)
            {
                ulong id = newMail.id.GetValue();
                byte type = newMail.type.GetValue();
                if (mails.ContainsKey(type))
                {
                    bool isExist = false;
                    List<MailInfo> pmail = mails[type];
                    // Linear search by id, so the merge costs the pending count times the list
                    // length.
                    foreach (MailInfo mail in pmail)
                    {
                        if (mail.id.GetValue() == id)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist)
                    {
                        mails[type].Add(newMail);
                    }
                }
                else
                {
                    mails[type] = new List<MailInfo>();
                    mails[type].Add(newMail);

                }
            }

            // Clearing after the merge stops the same pending mails from being checked again on
            // the next opening.
            NewAtkMailList.Clear();

        }

        // Goes through type bytes 0 to 5, the same range as newMailCounter. Only types that have a
        // key get sorted and refreshed.
        for(byte i = 0; i < 6; ++i){
            if(mails.ContainsKey(i)){
                List<MailInfo> mailList = mails[i];

                // Sorting comes before the rows are built. It gives the tab newest-first order,
                // and the row indexes passed to later handlers are positions in this sorted order.
                mailList.Sort(MailCompare);

                if (i == 2)// Defence 
                {
                    UI_MailList_Manager.SetButton_Def_Rp(UI_DlgObj, HomelandObj
                        , "SendHomelandAct"
                        , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgDefTabButtonPress, 0)
                         , newMailCounter[2]);
                    UI_MailList_Manager.Set_Denfence_Replay_number(UI_DlgObj, mailList.Count);
                    UpdateMailDlg_DefAtkTab(true);
                }
                else if (i == 1)//Attack
                {
                    // The attack tab badge is set to 0 here, while the defence, system and player
                    // badges show their newMailCounter slot.
                    UI_MailList_Manager.SetButton_Atk_Rp(UI_DlgObj, HomelandObj
                        , "SendHomelandAct"
                        , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgAtkTabButtonPress, 0)
                        , 0);
                    UI_MailList_Manager.Set_Attack_Replay_number(UI_DlgObj, mailList.Count);
                    UpdateMailDlg_DefAtkTab(false);
                }
                else if (i == 3)//System
                {
                    UI_MailList_Manager.SetButton_Sty_Msg(UI_DlgObj, HomelandObj
                       , "SendHomelandAct"
                       , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgSysTabButtonPress, 0)
                       , newMailCounter[3]);
                    UI_MailList_Manager.SetButton_Sty_Msg_Number(UI_DlgObj, mailList.Count);
                }
                else if (i == 0)// 0  Player
                {
                    UI_MailList_Manager.SetButton_Player_Msg(UI_DlgObj, HomelandObj
                      , "SendHomelandAct"
                      , HomelandUIMnger.PeekCmd(HomelandActCode.MailDlgPlaTabButtonPress, 0)
                      , newMailCounter[0]);
                    UI_MailList_Manager.SetButton_Player_Msg_Number(UI_DlgObj, mailList.Count);
                }

            }
        }     
        // Picks the opening tab. Attack mail with no defence mail opens the attack tab. Otherwise
        // the attack tab opens once when NeedCheckAtkFirst is set and this is not the first load,
        // and that flag is cleared. In every other case the defence tab opens and FirstLoadIn is
        // cleared.
        MailStorageType_Enum MailType = CheckMailTypeCtrl();
        if (MailType == MailStorageType_Enum.Mail_HasAtkNoDef)
        {
            // The tab press handlers set LastMailTabType and mark that tab's mail as read, so
            // choosing a tab here also sends the read-flag request for it.
            MailDlgAtkTabButtonPress();
            LastMailTabType = MailTypeEnum.MTE_ATTACK_CAMPAIGN;
        }
        else if (GameManager.UserInfoMgr.NeedCheckAtkFirst && !GameManager.UserInfoMgr.FirstLoadIn)
        {
            GameManager.UserInfoMgr.NeedCheckAtkFirst = false;

            MailDlgAtkTabButtonPress();
            LastMailTabType = MailTypeEnum.MTE_ATTACK_CAMPAIGN;
        }
        else
        {
            MailDlgDefTabButtonPress();
            GameManager.UserInfoMgr.FirstLoadIn = false;
            LastMailTabType = MailTypeEnum.MTE_DEFEND_CAMPAIGN;
        }

        UI_MailList_Manager.Display(UI_DlgObj);
        #endregion
    }

    /// <summary>
    /// Sorts the stored mail into four cases by whether the defence and attack lists hold any mail.
    /// A key with an empty list counts the same as a missing key.
    /// </summary>
    static MailStorageType_Enum CheckMailTypeCtrl()
    {

        bool hasAtk = false;
        bool hasDef = false;
        if (GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN) &&
          GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN].Count > 0)
        {
            hasDef = true;
        }
        if (GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN) &&
           GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN].Count > 0)
        {
            hasAtk = true;
        }

        if (hasAtk && hasDef)
        {
            return MailStorageType_Enum.Mial_HasAtkHasDef;

        }
        else if (hasAtk && !hasDef)
        {
            return MailStorageType_Enum.Mail_HasAtkNoDef;
        }
        else if (!hasAtk && hasDef)
        {
            return MailStorageType_Enum.Mail_NoAtkHasDef;
        }
        else
        {
            return MailStorageType_Enum.Mail_NoAtkNoDef;
        }

    }

    /// <summary>
    /// Reads a zero-terminated string from mMsgBuffer, starting at mReadPtr and scanning no further
    /// than mMsgSize. It decodes the bytes as UTF-8 and returns the index just past the terminator.
    /// For example, bytes 'A', 'B', 0 at positions 12 to 14 give strLen 2, the string "AB", and a
    /// return value of 15. If no zero byte is found before mMsgSize, it throws, and the calling
    /// parser catches that.
    /// </summary>
    static int ReadFromBuff(byte[] mMsgBuffer, int mReadPtr, int mMsgSize, out string OutStr)
    {
        ushort strLen = 0;
        bool bFindTail = false;
        for(int index = mReadPtr; index < mMsgSize; index++)
        {
            if (mMsgBuffer[index] == '\0')
            {
                bFindTail = true;
                break;
            }
            strLen++;
        }
        if(!bFindTail)
        {
            throw(new System.Exception("NetMsg ReadString Error:no string find"));
        }
        byte[] tmpdata = new byte[strLen];
        Array.ConstrainedCopy(mMsgBuffer, mReadPtr, tmpdata, 0, strLen);
        // Moves past the text and then one more byte for the terminator, so the caller's next
        // field starts straight after the string.
        mReadPtr += strLen;
        mReadPtr += 1;//'\0'

        //UTF-8 ,not use Unicode
        OutStr = new string(System.Text.Encoding.GetEncoding("utf-8").GetChars(tmpdata));
        return mReadPtr;
    }

    /// <summary>
    /// Reads a defence report payload at fixed offsets: a 4-byte campaign ID at 0, a 4-byte time at
    /// 4, a 4-byte attacker ID at 8, and the zero-terminated attacker name from 12. After the name
    /// come a result byte, a 4-byte attacker score, a score-change type byte, a 4-byte change
    /// amount, two 4-byte resource amounts, a revenge flag byte, and one byte read as the icon ID.
    /// With the name "Bob", the result byte sits at 16 and the icon byte at 35. Multi-byte values
    /// use BitConverter and the byte order of the running machine.
    /// </summary>
    public static DefendCampaignMailData DefendMailCampDataParse(MailInfo mailInfo) 
    {
        DefendCampaignMailData dataOut = new DefendCampaignMailData();
        List<byte> data = mailInfo.data.GetValue();
        string shortStr = string.Empty;

        // Any read past the end of the payload throws. The catch logs it and returns dataOut with
        // only the fields read before the failure set.
        try
        {
            int readIndex = 0;
            uint campaignID = System.BitConverter.ToUInt32(data.ToArray(), readIndex);

            dataOut.campaignID.SetValue(campaignID);
            readIndex += 4;
            int campaignTime = System.BitConverter.ToInt32(data.ToArray(), readIndex);
            dataOut.campaignTime.SetValue(campaignTime);
            // Used only for the log line below. It also fills shortStr with the formatted time
            // text.
            int offSecond = GameManager.TimeMgr.GetOffTimeBaseOnNow(campaignTime, ref shortStr);

            readIndex += 4;
            uint attackRoleID = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.attackerID.SetValue(attackRoleID);
            readIndex += 4;
            string attackerName;
            readIndex = ReadFromBuff(data.ToArray(), readIndex, data.Count, out attackerName);

            dataOut.attackerName.SetValue(attackerName);

            byte campaignResult = data[readIndex];
            dataOut.campaignResult.SetValue(campaignResult);
            readIndex += 1;
            uint attackerScore = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.attackerScore.SetValue(attackerScore);
            readIndex += 4;
            byte scoreAlterType = data[readIndex];
            dataOut.scoreAlterType.SetValue(scoreAlterType);
            readIndex += 1;
            uint scoreAlterNum = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            readIndex += 4;
            dataOut.scoreAlterNum.SetValue(scoreAlterNum);
            uint snatchRes1Num = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            readIndex += 4;
            dataOut.snatchRes1Num.SetValue(snatchRes1Num);
            uint snatchRes2Num = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            readIndex += 4;
            dataOut.snatchRes2Num.SetValue(snatchRes2Num);
            byte isVenettaAlready = data[readIndex];
            dataOut.isVenettaAlready.SetValue(isVenettaAlready);
            readIndex += 1;
            // Only a single byte is read for the icon ID here, while the attack layout reads four
            // bytes for its icon ID.
            uint attackerAchievementIconID = data[readIndex];
            
            dataOut.attackerAchievementIconID.SetValue(attackerAchievementIconID);

            MyDebug.FmLogW("Prase Mail(ID:{0},name:{1},type:{2}) Time:{3},{4},{5}", mailInfo.id.GetValue(), attackerName, mailInfo.type.GetValue(),
                campaignTime, offSecond, shortStr);

        }
        catch (System.Exception e)
        {
            MyDebug.FmLogW("Prase Mail(ID:{0},type:{1}) is error:{2}", mailInfo.id.GetValue(), mailInfo.type.GetValue(), e);

        }
        return dataOut;
    }

    /// <summary>
    /// Reads an attack report payload. The first 12 bytes and the string follow the defence layout,
    /// with the defender ID at offset 8 and the defender name from 12. Then come a one-byte battle
    /// grade, a 4-byte defender score, a score-change type byte, a 4-byte change amount, two 4-byte
    /// resource amounts, and a 4-byte icon ID. There is no revenge flag in this layout. On a read
    /// error it logs and returns the fields filled so far.
    /// </summary>
    public static AttackCampaignMailData AttackMailCampDataParse(MailInfo mailInfo) 
    {

        AttackCampaignMailData dataOut = new AttackCampaignMailData();
        List<byte> data = mailInfo.data.GetValue();
        string shortStr = string.Empty;

        try
        {
            int readIndex = 0;
            uint campaignID = System.BitConverter.ToUInt32(data.ToArray(), readIndex);

            dataOut.campaignID.SetValue(campaignID);
            readIndex += 4;

            int campaignTime = System.BitConverter.ToInt32(data.ToArray(), readIndex);
            dataOut.campaignTime.SetValue(campaignTime);

            readIndex += 4;
            uint defenderID = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.defenderID.SetValue(defenderID);
            readIndex += 4;
            string defenderName;
            readIndex = ReadFromBuff(data.ToArray(), readIndex, data.Count, out defenderName);

            dataOut.defenderName.SetValue(defenderName);

            // The grade byte is later cast to UI_Type_BattleEvaluate when the attack rows are
            // built.
            byte campaignScore = data[readIndex];
            dataOut.campaignScore.SetValue(campaignScore);
            readIndex += 1;
            uint defenderScore = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.defenderScore.SetValue(defenderScore);
            readIndex += 4;

            byte scoreAlterType = data[readIndex];
            dataOut.scoreAlterType.SetValue(scoreAlterType);
            readIndex += 1;
            uint scoreAlterNum = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.scoreAlterNum.SetValue(scoreAlterNum);
            readIndex += 4;

            uint snatchRes1Num = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.snatchRes1Num.SetValue(snatchRes1Num);
            readIndex += 4;

            uint snatchRes2Num = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.snatchRes2Num.SetValue(snatchRes2Num);
            readIndex += 4;

            uint defenderAchievementIconID = System.BitConverter.ToUInt32(data.ToArray(), readIndex);
            dataOut.defenderAchievementIconID.SetValue(defenderAchievementIconID);

            int offSecond = GameManager.TimeMgr.GetOffTimeBaseOnNow(campaignTime, ref shortStr);

        }
        catch (System.Exception e)
        {
            MyDebug.FmLogW("Prase Mail(ID:{0},type:{1}) is error:{2}", mailInfo.id.GetValue(), mailInfo.type.GetValue(), e);

        }
        return dataOut;
    }
	
    //Defence(true),attack(false)
    static void UpdateMailDlg_DefAtkTab(bool isDefTab)
    {
        
        // Fills every row of the defence tab (true) or attack tab (false) from the mail list of
        // the matching type. It does nothing when that type has no key.
        byte mailType = isDefTab ? (byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN : (byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN;
        if(GameManager.UserInfoMgr.MailInfoList.ContainsKey(mailType))
        {
            List<MailInfo> mailList = GameManager.UserInfoMgr.MailInfoList[mailType];
            // A null entry is skipped, but index still advances, so UI row numbers always equal
            // list positions. Button commands rely on this because they carry index.
            for (int index = 0; index < mailList.Count;index++ )
            {
                MailInfo tmpData = mailList[index];
                if(tmpData != null)
                {

                    string shortStr = string.Empty;
                    if(isDefTab)
                    {
                        DefendCampaignMailData tmpDefData = DefendMailCampDataParse(tmpData);
                        bool isInVenetta = tmpDefData.isVenettaAlready.GetValue() == 1 ? true : false;
                        int offSecond = GameManager.TimeMgr.GetOffTimeBaseOnNow(tmpDefData.campaignTime.GetValue(), ref shortStr);
                        // A score-change type of 1 turns the amount negative. For example, an
                        // amount of 30 with type 1 shows as -30, and any other type shows +30.
                        int mark = (int)tmpDefData.scoreAlterNum.GetValue();
                        if (tmpDefData.scoreAlterType.GetValue() == 1)
                            mark = 0 - mark;
                        UI_MailList_Manager.Set_Denfence_Replay_List(UI_DlgObj, index,
                            tmpDefData.attackerName.GetValue(),
                          (int)tmpDefData.attackerAchievementIconID.GetValue(),
                          (int)tmpDefData.attackerScore.GetValue(),
                          shortStr,
                          tmpDefData.campaignResult.GetValue() == 1 ? true : false,
                          mark,
                          (int)tmpDefData.snatchRes1Num.GetValue(),
                          (int)tmpDefData.snatchRes2Num.GetValue()
                          );
                        // The main and revenge buttons carry the row index. The share and replay
                        // buttons carry the campaign ID cast to int.
                        UI_MailList_Manager.Set_Denfence_Replay_List_MainBotton(UI_DlgObj, index
                            , HomelandObj
                            , "SendHomelandAct"
                            , HomelandUIMnger.PeekCmd(HomelandActCode.OpenDefMailMenu, index)); //Index sent Main Button
                        UI_MailList_Manager.Set_Denfence_Replay_List_ShareBotton(UI_DlgObj, index
                            , HomelandObj
                            , "SendHomelandAct"
                            , HomelandUIMnger.PeekCmd(HomelandActCode.OpenShareMenu, (int)tmpDefData.campaignID.GetValue()), false); // Campain ID
                        UI_MailList_Manager.Set_Denfence_Replay_List_ReplayBotton(UI_DlgObj, index
                            , HomelandObj
                            , "SendHomelandAct"
                            , HomelandUIMnger.PeekCmd(HomelandActCode.OpenReplayMenu, (int)tmpDefData.campaignID.GetValue())
                            , true);//CampaignID


                        // The revenge option is offered only when the revenge flag byte in the
                        // payload is not 1.
                        UI_MailList_Manager.Set_Denfence_Replay_List_CanRevenge(UI_DlgObj, index, !isInVenetta);
                        UI_MailList_Manager.Set_Denfence_Replay_List_RevengeBotton(UI_DlgObj, index
                            , GameHomeland.gCtl.gameObject
                            , "SendHomelandAct"
                            , HomelandUIMnger.PeekCmd(HomelandActCode.RevengeBotton, index)
                            , true); //Index sent Main Button
                    }
                    else
                    {
                        AttackCampaignMailData tmpDefData = AttackMailCampDataParse(tmpData);
                        int offSecond = GameManager.TimeMgr.GetOffTimeBaseOnNow(tmpDefData.campaignTime.GetValue(), ref shortStr);
                        int mark = (int)tmpDefData.scoreAlterNum.GetValue();
                        if (tmpDefData.scoreAlterType.GetValue() == 1)
                            mark = 0 - mark;
                        UI_MailList_Manager.Set_Attack_Replay_List(UI_DlgObj, index,
                          tmpDefData.defenderName.GetValue(),
                          (int)tmpDefData.defenderAchievementIconID.GetValue(),
                          (int)tmpDefData.defenderScore.GetValue(),
                          shortStr,
                          (UI_Type_BattleEvaluate)Convert.ToInt32(tmpDefData.campaignScore.GetValue()),
                          mark,
                          (int)tmpDefData.snatchRes1Num.GetValue(),
                          (int)tmpDefData.snatchRes2Num.GetValue()
                          );
                        UI_MailList_Manager.Set_Attack_Replay_List_MainBotton(UI_DlgObj, index
                            , HomelandObj
                            , "SendHomelandAct"
                            , HomelandUIMnger.PeekCmd(HomelandActCode.OpenAtkMailMenu, index)); //Index sent Main Button                       
                        UI_MailList_Manager.Set_Attack_Replay_List_ShareBotton(UI_DlgObj, index
                          , HomelandObj
                          , "SendHomelandAct"
                          , HomelandUIMnger.PeekCmd(HomelandActCode.OpenShareMenu, (int)tmpDefData.campaignID.GetValue()), false); // Campain ID
                        UI_MailList_Manager.Set_Attack_Replay_List_ReplayBotton(UI_DlgObj, index
                            , HomelandObj
                          , "SendHomelandAct"
                          , HomelandUIMnger.PeekCmd(HomelandActCode.OpenReplayMenu, (int)tmpDefData.campaignID.GetValue()), true); // Campain ID

                    }
                }
            }
        }


    }

    /// <summary>
    /// Sets the counter of a type whose integer value is 0 to 5 back to zero. Other values are
    /// ignored.
    /// </summary>
    static  void ResetNewMailNum(MailTypeEnum type)
    {
        if (Convert.ToInt32(type) >= 0 &&
        Convert.ToInt32(type) < 6)
        {
            newMailCounter[Convert.ToInt32(type)] = 0;
            
        }
    }

    /// <summary>
    /// Marks all mail in the current tab as read. It zeroes the tab's counter and badge, and
    /// changes each MS_NEW mail to MS_OLD, taking one off GameManager.UserInfoMgr.newMailNum for
    /// each. It then refreshes the homeland mail count and sends one read-flag request listing the
    /// ids it collected. No request is sent when nothing was new.
    /// </summary>
    static void SetLastMailTabNumToZero()
    {
        // This indexes newMailCounter with no range check. The tab handlers here only ever set
        // LastMailTabType to one of four mail types.
        newMailCounter[Convert.ToInt32(LastMailTabType)] = 0;
        List<MailID> needToRead = new List<MailID>();
        
        // Only the four tab types have a branch. For any other value, just the counter line above
        // and the count refresh below take effect.
        if (LastMailTabType == MailTypeEnum.MTE_DEFEND_CAMPAIGN)
        {
            UI_MailList_Manager.SetButton_Def_Rp_Number(UI_DlgObj, 0);
            ResetNewMailNum(MailTypeEnum.MTE_DEFEND_CAMPAIGN);

            if(GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN))
            {
                List<MailInfo> MList = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN];
                foreach(MailInfo mail in MList)
                {
                    if (mail.status.GetValue() == (byte)MailStatus.MS_NEW)
                    {
                        mail.status.SetValue((byte)MailStatus.MS_OLD);
                        // The global count goes down once per mail that changes from new to old. A
                        // mail that is already old is not counted again.
                        GameManager.UserInfoMgr.newMailNum--;
                        needToRead.Add(mail.id.DeepClone());
                    }
                }
            }
        }
        else if (LastMailTabType == MailTypeEnum.MTE_ATTACK_CAMPAIGN)
        {
            UI_MailList_Manager.SetButton_Atk_Rp_Number(UI_DlgObj, 0);
            ResetNewMailNum(MailTypeEnum.MTE_ATTACK_CAMPAIGN);

            if (GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN))
            {
                List<MailInfo> MList = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN];
                foreach (MailInfo mail in MList)
                {
                    if (mail.status.GetValue() == (byte)MailStatus.MS_NEW)
                    {
                        mail.status.SetValue((byte)MailStatus.MS_OLD);
                        GameManager.UserInfoMgr.newMailNum--;
                        needToRead.Add(mail.id.DeepClone());
                    }
                }
            }
        }
        else if (LastMailTabType == MailTypeEnum.MTE_SYSTEM)
        {
            UI_MailList_Manager.SetButton_Sty_Msg_Number(UI_DlgObj, 0);
            ResetNewMailNum(MailTypeEnum.MTE_SYSTEM);

            if (GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_SYSTEM))
            {
                List<MailInfo> MList = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_SYSTEM];
                foreach (MailInfo mail in MList)
                {
                    if (mail.status.GetValue() == (byte)MailStatus.MS_NEW)
                    {
                        mail.status.SetValue((byte)MailStatus.MS_OLD);
                        GameManager.UserInfoMgr.newMailNum--;
                        needToRead.Add(mail.id.DeepClone());
                    }
                }
            }
        }
        else if (LastMailTabType == MailTypeEnum.MTE_NORMAL)
        {
            UI_MailList_Manager.SetButton_Player_Msg_Number(UI_DlgObj, 0);
            ResetNewMailNum(MailTypeEnum.MTE_NORMAL);

            if (GameManager.UserInfoMgr.MailInfoList.ContainsKey((byte)MailTypeEnum.MTE_NORMAL))
            {
                List<MailInfo> MList = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_NORMAL];

                foreach (MailInfo mail in MList)
                {
                    if (mail.status.GetValue() == (byte)MailStatus.MS_NEW)
                    {
                        mail.status.SetValue((byte)MailStatus.MS_OLD);
                        GameManager.UserInfoMgr.newMailNum--;
                        needToRead.Add(mail.id.DeepClone());
                    }
                }
            }
        }

        GameHomeland.gCtl.ShowNewMailCount();
        if(needToRead.Count > 0)
        {
            P_CM_SetMailReadFlag_Req setReaded = new P_CM_SetMailReadFlag_Req();
            foreach (MailID id in needToRead)
            {
                DWORD tmpdDword = new DWORD();
                // The request carries ids as 32-bit words, so each mail id is cast down to uint
                // here.
                tmpdDword.SetValue((uint)id.GetValue());
                setReaded.vecReadMail.Add(tmpdDword);
            }

            GameManager.NetMgr.SendNetMessage(setReaded, false, false);
        }
    }
    /// <summary>
    /// Sets LastMailTabType before calling SetLastMailTabNumToZero, because that method reads the
    /// field to choose which tab to mark as read. The other three tab handlers follow the same
    /// order.
    /// </summary>
    public static void MailDlgDefTabButtonPress()
    {
        LastMailTabType = MailTypeEnum.MTE_DEFEND_CAMPAIGN;
        SetLastMailTabNumToZero();
        MyDebug.FmLogW("MailDlgDefTabButtonPress");
        UI_MailList_Manager.Show_DenfenceList(UI_DlgObj);
    }



    public static void MailDlgAtkTabButtonPress()
    {
        LastMailTabType = MailTypeEnum.MTE_ATTACK_CAMPAIGN;
        SetLastMailTabNumToZero();
        MyDebug.FmLogW("MailDlgAtkTabButtonPress");
        UI_MailList_Manager.Show_AttackList(UI_DlgObj);

    }

    public static void MailDlgSysTabButtonPress()
    {
        LastMailTabType = MailTypeEnum.MTE_SYSTEM;
        SetLastMailTabNumToZero();
        MyDebug.FmLogW("MailDlgSysTabButtonPress");
        UI_MailList_Manager.Show_System_Msg(UI_DlgObj);

    }
    public static void MailDlgPlaTabButtonPress()
    {
        LastMailTabType = MailTypeEnum.MTE_NORMAL;
        SetLastMailTabNumToZero();
        MyDebug.FmLogW("MailDlgPlaTabButtonPress");
        UI_MailList_Manager.Show_Player_Msg(UI_DlgObj);
    }

    /// <summary>
    /// Opens the action menu for defence row Index. The view and target buttons carry the row
    /// index, the message button carries 0, and the delete button carries a packed type-and-row
    /// value.
    /// </summary>
    public static void OpenDefMailMenu(int Index)
    {
        MyDebug.FmLogW("OpenDefMailMenu:{0}", Index);
        UI_MailList_Manager.Show_Denfence_List_Menu(UI_DlgObj, (int)Index);

        UI_MailList_Manager.Set_List_Denfence_Button_Check(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailViewUser_Defence,Index));

        

        UI_MailList_Manager.Set_List_Denfence_Button_Taget(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailTagetedUser,Index),false);

          
        UI_MailList_Manager.Set_List_Denfence_Button_Msg(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailSendMsg2User, 0));

         

        UI_MailList_Manager.Set_List_Denfence_Button_Delete(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.DeleteMail, (byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN * 256 | (byte)Index));
            
    }
    /// <summary>
    /// Attack version of the row menu. It has view, message and delete buttons and no target
    /// button, and delete packs the attack type into the high byte.
    /// </summary>
    public static void OpenAtkMailMenu(int Index)
    {
        MyDebug.FmLogW("OpenAtkMailMenu:{0}", Index);
        UI_MailList_Manager.Show_Attack_List_Menu(UI_DlgObj, (int)Index);

        UI_MailList_Manager.Set_List_Attack_Button_Check(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailViewUser_Attack, Index));

        UI_MailList_Manager.Set_List_Attack_Button_Msg(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.MailSendMsg2User, 0));

        UI_MailList_Manager.Set_List_Attack_Button_Delete(UI_DlgObj
            , HomelandObj
            , "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.DeleteMail, (byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN * 256 | (byte)Index));
            
    }


    /// <summary>
    /// Shows the coming-soon message window. The same happens in OpenShareMenu, MailTagetedUser and
    /// MailSendMsg2User.
    /// </summary>
    public static void OpenReplayMenu(int campaignID)
    {
        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
    }

    public static void OpenShareMenu(int campaignID)
    {
        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
    }

    /// <summary>
    /// Reuses the information box kept on GameManager, or creates one and stores it there. It sets
    /// up the box as a yes/no prompt with its text and title from the hint text table. Yes sends
    /// the revenge confirmation with the row index, and No sends the close command.
    /// </summary>
    public static void ShowConfirmRevergeWnd(HomelandMsgEnum tittle, HomelandMsgEnum content,int index)
    {
        String_Hits_Reader reader = DataReaderClassEx<TextInfo, String_Hits_Reader>.getInstance();
        GameObject infoBoxObj = GameManager._GMgr.UI_InformationBox;
        if (infoBoxObj == null)
        {
            infoBoxObj = UI_Manager.getInstance().CreateUI(UI_Manager.UI_ObjectType.ResObject_InformationBox);
            GameManager._GMgr.UI_InformationBox = infoBoxObj;
        }
        UI_InformationBox_Manager.SetType(GameManager._GMgr.UI_InformationBox, UI_Type_Message.YN);
        UI_InformationBox_Manager.Set_YN_Text(GameManager._GMgr.UI_InformationBox, reader.getInfo(3032).content.GetValue());
        UI_InformationBox_Manager.Set_YN_TitleText(GameManager._GMgr.UI_InformationBox, reader.getInfo(3030).content.GetValue());
        UI_InformationBox_Manager.Set_YN_ButtonFunction_Yes(GameManager._GMgr.UI_InformationBox
            , GameHomeland.gCtl.gameObject, "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.ConfirmRevenWithoutShieldTime, index));

            

        UI_InformationBox_Manager.Set_YN_ButtonFunction_NO(GameManager._GMgr.UI_InformationBox
            , GameHomeland.gCtl.gameObject, "SendHomelandAct"
            , HomelandUIMnger.PeekCmd(HomelandActCode.CloseRevenWithoutShieldTime, 0));

        UI_InformationBox_Manager.Display(GameManager._GMgr.UI_InformationBox);
    }

    /// <summary>
    /// Hides the shared information box only when one exists, so calling it before any box was
    /// created does nothing.
    /// </summary>
    public static void CloseConfirmWnd()
    {
        if (GameManager._GMgr.UI_InformationBox != null)
        {
            UI_InformationBox_Manager.Disappear(GameManager._GMgr.UI_InformationBox);
        }
    }

    /// <summary>
    /// When the player's shield time is above zero, a confirmation is shown first, and the player's
    /// Yes comes back through ConfirmRevenge. Otherwise the revenge starts straight away.
    /// </summary>
    public static void ClickRevengeButton(int index)
    {
        if (GameManager.UserInfoMgr.MyResources.shieldTime > 0)
            ShowConfirmRevergeWnd(HomelandMsgEnum.Tittle_InShieldTime
                , HomelandMsgEnum.Content_ConfirmToRevenge, index);
        else
            DoRevenge(index);
    }

    /// <summary>
    /// Closes the confirmation box before starting the revenge for the same defence row index.
    /// </summary>
    public static void ConfirmRevenge(int index)
    {
        CloseConfirmWnd();
        DoRevenge(index);
    }

    /// <summary>
    /// Index is a row of the sorted defence list and must be in range, because the list is indexed
    /// directly. The attacker ID from the parsed payload and the mail's id go to PrepareForRevenge,
    /// which is called only when the homeland controller exists. The revenge flag is set on the
    /// newly parsed copy, not in the mail's payload bytes.
    /// </summary>
    static void DoRevenge(int index)
    {

        List<MailInfo> mails = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN];
        MailInfo mailInfo = mails[index];
        DefendCampaignMailData data = DefendMailCampDataParse(mailInfo);

        data.isVenettaAlready.SetValue(1);
        if(GameHomeland.gCtl != null)
        {
            GameHomeland.gCtl.PrepareForRevenge(data.attackerID.GetValue(), mailInfo.id.GetValue());
        }
    }

    /// <summary>
    /// Removes every mail with status Mail_Toclear from type lists 0 to 5. After each removal the
    /// scan starts again at position 0. For example, statuses [clear, keep, clear] become [keep,
    /// clear] and then [keep].
    /// </summary>
    static void DeleteAllMailMaked()
    {
        for(byte type = 0; type < 6; type++)
        {
            if (GameManager.UserInfoMgr.MailInfoList.ContainsKey(type))
            {
                int index = 0;
                for ( ; index < GameManager.UserInfoMgr.MailInfoList[type].Count; )
                {
                    if (GameManager.UserInfoMgr.MailInfoList[type][index].status.GetValue() == (byte)MailStatus.Mail_Toclear)
                    {
                        GameManager.UserInfoMgr.MailInfoList[type].RemoveAt(index);
                        index = 0;
                    }
                    else
                        index++;

                }                                 
            }
        }

    }
    /// <summary>
    /// Unpacks the value from the delete button: the high byte is the mail type and the low byte is
    /// the row. The mail is only marked Mail_Toclear and the server is sent a delete request. The
    /// entry stays in the list until CloseMailDlg, so the other rows keep their indexes. The type
    /// must have a key, because the lookup is not guarded.
    /// </summary>
    public static void DeleteMail(int Index)
    {
        byte type = (byte)(Index >> 8);
        byte index = (byte)((byte)Index & 255);

        if (GameManager.UserInfoMgr.MailInfoList[type].Count > index)
        {
            GameManager.UserInfoMgr.MailInfoList[type][index].status.SetValue((byte)MailStatus.Mail_Toclear);
            //send to server
            P_CM_DeleteMail_Req delMail = new P_CM_DeleteMail_Req();
            delMail.id.SetValue((UInt32)GameManager.UserInfoMgr.MailInfoList[type][index].id.GetValue());
            GameManager.NetMgr.SendNetMessage(delMail, false, false);

            // Only the attack and defence tabs have a row removed from the UI here. Both action
            // menus are then hidden, whether or not the row was in range.
            if (type == (byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN)
                UI_MailList_Manager.Remove_Attack_Replay_List(UI_DlgObj, index);
            else if (type == (byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN)
                UI_MailList_Manager.Remove_Denfence_Replay_List(UI_DlgObj, index);
            
        }
        UI_MailList_Manager.Hide_Denfence_List_Menu(UI_DlgObj);
        UI_MailList_Manager.Hide_Attack_List_Menu(UI_DlgObj);
    }

    public static void MailTagetedUser(int Index)
    {

        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
        
    }

    public static void MailSendMsg2User(int Index)
    {
        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ComingSoon, GameStateEnum.GameState_None);
    }

    /// <summary>
    /// Reads the 4-byte value at payload offset 8, which is the attacker ID in the defence layout,
    /// and sends a request to view that player's homeland. It closes both row menus first.
    /// </summary>
    public static void MailViewUser_Defence(int Index)
    {
        UI_MailList_Manager.Hide_Denfence_List_Menu(UI_DlgObj);
        UI_MailList_Manager.Hide_Attack_List_Menu(UI_DlgObj);
        MailInfo mail = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_DEFEND_CAMPAIGN][Index];
        byte[] pData = mail.data.GetValue().ToArray();
        UInt32 attackerID = BitConverter.ToUInt32(pData, 8);

        P_CZ_WatchOtherLandInfo_Req req = new P_CZ_WatchOtherLandInfo_Req();
        req.roleID.SetValue(Convert.ToUInt32(attackerID));
        GameManager.NetMgr.SendNetMessage(req, false, false);
    }
    /// <summary>
    /// Offset 8 is the defender ID in the attack layout, so this asks to view the defender's
    /// homeland. Unlike the defence version, it leaves the menus open.
    /// </summary>
    public static void MailViewUser_Attack(int Index)
    {
        MailInfo mail = GameManager.UserInfoMgr.MailInfoList[(byte)MailTypeEnum.MTE_ATTACK_CAMPAIGN][Index];
        byte[] pData = mail.data.GetValue().ToArray();
        UInt32 attackerID = BitConverter.ToUInt32(pData, 8);

        P_CZ_WatchOtherLandInfo_Req req = new P_CZ_WatchOtherLandInfo_Req();
        req.roleID.SetValue(Convert.ToUInt32(attackerID));
        GameManager.NetMgr.SendNetMessage(req, false, false);

    }

    /// <summary>
    /// Purges the mail marked for deletion before closing the dialog. Row indexes handed out while
    /// the dialog was open are not valid after this.
    /// </summary>
    public static void CloseMailDlg()
    {
        DeleteAllMailMaked();
        MyDebug.FmLogW("CloseMailDlg");
        UI_MailList_Manager.Close(UI_DlgObj);
    }
}

/// <summary>
/// Declares a class with no members.
/// </summary>
public class QuestDlgCtrl
{


}
