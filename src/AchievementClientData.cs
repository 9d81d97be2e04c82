/*
 * Holds one achievement's client-side state: display fields and star count copied from the
 * achievement config table, a diamond reward, and a list of per-objective progress records.
 * Instances come only from the two static factories. Both call InitBaseInfo first to fill the
 * config fields and allocate an empty objective list. CreateFromClient then builds objectives from
 * config, while CreateFromServer takes them from a server Achievement message. UpdateProgress
 * later overwrites one objective in place, and SetWaitFinish marks the achievement as waiting for
 * its reward to be claimed.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;
public class AchievementClientData
{
	ushort mID;
    int mName;
    int mDesc;
    int mUnlockIcon;
    int mShowIcon;
    byte mStarNum;
	/// <summary>
	/// Cleared by InitBaseInfo, so a freshly built instance never starts out waiting; only
	/// SetWaitFinish sets it.
	/// </summary>
	bool mIsWaitFininsh;
    uint mDiamondReward;
	List<QuestClientObject> mQuestObjects;

	/// <summary>
	/// Private so that instances come only from the factories, which ensures InitBaseInfo has
	/// filled the fields and allocated mQuestObjects.
	/// </summary>
	private AchievementClientData()
	{
	}

	public ushort GetID()
	{
		return mID;
	}
    public int GetUnlockIconID()
    {
        return mUnlockIcon;
    }
    public int GetShowIconID()
    {
        return mShowIcon;
    }
    public int GetNameID()
    {
        return mName;
    }
    public int GetDescID()
    {
        return mDesc;
    }
    public byte GetStarNum()
    {
        return mStarNum;
    }
	public bool IsWaitFinish()
	{
		return mIsWaitFininsh;
	}
	public void SetWaitFinish()
	{
		mIsWaitFininsh = true;

        // A zero star count is also what CollectFinishedAch files as a tutorial achievement and
        // what gives no diamond reward; for these, GetAchievementReward is called immediately
        // instead of leaving the reward to be claimed.
        if (mStarNum == 0)//先特事特办
        {
            Message.Message_Achievement.GetAchievementReward(mID);
        }
	}
	/// <summary>
	/// Returns the stored list itself, so changes made by callers change this achievement's state.
	/// </summary>
	public List<QuestClientObject> GetData()
	{
		return mQuestObjects;
	}

    public uint GetReward()
    {
        return mDiamondReward;
    }
	public static AchievementClientData CreateFromClient(AchievementID achID)
	{
		AchievementClientData clientData = new AchievementClientData();
		AchievementInfo info = InitBaseInfo(achID.GetValue(), ref clientData);
		
		foreach(QuestObjectInfo obj in info.objects)
		{
			QuestClientObject clientobj = new QuestClientObject();
			clientobj.desc = obj.desc.GetValue();
			// A new objective starts unfinished, with empty progress data tagged with the same
			// type as its goal.
			clientobj.finish = 0;
			clientobj.goals = obj.param;
			clientobj.progress = new QuestObjectData();
			clientobj.progress.type.SetValue(clientobj.goals.type.GetValue());
			clientData.mQuestObjects.Add(clientobj);
		}


		return clientData;
	}
	
	public static AchievementClientData CreateFromServer(Achievement achievement)
	{
		ushort achID = achievement.id.GetValue();
		List<QuestObject> questObjs = achievement.objects;
		
		AchievementClientData clientData = new AchievementClientData();
		AchievementInfo info = InitBaseInfo(achID, ref clientData);
		int objCount = info.objects.Count;

		// Objectives follow the server list and its order; the config table only supplies their
		// descriptions afterwards.
		foreach(QuestObject obj in questObjs)
		{
			QuestClientObject clientobj = new QuestClientObject();
			clientobj.finish = obj.finished.GetValue();
			clientobj.goals = obj.param;
			clientobj.progress = obj.data;
			clientData.mQuestObjects.Add(clientobj);
		}
		
		// Descriptions are paired by index, so the config entry must list at least as many
		// objectives as the server sent.
		for(int i = 0 ; i < clientData.mQuestObjects.Count ; ++i)
		{
			clientData.mQuestObjects[i].desc = info.objects[i].desc.GetValue();
		}
		
		return clientData;
	}
	
	private static AchievementInfo InitBaseInfo(ushort achievementID, ref AchievementClientData clientData)
	{
		AchievementInfo_Reader reader = DataReaderClassEx<AchievementInfo, AchievementInfo_Reader>.getInstance();
		int nKeyID = achievementID;
		AchievementInfo info = reader.getInfo(nKeyID);
		
		clientData.mID = info.id.GetValue();
		clientData.mUnlockIcon = (int)info.unlockIcon.GetValue();
        clientData.mShowIcon = (int)info.showIcon.GetValue();
		clientData.mName = info.name.GetValue();
		clientData.mDesc = info.desc.GetValue();
        clientData.mStarNum = info.starNum.GetValue();
		clientData.mIsWaitFininsh = false;
        uint awardTableID = info.awardTable.GetValue();
        // A star count of 0 means no diamond reward, and the award table is not read; otherwise
        // GetDiamondReward reads the first reward of that table.
        if (clientData.mStarNum != 0)
            clientData.mDiamondReward = AchievementController.GetDiamondReward(awardTableID);
        else
        {
            clientData.mDiamondReward = 0;
        }
		clientData.mQuestObjects = new List<QuestClientObject>();
		
		return info;
	}
	
	/// <summary>
	/// objectIndex indexes mQuestObjects directly and must be below its count; the given data
	/// object replaces the old progress rather than being merged with it.
	/// </summary>
	public void UpdateProgress(byte objectIndex, byte finished, QuestObjectData data)
	{
		QuestClientObject qcObject = mQuestObjects[objectIndex];
        qcObject.finish = finished;
        qcObject.progress = data;
	}
}
