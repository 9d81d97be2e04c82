/*
 * Keeps the client's quest lists, one sorted list per quest type keyed by quest ID, and applies
 * changes to them later rather than at once. LoadData fills the lists from server quest records
 * and ResetData empties them. Accept, Finish and UpdateProgress only enqueue an operation stamped
 * with the current server-based time. QuestOPUpdate then drains the queue in order, dispatching
 * each operation through a handler table indexed by its Op value. After the last operation it runs
 * the daily-quest status check and the event-effect check.
 */
using System.Collections.Generic;
using inch.dramevo;

public class QuestController
{
	/// <summary>
	/// Each value indexes questHandlerGrp and Num is the table length, so a new kind needs a
	/// handler registered in the constructor.
	/// </summary>
	private enum Op
	{
		Accept,
		Finish,
		Update,
		Num
	}

	/// <summary>
	/// Payload of an Update operation; Accept and Finish operations carry null here.
	/// </summary>
	private class ProgressObject
	{
		public byte objectIndex;
		public byte finished;
		public QuestObjectData data;
		public long time;
	}

	private delegate void QuestOPHandle(QuestID questID, ProgressObject progress, long actionTime);
	/// <summary>
	/// One queued operation; actionTime is taken when it is enqueued, not when the handler runs.
	/// </summary>
	private struct QuestOP
	{
		public QuestID id;
		public Op   type;
		public ProgressObject progress;
		public long actionTime;
	}
	

	/// <summary>
	/// Indexed by (int)QuestType; each list maps quest ID to its client data in ascending ID order.
	/// </summary>
	private SortedList<ushort, QuestClientData>[] questSet;

	private Queue<QuestOP> QuestOPGrp = null;

	private QuestOPHandle[] questHandlerGrp = null;

	private bool mLoaded;

	private QuestController()
	{
		mLoaded = false;
		questSet = new SortedList<ushort, QuestClientData>[(int)QuestType.QT_NUM];
		for (int i = 0; i < (int)QuestType.QT_NUM; ++i)
		{
			questSet[i] = new SortedList<ushort, QuestClientData>();
		}

		QuestOPGrp = new Queue<QuestOP>();
		// Slots follow Op order; a slot left unset would throw when dispatched.
		questHandlerGrp = new QuestOPHandle[(int)Op.Num];
		questHandlerGrp[(int)Op.Accept] = InternalAccept;
		questHandlerGrp[(int)Op.Finish] = InternalFinish;
		questHandlerGrp[(int)Op.Update] = InternalUpdate;
	}

	private static QuestController mInstance = new QuestController();


	public static QuestController GetInstance()
	{
		return mInstance;
	}
	
	public SortedList<ushort, QuestClientData> GetQuestList(QuestType type)
	{
		return questSet[(int)type];
	}

    /// <summary>
    /// Scans every type's values, comparing GetID, instead of doing a key lookup; returns true on
    /// the first match and false if no list holds the ID.
    /// </summary>
    public bool hasQuest(ushort questID)
    {
        for (int i = 0, count = (int)(QuestType.QT_NUM); i < count; i++ )
        {
			SortedList<ushort, QuestClientData> questSetByType = questSet[i];
			foreach (QuestClientData data in questSetByType.Values)
			{
				if (data.GetID() == questID)
					return true;	
			}
        }

        return false;
    }

	public void ResetData()
	{
		for (int i = 0; i < (int)QuestType.QT_NUM; ++i)
		{
			questSet[i].Clear();
		}

		mLoaded = false;
	}

	public bool HasLoaded()
	{
		return mLoaded;
	}

	/// <summary>
	/// Adds to the existing lists without clearing them, and SortedList.Add throws
	/// ArgumentException on a duplicate ID, so call ResetData before reloading.
	/// </summary>
	public void LoadData(List<Quest> questData)
	{
		
		// Set before any record is added, so HasLoaded reports true even if an Add throws partway.
		mLoaded = true;
		foreach (Quest data in questData)
		{
			QuestClientData questClientData = QuestClientData.CreateFromServer(data);
			int type = (int)questClientData.GetType();
			ushort questID = questClientData.GetID();
			SortedList<ushort, QuestClientData> dictionary = questSet[type];
			dictionary.Add(questID, questClientData);
		}
	}

	public void UpdateProgress(ushort questID, byte objectIndex, byte finished, QuestObjectData data, long time)
	{
		//用来存储任务操作指令；
		QuestOP op;
		op.type = Op.Update;
		QuestID qid = new QuestID();
		qid.SetValue(questID);
		op.id = qid;
		op.progress = new ProgressObject();
		op.progress.objectIndex = objectIndex;
		op.progress.finished = finished;
		op.progress.data = data;
		op.progress.time = time;
		op.actionTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
		QuestOPGrp.Enqueue(op);
	}

	private void InternalAccept(QuestID questID, ProgressObject progress, long actionTime)
	{
		QuestClientData questClientData = QuestClientData.CreateFromClient(questID);
		int type = (int)questClientData.GetType();
		// An ID already present makes the accept a no-op, with no new-status push or count
		// refresh.
		if (questSet[type].ContainsKey(questClientData.GetID()))
		{
			return;
		}

		questSet[type].Add(questClientData.GetID(), questClientData);

		// 新提示
		NewStatusMgr.GetInstance().PushNewStatus(CustomDataTypeEnum.CDTE_QUEST_NEW, questClientData.GetID());
		HomelandUIMnger.ShowMissionCounts((int)GameManager.UserInfoMgr.GetQuestCount());
	}

