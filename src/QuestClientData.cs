/*
 * Client-side quest models. QuestClientObject carries one objective's description ID, finish flag,
 * timestamp, goal and progress. QuestClientData holds a quest's config fields, its fully expanded
 * reward list and its objectives. As with achievements, both factories run InitBaseInfo to fill
 * the config data, then build objectives either fresh from config or from a server Quest message.
 * CheckObjectStatus uses the first objective's timestamp to reset a quest whose data is not from
 * today, and UpdateProgress replaces one objective's progress and time.
 */
using inch.dramevo;
using System.Collections.Generic;
using UnityEngine;
using System;

public class QuestClientObject
{
	/// <summary>
	/// Description string ID from the config objective; CreateFromServer fills it only after
	/// building the list.
	/// </summary>
	public int desc;
	public byte finish;
	/// <summary>
	/// Only the first objective's time is compared against today, in CheckObjectStatus.
	/// </summary>
	public long time;
	public QuestObjectParam goals;
	public QuestObjectData progress;
}

public class QuestClientData
{
	ushort mID;
	QuestType mType;
    int mName;
    int mDesc;
    int mIcon;
	bool mTakenReward;
	bool mFinished;
	/// <summary>
	/// Set only by CreateFromServer and SetFinishTime.
	/// </summary>
	long mTime;
	List<RewardContentInfo> mRewards;
	List<QuestClientObject> mQuestObjects;

	private QuestClientData()
	{
	}

	public ushort GetID()
	{
		return mID;
	}
	
	/// <summary>
	/// Hides object.GetType for callers holding a QuestClientData reference; it returns the quest
	/// category, not the runtime Type.
	/// </summary>
	public QuestType GetType()
	{
		return mType;
	}

    public int GetNameID()
    {
        return mName;
    }

    public int GetDescID()
    {
        return mDesc;
    }

    public int GetIconID()
	{
        return mIcon;
	}
	
	public bool HasTakenReward()
	{
		return mTakenReward;
	}
	
	public bool IsFinished()
	{
		return mFinished;
	}
	
	/// <summary>
	/// Stores the time in the quest itself; the objectives' own times are not touched.
	/// </summary>
	public void SetFinishTime(long value)
	{
		mFinished = true;
		mTime = value;
	}
	
	public List<QuestClientObject> GetData()
	{
		return mQuestObjects;
	}
	
	public List<RewardContentInfo> GetReward()
	{
		return mRewards;
	}
	
	public void SetTakenReward()
	{
		mTakenReward = true;
	}
	
	/// <summary>
	/// Needs at least one objective. If the first objective's time is not today, the quest-level
	/// flags and the first objective's finish flag and progress are reset; the other objectives are
	/// left as they are.
	/// </summary>
	public void CheckObjectStatus()
	{
		QuestClientObject obj = mQuestObjects[0];
		if(!GameManager.TimeMgr.IsToday(obj.time))
		{
			mTakenReward = false;
			mFinished = false;
			obj.finish = 0;
			QuestObjectDataCleaner.Clean(obj.progress);
		}
	}
	
	public static QuestClientData CreateFromClient(QuestID questid)
	{
		QuestClientData clientData = new QuestClientData();
		QuestInfo info = InitBaseInfo(questid.GetValue(), ref clientData);
		
		// One timestamp from the server-based clock is shared by every new objective.
		long questTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
		//时间只会跟随第一个任务目标
		foreach(QuestObjectInfo obj in info.objects)
		{
			QuestClientObject clientobj = new QuestClientObject();
			clientobj.desc = obj.desc.GetValue();
			clientobj.finish = 0;
			clientobj.goals = obj.param;
			clientobj.time = questTime;
			clientobj.progress = new QuestObjectData();
			clientobj.progress.type.SetValue(clientobj.goals.type.GetValue());
			clientData.mQuestObjects.Add(clientobj);
		}


		return clientData;
	}
	
