/*
 * Singleton that tracks the player's achievements on the client. Active achievements live in
 * achievementSet, keyed by ID. LoadData fills it from server data and Accept adds entries one at a
 * time. Finish removes an entry and, through CollectFinishedAch, records a summary in one of two
 * finished lists chosen by star count. Progress updates and wait-for-claim notices are routed to
 * the stored entry by ID, so those IDs must already be present. Queries answer from the finished
 * lists and, when asked, from entries waiting to be claimed; ResetData empties everything.
 */
using inch.dramevo;
using System.Collections.Generic;

public class AchievementController
{
    /// <summary>
    /// Snapshot of an achievement's display IDs, star count and diamond reward, kept after the live
    /// entry has left achievementSet.
    /// </summary>
    public struct FinAchievement
    {
        public ushort id;
        public uint unLockIconID;
        public uint showIconID;
        public ushort nameID;
        public ushort descID;
        public uint diamondCount;
        public byte starNum;
    }

    /// <summary>
    /// SortedList.Add throws on a duplicate key, so an ID can be loaded or accepted only once until
    /// it is removed or ResetData runs.
    /// </summary>
    private System.Collections.Generic.SortedList<ushort, AchievementClientData> achievementSet;
    /// <summary>
    /// Holds finished achievements with a star count of 3; GetFinishedAchievements starts from a
    /// copy of it.
    /// </summary>
    private LinkedList<FinAchievement> finAchieveList;
    /// <summary>
    /// Holds finished achievements with a star count of 0; only IsTutorialAchievementFinished reads
    /// it.
    /// </summary>
    private LinkedList<FinAchievement> finTutorialAchieveList;
    private bool mLoaded;

    private AchievementController()
    {
        achievementSet = new System.Collections.Generic.SortedList<ushort, AchievementClientData>();
        finAchieveList = new LinkedList<FinAchievement>();
        finTutorialAchieveList = new LinkedList<FinAchievement>();
        mLoaded = false;
    }

    /// <summary>
    /// Created eagerly when the type initializes; the constructor is private, so every caller
    /// shares this instance.
    /// </summary>
    private static AchievementController mInstance = new AchievementController();
    public static AchievementController GetInstance()
    {
        return mInstance;
    }

    public bool HasLoaded()
    {
        return mLoaded;
    }

    public void ResetData()
    {
        achievementSet.Clear();
        finAchieveList.Clear();
        finTutorialAchieveList.Clear();
        mLoaded = false;
    }

    /// <summary>
    /// Entries are added without clearing the existing ones, so reloading needs ResetData first or
    /// a repeated ID makes Add throw.
    /// </summary>
    public void LoadData(List<Achievement> achieveData)
    {
        mLoaded = true;
        foreach (var achieve in achieveData)
        {
            AchievementClientData clientData = AchievementClientData.CreateFromServer(achieve);
            ushort id = clientData.GetID();
            achievementSet.Add(id, clientData);
        }
    }

    public void ClearFinAchList()
    {
        finAchieveList.Clear();
    }

    /// <summary>
    /// Takes a compound reward ID, reads only its first sub-reward, and returns the diamond count
    /// of that sub-reward's first detail entry. An ID of 0 returns 0 without any table lookup.
    /// </summary>
    public static uint GetDiamondReward(uint compoundRewardID)
    {
        if (compoundRewardID == 0)
            return 0;
        RewardCompoundInfo_Reader rewardCompoundReader = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
        RewardCompoundInfo rewardCompoundInfo = rewardCompoundReader.getInfo((int)compoundRewardID);
        uint subRewardID = rewardCompoundInfo.rewards[0].GetValue();

        RewardDetailInfo_Reader rewardDetailReader = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();
        RewardDetailInfo rewardDetailInfo = rewardDetailReader.getInfo((int)subRewardID);
        uint diamondCount = rewardDetailInfo.rewardDetails[0].body.diamond.count.GetValue();
        return diamondCount;
    }

    public void CollectFinishedAch(AchievementID achID)
    {
        AchievementInfo_Reader reader = DataReaderClassEx<AchievementInfo, AchievementInfo_Reader>.getInstance();

        // The struct is assigned field by field, and every field must be set before it is used;
        // both branches below set diamondCount for that reason.
        FinAchievement finAch;
        finAch.id = achID.GetValue();
        int keyId = (int)(finAch.id);
        AchievementInfo info = reader.getInfo(keyId);
        finAch.unLockIconID = info.unlockIcon.GetValue();
        finAch.showIconID = info.showIcon.GetValue();
        finAch.nameID = info.name.GetValue();
        finAch.descID = info.desc.GetValue();
        finAch.starNum = info.starNum.GetValue();

        if (finAch.starNum == 0)
            finAch.diamondCount = 0;
        else
        {
            uint tableID = info.awardTable.GetValue();
            finAch.diamondCount = GetDiamondReward(tableID);
        }

        // Only star counts 3 and 0 are recorded; achievements with any other star count are put in
        // neither list.
        if (finAch.starNum == 3)
        {
            finAchieveList.AddLast(finAch);
        }
        else if (finAch.starNum == 0)
        {
            finTutorialAchieveList.AddLast(finAch);
        }
    }

