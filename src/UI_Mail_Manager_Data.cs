/*
 * Holds the mail window's shared definitions and helpers: the card cap, the param structs handed
 * to card buttons, the popup box that appears over a clicked card, and the parsers for a mail's
 * raw byte payload. The parsers read fields at a moving offset with BitConverter, which follows
 * the machine's byte order, and read names as zero-terminated UTF-8 through ReadFromBuff. A parse
 * failure is logged and the partly filled data object is still returned, so fields after the
 * failing one keep their defaults.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using ObraDor;

using inch.dramevo;                 // 引用 Protocol 相关类别

public partial class UI_Mail_Manager_Data : UI_Base_Data
{
    /// <summary>
    /// Caps the attack and defense pages at 8 cards each; later mail in a sorted list is not drawn.
    /// </summary>
    private const Int32 MaxListCount = 8;

    #region MailData定义
    /// <summary>
    /// Display copies of parsed attack or defense mail plus the local player's side, built per card
    /// and discarded after drawing.
    /// </summary>
    private struct MailAttackerParam
    {
        public UInt32 campaignID;
        public Int32 campaignTime;
        public UInt32 defenderID;
        public String defenderName;
        public Byte campaignScore;
        public UInt32 defenderScore;
        public Byte scoreAlterType;
        public UInt32 scoreAlterNum;
        public UInt32 snatchRes1Num;
        public UInt32 snatchRes2Num;
        public UInt32 defenderAchievementIconID;
        public String attackerName;
        public Int32 attackerIconID;
        public Int32 attackerScore;
        public Boolean isWin;
    }

    private struct MailDefenderParam
    {
        public UInt32 campaignID;
        public Int32 campaignTime;
        public UInt32 attackerID;
        public String attackerName;
        public Byte campaignResult;
        public UInt32 attackerScore;
        public Byte scoreAlterType;
        public UInt32 scoreAlterNum;
        public UInt32 snatchRes1Num;
        public UInt32 snatchRes2Num;
        public Byte isVenettaAlready;
        public UInt32 attackerAchievementIconID;
        public String defenderName;
        public Int32 defenderIconID;
        public Int32 defendererScore;
        public Boolean isWin;
    }

    /// <summary>
    /// Passed as an object to the button handlers, so each binding boxes its own copy. index is the
    /// card slot and, after the same sort, the mail's position in its list.
    /// </summary>
    private struct MailReplayParam
    {
        public UInt64 mailID;             //邮件ID
        public UInt32 campaignID;         //战斗ID
        public Int32 index;               //作为数组index
        public ReplayData replayData;     //Replay的dataItem

        public UInt32 attackerID;         //复仇 进攻者ID
    }
    #endregion

    #region 逻辑　
    void Awake()
    {
        // Button_Black is bound once to hide the action box.
        UI_Manager.SetButtonFunction(Button_Black, gameObject, "HideBoxActive", 0);
    }
    #region 邮件盒子
    /// <summary>
    /// Positions the action button over a card and shows the box. The page is chosen by which of
    /// GameObject_Att, GameObject_Def and GameObject_Las is non-null, checked in that order; if
    /// none is set the box stays hidden. The card button's world position under Camera_ReplayList
    /// is turned into a screen point, then back into world space under Camera_MenuItem, so the
    /// button lands at the same screen spot in the menu's view.
    /// </summary>
    public void SetBoxActive(Int32 index,Boolean val)
    {
        //获得页面上Button的坐标系
        Vector3 buttonPosInPage = Vector3.zero;
        if (GameObject_Att != null)
        {
            buttonPosInPage = mAttackData.AttackListSub[index].Button_Main.transform.position;
        }
        else if(GameObject_Def != null)
        {
            buttonPosInPage = mDefenseData.DefenseListSub[index].Button_Main.transform.position;
        }
        else if (GameObject_Las != null)
        {
            buttonPosInPage = mLatestReplayData.LatestReplaySubList[index].Button_Main.transform.position;
        }
        else
        {
            return;
        }

        //获得Page上Button的屏幕坐标系
        Vector3 buttonPosInWindow = Camera_ReplayList.WorldToScreenPoint(buttonPosInPage);
        //获得MenuItem上Button的坐标系
        Vector3 buttonPosInMenu = Camera_MenuItem.ScreenToWorldPoint(buttonPosInWindow);
        GameObject_Btn.transform.position = buttonPosInMenu;

        GameObject_Box.SetActive(true);
    }
    public void HideBoxActive()
    {
        GameObject_Box.SetActive(false);
    }
    /// <summary>
    /// View and Delete are single shared buttons, so each call replaces the previous binding
    /// whatever the index.
    /// </summary>
    public void SetButtonView(Int32 index, GameObject funTarget, string funName, object funPara)
    {
        UI_Manager.SetButtonFunction(Button_View, funTarget, funName, funPara);
    }
    public void SetButtonDelete(Int32 index, GameObject funTarget, string funName, object funPara)
    {
        UI_Manager.SetButtonFunction(Button_Delete, funTarget, funName, funPara);
    }
    
    #endregion
    #region MailDataParse
    /// <summary>
    /// True when the list stored under the mail type's byte key has at least one entry.
    /// </summary>
    private bool CheckMailCount(UserInfoManager uim, MailTypeEnum mailType)
    {
        List<MailInfo> mList = uim.mMailInfoDic[(byte)mailType];
        if(mList.Count > 0)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Defense payload layout: a UInt32 campaignID at offset 0, an Int32 campaignTime at 4, a
    /// UInt32 attackerID at 8, then a zero-terminated attacker name. After the name come a result
    /// byte, a UInt32 attackerScore, a scoreAlterType byte, a UInt32 scoreAlterNum, two UInt32
    /// resource counts, the revenge flag byte and a one-byte icon ID. With a 3-byte name the result
    /// byte sits at offset 16.
    /// </summary>
    public DefendCampaignMailData DefendMailCampDataParse(MailInfo mailInfo)
    {
        DefendCampaignMailData data = new DefendCampaignMailData();

        List<Byte> dataBuffer = mailInfo.data.GetValue(); //byte buffer in net packet
        String mTimeFormat = string.Empty;                  //time show

        try
        {
            int readPtr = 0;

            UInt32 campaignId = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            data.campaignID.SetValue(campaignId);
            readPtr += sizeof(UInt32);

            Int32 sendmailTime = System.BitConverter.ToInt32(dataBuffer.ToArray(), readPtr);
            data.campaignTime.SetValue(sendmailTime);
            Int32 timeOff = GameManager.TimeMgr.GetOffTimeBaseOnNow(sendmailTime, ref mTimeFormat);
            readPtr += sizeof(Int32);

            UInt32 attackerID = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);//获取进攻者ID
            data.attackerID.SetValue(attackerID);
            readPtr += sizeof(UInt32);

            String attackerName;
            // ReadFromBuff returns the offset just past the name's zero byte, and throws if none
            // is found, which lands in the catch below.
            readPtr = ReadFromBuff(dataBuffer.ToArray(), readPtr, dataBuffer.Count, out attackerName);//获取进攻者名字
            data.attackerName.SetValue(attackerName);

            Byte campaignResult = dataBuffer[readPtr];
            readPtr += 1;
            data.campaignResult.SetValue(campaignResult);


            UInt32 attackerScore = BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            data.attackerScore.SetValue(attackerScore);
            readPtr += 4;

            Byte scoreAlterType = dataBuffer[readPtr];
            data.scoreAlterType.SetValue(scoreAlterType);
            readPtr += 1;

            UInt32 scoreAlterNum = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            readPtr += 4;
            data.scoreAlterNum.SetValue(scoreAlterNum);

            UInt32 snatcheRes1Num = BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            readPtr += 4;
            data.snatchRes1Num.SetValue(snatcheRes1Num);

            UInt32 snatchRes2Num = BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            readPtr += 4;
            data.snatchRes2Num.SetValue(snatchRes2Num);

            Byte isVenettaAlready = dataBuffer[readPtr];
            data.isVenettaAlready.SetValue(isVenettaAlready);
            readPtr += 1;


            // The icon ID is read as a single byte and widened to UInt32, unlike the four-byte
            // icon in the attack payload.
            UInt32 attackerAchievementIconID = dataBuffer[readPtr];
            data.attackerAchievementIconID.SetValue(attackerAchievementIconID);

        }
        catch (Exception err)
        {

            // Errors, including a buffer too short for a read, are logged with the mail's ID and
            // type, and the method still returns data.
            MyDebug.FmLogW("Prase Mail(ID:{0},type:{1}) is error:{2}", mailInfo.id.GetValue(), mailInfo.type.GetValue(), err);
        }

        return data;
    }
    /// <summary>
    /// The attack payload follows the same layout up to the name, but holds defenderID and the
    /// defender name. Then come a campaignScore byte, a UInt32 defenderScore, a scoreAlterType
    /// byte, a UInt32 scoreAlterNum, two UInt32 resource counts and a four-byte icon ID, with no
    /// revenge flag.
    /// </summary>
    public AttackCampaignMailData AttackMailCampDataParse(MailInfo mailInfo)
    {
        AttackCampaignMailData attackData = new AttackCampaignMailData();

        List<Byte> dataBuffer = mailInfo.data.GetValue(); //byte buffer in net packet
        String mTimeFormat = string.Empty;                  //time show

        try
        {
            ///// 获取数据
            int readPtr = 0;

            UInt32 campaignId = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.campaignID.SetValue(campaignId);
            readPtr += sizeof(UInt32);

            Int32 sendTime = System.BitConverter.ToInt32(dataBuffer.ToArray(), readPtr);
            attackData.campaignTime.SetValue(sendTime);
            readPtr += sizeof(Int32);

            UInt32 defenderID = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.defenderID.SetValue(defenderID);
            readPtr += sizeof(UInt32);

            String defenderName;
            readPtr = ReadFromBuff(dataBuffer.ToArray(), readPtr, dataBuffer.Count, out defenderName);
            attackData.defenderName.SetValue(defenderName);

            Byte campaignScore = dataBuffer[readPtr];
            attackData.campaignScore.SetValue(campaignScore);
            readPtr += 1;


            UInt32 defenderScore = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.defenderScore.SetValue(defenderScore);
            readPtr += 4;

            Byte scoreAlterType = dataBuffer[readPtr];
            attackData.scoreAlterType.SetValue(scoreAlterType);
            readPtr += 1;

            UInt32 scoreAlterNum = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.scoreAlterNum.SetValue(scoreAlterNum);
            readPtr += 4;

            UInt32 snatchRes1Num = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.snatchRes1Num.SetValue(snatchRes1Num);
            readPtr += 4;

            UInt32 snatchRes2Num = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.snatchRes2Num.SetValue(snatchRes2Num);
            readPtr += 4;

            UInt32 defenderAchievementIconID = System.BitConverter.ToUInt32(dataBuffer.ToArray(), readPtr);
            attackData.defenderAchievementIconID.SetValue(defenderAchievementIconID);

            Int32 timeOff = GameManager.TimeMgr.GetOffTimeBaseOnNow(sendTime, ref mTimeFormat);
        }
        catch (Exception err)
        {
            MyDebug.FmLogW("Prase Mail(ID:{0},type:{1}) is error:{2}", mailInfo.id.GetValue(), mailInfo.type.GetValue(), err);
        }

        return attackData;
    }
    /// <summary>
    /// 读字符串
    /// </summary>
    /// <param name="mMsgBuffer"></param>
    /// <param name="mReadPtr"></param>
    /// <param name="mMsgSize"></param>
    /// <param name="OutStr"></param>
    /// <returns></returns>
    int ReadFromBuff(Byte[] mMsgBuffer, Int32 mReadPtr, Int32 mMsgSize,out String OutStr)
    {
        //获取长度
        ushort lenth = 0;
        // Reads a zero-terminated UTF-8 string starting at mReadPtr, scanning no further than
        // mMsgSize. The length counts the bytes before the terminator; those bytes are copied and
        // decoded, and the returned offset skips the terminator too. Example: 'A','B',0 at offset
        // 12 gives length 2 and returns 15.
        bool tIsFind = false;
        for (int i = mReadPtr; i < mMsgSize; i++)
        {
            if (mMsgBuffer[i] == 0)
            {
                tIsFind = true;
                break;
            }
            lenth++;
        }
        if (!tIsFind)
        {
            throw new System.Exception("NetMsg ReadString Error:no string find");
        }

        //获取字符
        Byte[] strs = new Byte[lenth];
        Array.ConstrainedCopy(mMsgBuffer, mReadPtr, strs, 0, lenth);
        mReadPtr += lenth;
        mReadPtr += 1;
        OutStr = new String(System.Text.Encoding.GetEncoding("utf-8").GetChars(strs));
        return mReadPtr;
    }
    #endregion
    #endregion
}