	public static QuestClientData CreateFromServer(Quest quest)
	{
		ushort questid = quest.id.GetValue();
		List<QuestObject> questObjs = quest.objects;
		
		QuestClientData clientData = new QuestClientData();
		QuestInfo info = InitBaseInfo(questid, ref clientData);
		int objCount = info.objects.Count;
		
		// Any non-zero value counts as true. The quest's finished flag comes from the first server
		// objective alone, so the server must send at least one.
		clientData.mTakenReward = quest.isTakeReward.GetValue() == 0 ? false : true;
		clientData.mFinished = questObjs[0].finished.GetValue() == 0 ? false : true;
        clientData.mTime = quest.time.GetValue();
		
		// objCount becomes the smaller of the config and server counts, e.g. 3 config objectives
		// and 2 from the server give 2, so the description loop below stays in range of both
		// lists.
		if(objCount != questObjs.Count)
		{
			objCount = Math.Min(objCount, questObjs.Count);
		}
		
		foreach(QuestObject obj in questObjs)
		{
			QuestClientObject clientobj = new QuestClientObject();
			clientobj.finish = obj.finished.GetValue();
			clientobj.time = obj.time.GetValue();
			clientobj.goals = obj.param;
			clientobj.progress = obj.data;
			clientData.mQuestObjects.Add(clientobj);
		}
		
		// Loops over the config count, capped at the number of objectives sent by the server.
		for(int i = 0 ; i < objCount ; ++i)
		{
			clientData.mQuestObjects[i].desc = info.objects[i].desc.GetValue();
		}
		
		return clientData;
	}
	
	/// <summary>
	/// Unlike the achievement version, this expands the whole reward table: each sub-reward ID in
	/// the compound entry is looked up and all of its detail entries are appended. An award table
	/// ID of 0 leaves mRewards null, so GetReward may return null.
	/// </summary>
	private static QuestInfo InitBaseInfo(ushort questid, ref QuestClientData clientData)
	{
		QuestInfo_Reader reader = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance();
		RewardDetailInfo_Reader rewardDetailReader = DataReaderClassEx<RewardDetailInfo, RewardDetailInfo_Reader>.getInstance();
		RewardCompoundInfo_Reader rewardCompoundReader = DataReaderClassEx<RewardCompoundInfo, RewardCompoundInfo_Reader>.getInstance();
		
		int nKeyID = questid;
		QuestInfo info = reader.getInfo(nKeyID);
		
		clientData.mID = info.id.GetValue();
		clientData.mType = (QuestType)info.type.GetValue();
        clientData.mName = info.name.GetValue();
        clientData.mDesc = info.desc.GetValue();
		clientData.mIcon = (int)info.icon.GetValue();
		clientData.mTakenReward = false;
		clientData.mFinished = false;
		
		int rewardID = (int)info.awardTable.GetValue();
		clientData.mRewards = null;
		if(rewardID != 0)
		{
			RewardCompoundInfo rewardCompound = rewardCompoundReader.getInfo(rewardID);
			clientData.mRewards = new List<RewardContentInfo>();
			foreach(DWORD subReward in rewardCompound.rewards)
			{
				uint subRewardID = subReward.GetValue();
				
				RewardDetailInfo rewardDetail = rewardDetailReader.getInfo((int)subRewardID); 
				clientData.mRewards.AddRange(rewardDetail.rewardDetails);
			}
		}
		
		clientData.mQuestObjects = new List<QuestClientObject>();
		
		return info;
	}
	
	public void UpdateProgress(byte objectIndex, byte finished, QuestObjectData data, long time)
	{
		// objectIndex must be within the objective list. For index 0, the time given here is what
		// CheckObjectStatus later compares to today.
		QuestClientObject qcObject = mQuestObjects[objectIndex];
        qcObject.finish = finished;
        qcObject.progress = data;
        qcObject.time = time;
	}
}