    public int GetProcess(QuestClientObject qcObject)
    {
        return QuestObjectProcess.ProgressHandler.GetInstance().GetProcess(qcObject);
    }

    /// <summary>
    /// Returns true at once when Guide_Controller.IDONTNEEDIT is set; otherwise it does a linear
    /// scan of the tutorial list by ID.
    /// </summary>
    public bool IsTutorialAchievementFinished(ushort achID)
    {
        if( Guide_Controller.IDONTNEEDIT )
            return true;
        var node = finTutorialAchieveList.First;
        while (node != null)
        {
            if (node.Value.id == achID)
                return true;
            node = node.Next;
        }
        return false;
    }

    /// <summary>
    /// Checks the finished list first. With includeWaitFinish, it also scans active entries flagged
    /// by SetWaitFinish, so a waiting achievement counts as finished while it is still in
    /// achievementSet.
    /// </summary>
    public bool IsAchievementFinished(ushort achID, bool includeWaitFinish = false)
    {
        var node = finAchieveList.First;
        while (node != null)
        {
            FinAchievement finAchInfo = node.Value;
            if (finAchInfo.id == achID)
                return true;
            node = node.Next;
        }
        if (includeWaitFinish)
        {
            //查询是否在等待领取成就
            foreach (var achInfo in achievementSet.Values)
            {
                if (!achInfo.IsWaitFinish())
                    continue;

                if (achInfo.GetID() == achID)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the internal collection itself, not a copy.
    /// </summary>
    public SortedList<ushort, AchievementClientData> GetAchievementList()
    {
        return achievementSet;
    }

    /// <summary>
    /// True as soon as any active achievement is waiting for its reward to be claimed.
    /// </summary>
    public bool GetIsShowAchBubble()
    {
        foreach (var achPair in achievementSet)
        {
            AchievementClientData clientData = achPair.Value;
            bool isWait = clientData.IsWaitFinish();
            if (isWait)
                return true;
        }
        return false;
    }

    //获取可领取的成就名单
    public LinkedList<FinAchievement> GetFinishedAchievements(bool includeWaitFinish = false)
    {
        // Copies finAchieveList, so appending waiting entries below never changes the stored list;
        // waiting entries are rebuilt from their client data each call.
        LinkedList<FinAchievement> linkList = new LinkedList<FinAchievement>(finAchieveList);

        //搜寻那些正常的成就
        //搜寻那些正在等待领取状态的成就
        if (includeWaitFinish)
        {
            foreach (var clientData in achievementSet.Values)
            {
                if (clientData.IsWaitFinish())
                {
                    FinAchievement finAchInfo;
                    finAchInfo.id = clientData.GetID();
                    finAchInfo.nameID = (ushort)clientData.GetNameID();
                    finAchInfo.descID = (ushort)clientData.GetDescID();
                    finAchInfo.diamondCount = clientData.GetReward();
                    finAchInfo.showIconID = (uint)clientData.GetShowIconID();
                    finAchInfo.unLockIconID = (uint)clientData.GetUnlockIconID();
                    finAchInfo.starNum = clientData.GetStarNum();
                    linkList.AddLast(finAchInfo);
                }
            }
        }
        return linkList;
    }

    public void Accept(AchievementID achievementID)
    {
        InternalAccept(achievementID);
    }

    public void Finish(AchievementID achievementID)
    {
        InternalFinish(achievementID);
    }

    public void SetAchieveWaitFinish(ushort achID)
    {
        //这段代码只会在完成成就后的第一次登录许桉板块才会发送。
        //初始时由服务器给出的成就都不是正在完成的。
        AchievementClientData clientData = achievementSet[achID];
        // Throws KeyNotFoundException for an ID not in achievementSet. Zero-star achievements have
        // their reward requested inside SetWaitFinish and skip the homeland UI notification below.
        clientData.SetWaitFinish();

        if (clientData.GetStarNum() != 0)
        {
            HomelandUIMnger.FinishAchievement(clientData);
        }
    }

    public void UpdateProgress(ushort achID, byte objectIndex, byte finished, QuestObjectData data)
    {
        // Throws for an unknown ID, and objectIndex must be within that entry's objective list.
        AchievementClientData clientData = achievementSet[achID];
        clientData.UpdateProgress(objectIndex, finished, data);
    }

    private void InternalAccept(AchievementID achID)
    {
        // Built from config alone, so all objectives start with no progress; accepting an ID that
        // is already present throws from SortedList.Add.
        AchievementClientData clientData = AchievementClientData.CreateFromClient(achID);
        achievementSet.Add(clientData.GetID(), clientData);
    }

    private void InternalFinish(AchievementID achID)
    {
        // Remove ignores an absent ID. The summary is read from the config table again, so it does
        // not depend on the removed entry.
        achievementSet.Remove(achID.GetValue());
        CollectFinishedAch(achID);
    }
}