	private void InternalUpdate(QuestID questID, ProgressObject progress, long actionTime)
	{
		byte objectIndex = progress.objectIndex;
		byte finished = progress.finished;
		QuestObjectData data = progress.data;
		bool flag = false;
		// Lists are searched in type order and only the first one holding the ID is updated; if
		// none holds it, the progress has no effect.
		for (int i = 0; i < (int)QuestType.QT_NUM; ++i)
		{
			SortedList<ushort, QuestClientData> dictionary = questSet[i];
			if (dictionary.ContainsKey(questID.GetValue()))
			{
				QuestClientData questClientData = dictionary[questID.GetValue()];
				questClientData.UpdateProgress(objectIndex, finished, data, progress.time);

				flag = true;
				break;
			}
		}
	}

	private void InternalFinish(QuestID questID, ProgressObject progress, long actionTime)
	{
		QuestInfo_Reader reader = DataReaderClassEx<QuestInfo, QuestInfo_Reader>.getInstance();
		QuestClientData questClientData = QuestClientData.CreateFromClient(questID);
		// The list is chosen by the type from the quest table reader, not by the type of the
		// created client data.
		int id = (int)reader.GetQuestType(questID.GetValue());
		SortedList<ushort, QuestClientData> dictionary = questSet[id];

		// 每日任务不直接删除，
		if (id != (int)QuestType.QT_DAILY)
		{
			// Remove returns false without throwing when the ID is absent.
			HomelandUIMnger.FinishQuest(questID);
			dictionary.Remove(questID.GetValue());
		}
		else
		{
			// Daily quests stay listed and get actionTime as their finish time; the indexer throws
			// KeyNotFoundException if the quest is not in the daily list.
			QuestClientData questdata = questSet[id][questID.GetValue()];
			questdata.SetFinishTime(actionTime);
			HomelandUIMnger.BroadCast("OnDailyQuestFinish", questClientData.GetID());
		}

		// 将完成的任务从newstatus上删除
		NewStatusMgr instance = NewStatusMgr.GetInstance();
		if (instance.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_QUEST_NEW, questClientData.GetID()))
			instance.PopNewStatus(CustomDataTypeEnum.CDTE_QUEST_NEW, questClientData.GetID());

		HomelandUIMnger.ShowMissionCounts((int)GameManager.UserInfoMgr.GetQuestCount());
	}

	public void Accept(QuestID questID)
	{
		QuestOP op;
		op.type = Op.Accept;
		op.id = questID;
		op.progress = null;
		op.actionTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
		QuestOPGrp.Enqueue(op);
	}

	public void Finish(QuestID questID)
	{
		QuestOP op;
		op.type = Op.Finish;
		op.id = questID;
		op.progress = null;
        op.actionTime = GameManager.TimeMgr.GetNowTimeBaseOnServer();
        QuestOPGrp.Enqueue(op);
	}

	private void HandelQuestOP(QuestOP op)
	{
		// Progress is null for Accept and Finish, and their handlers do not read it.
		byte OpType = (byte)op.type;
		questHandlerGrp[OpType](op.id, op.progress, op.actionTime);
	}

	public void QuestOPUpdate()
	{
		// The daily and event checks run once, after the queue empties, and not at all when it was
		// already empty on entry.
		while (QuestOPGrp.Count > 0)
		{
			HandelQuestOP(QuestOPGrp.Dequeue());
			if(QuestOPGrp.Count == 0){
				QuestController.GetInstance().CheckDailyDeadLine();
				GameManager.UserInfoMgr.CheckEventEffect();
			}
		}
	}
    
    public void DailyQuestRefresh()
    {
		SortedList<ushort, QuestClientData> questList = QuestController.GetInstance().GetQuestList(inch.dramevo.QuestType.QT_DAILY);
		// The loop walks this copy of the keys rather than the live key collection.
		List<ushort> questIDList = new List<ushort>(questList.Keys);

		foreach (ushort questId in questIDList)
		{
			QuestClientData questData = questList[questId];
			questData.CheckObjectStatus();
		}
    }

	public void CheckDailyDeadLine()
	{
		SortedList<ushort, QuestClientData> questList = QuestController.GetInstance().GetQuestList(inch.dramevo.QuestType.QT_DAILY);

		// Walks the live Keys collection, so the daily list must not change during the loop or the
		// enumerator throws InvalidOperationException.
		foreach (ushort questId in questList.Keys)
		{
			QuestClientData questData = questList[questId];
			questData.CheckObjectStatus();
		}
	}

	/// <summary>
	/// For example, three daily quests with two accepted by the predicate return 2, and an empty
	/// daily list returns 0.
	/// </summary>
	public int CountDailyMissionByCondition(System.Predicate<QuestClientData> condition)
	{
		int nCount = 0;
		SortedList<ushort, QuestClientData> questList = GetQuestList(QuestType.QT_DAILY);
		foreach(KeyValuePair<ushort, QuestClientData> questPair in questList){
			if(condition(questPair.Value))
				++nCount;
		}
		return nCount;
	}
}
