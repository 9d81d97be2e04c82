/*
 * Defines the network records for achievements and activities. Each class writes its fields to a
 * NetMsg in a fixed order, reads them back in that same order, and can produce a deep copy. Lists
 * are sent as a count followed by their entries. The count is a 16-bit short for achievement
 * objects and a single byte for activity parameters. Records nest: an activity carries lists of
 * parameter lists, each holding key/value pairs, and an achievement carries quest objects. Each
 * element is handed whole to msg.Write or msg.Read, so the outer record's layout wraps the inner
 * ones.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
/// <summary>
/// Progress entry for one achievement: four fields sent in declaration order, with the sub-data
/// carried as a tiny binary blob whose layout is not interpreted here.
/// </summary>
public  class AchievementProcessObj  : ProtocolBase
{
	public AchievementProcessObj()
	{
	}
	
	/// <summary>
	/// Field order here is the wire layout, and ReadFromMsg must read the same four fields in the
	/// same order, or every later value in the message would be read from the wrong position.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(index);
			msg.Write(type);
			msg.Write(finished);
			msg.Write(data);
	}
	
	/// <summary>
	/// Mirrors WriteToMsg field by field and returns true once all four reads have run.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref index);
				msg.Read(ref type);
				msg.Read(ref finished);
				msg.Read(ref data);
		return true;
	}
	/// <summary>
	/// Builds a new object with an independent copy of each field, so changing the clone's counter
	/// or data blob leaves this object untouched.
	/// </summary>
	public AchievementProcessObj DeepClone()
	{
		return new AchievementProcessObj {
		index = (DWORD)index.DeepClone(), 
		type = (BYTE)type.DeepClone(), 
		finished = (BYTE)finished.DeepClone(), 
		data = (ProtoTinyBinary)data.DeepClone()};
	}
	
		public DWORD index = new DWORD();  //进度计数器
	public BYTE type = new BYTE();  //类型
	public BYTE finished = new BYTE();  //是否完成
	public ProtoTinyBinary data = new ProtoTinyBinary();  //子数据
}


/// <summary>
/// Achievement state sent as its id followed by a short-counted list of quest objects.
/// </summary>
public  class Achievement  : ProtocolBase
{
	public Achievement()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			// The count is cast to a 16-bit short, so the list must hold no more than 32767
			// entries for the reader's count to match; for example, three objects write 3 and then
			// the three objects.
			msg.Write((short)objects.Count);
			for (int n1 = 0; n1 < objects.Count; n1++)
			{
				msg.Write(objects[n1]);
			}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				// Clearing first lets one instance be reused for several reads without keeping
				// entries from an earlier message.
				objects.Clear();
				short nn1 = 0;
				// The count is read as a signed short; zero or a negative value leaves objects
				// empty because the loop never runs.
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				// A fresh instance for each entry keeps the list elements from sharing one object.
				QuestObject l_n1 = new QuestObject();
					msg.Read(ref l_n1);
					objects.Add(l_n1);
				}
		return true;
	}
	public Achievement DeepClone()
	{
		// Clones the id and each quest object separately, so the copy shares no list or element
		// with this one; the Clear on the new object's list has nothing to remove, since that list
		// starts empty.
		Achievement ach_ = new Achievement();
		ach_.id =  (AchievementID)id.DeepClone();
			int 
				objects_count = (int)objects.Count;
				ach_.objects.Clear();
				for (int n1 = 0; n1 < objects_count; n1++)
				{
				
					ach_.objects.Add((QuestObject)objects[n1].DeepClone());
				}
		return ach_;
	}
	
		public AchievementID id = new AchievementID();
	public List<QuestObject> objects = new List<QuestObject>();
}


/// <summary>
/// Static description of an achievement: display text ids, the objective list, an item reward, two
/// icons, a star count and the achievement that comes before it.
/// </summary>
public  class AchievementInfo  : ProtocolBase
{
	public AchievementInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(name);
			msg.Write(desc);
			// Objectives use the same short-count layout as Achievement and sit between desc and
			// awardTable, so moving this block shifts the position of every field after it.
			msg.Write((short)objects.Count);
			for (int n1 = 0; n1 < objects.Count; n1++)
			{
				msg.Write(objects[n1]);
			}
			msg.Write(awardTable);
			msg.Write(unlockIcon);
			msg.Write(showIcon);
			msg.Write(starNum);
			msg.Write(previousAchievement);
	}
	
	/// <summary>
	/// Reads in exactly the order WriteToMsg writes; the objective list is cleared and refilled
	/// from its short count before the trailing award, icon, star and predecessor fields are read.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref name);
				msg.Read(ref desc);
				objects.Clear();
				short nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				QuestObjectInfo l_n1 = new QuestObjectInfo();
					msg.Read(ref l_n1);
					objects.Add(l_n1);
				}
				msg.Read(ref awardTable);
				msg.Read(ref unlockIcon);
				msg.Read(ref showIcon);
				msg.Read(ref starNum);
				msg.Read(ref previousAchievement);
		return true;
	}
	public AchievementInfo DeepClone()
	{
		// Copies every scalar field and each objective separately, so edits to the clone's objects
		// list or its entries never reach the original.
		AchievementInfo ach_ = new AchievementInfo();
		ach_.id =  (AchievementID)id.DeepClone();
		ach_.name =  (DescID)name.DeepClone();
		ach_.desc =  (DescID)desc.DeepClone();
			int 
				objects_count = (int)objects.Count;
				ach_.objects.Clear();
				for (int n1 = 0; n1 < objects_count; n1++)
				{
				
					ach_.objects.Add((QuestObjectInfo)objects[n1].DeepClone());
				}
		ach_.awardTable =  (DWORD)awardTable.DeepClone();
		ach_.unlockIcon =  (DWORD)unlockIcon.DeepClone();
		ach_.showIcon =  (DWORD)showIcon.DeepClone();
		ach_.starNum =  (BYTE)starNum.DeepClone();
		ach_.previousAchievement =  (AchievementID)previousAchievement.DeepClone();
		return ach_;
	}
	
		public AchievementID id = new AchievementID();
	public DescID name = new DescID();
	public DescID desc = new DescID();
	public List<QuestObjectInfo> objects = new List<QuestObjectInfo>();
	public DWORD awardTable = new DWORD();  //物品奖励
	public DWORD unlockIcon = new DWORD();  //解锁前的图标
	public DWORD showIcon = new DWORD();  //显示的图标
	public BYTE starNum = new BYTE();  //显示的图标中的星数
	public AchievementID previousAchievement = new AchievementID();  //前置成就类型
}


/// <summary>
/// Fenrebex and value pair of strings used in activity parameter lists.
/// </summary>
public  class ActivityParam  : ProtocolBase
{
	public ActivityParam()
	{
	}
	
	/// <summary>
	/// Key is always written before value, and ReadFromMsg must keep that order for the pair to
	/// come back unswapped.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(key);
			msg.Write(value);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref key);
				msg.Read(ref value);
		return true;
	}
	public ActivityParam DeepClone()
	{
		return new ActivityParam {
		key = (ProtoString)key.DeepClone(), 
		value = (ProtoString)value.DeepClone()};
	}
	
		public ProtoString key = new ProtoString();
	public ProtoString value = new ProtoString();
}


/// <summary>
/// Wraps a list of key/value parameters sent with a single-byte count.
/// </summary>
public  class ActivityParamVec  : ProtocolBase
{
	public ActivityParamVec()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			// A byte count means the list must stay within 255 entries for reader and writer to
			// agree; for example, two params write 2 and then the key and value of each in turn.
			msg.Write((byte)ActivityParams.Count);
			for (int n1 = 0; n1 < ActivityParams.Count; n1++)
			{
				msg.Write(ActivityParams[n1]);
			}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				// Cleared before refilling, so a reused instance holds only the entries of the
				// message just read.
				ActivityParams.Clear();
				byte nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				ActivityParam l_n1 = new ActivityParam();
					msg.Read(ref l_n1);
					ActivityParams.Add(l_n1);
				}
		return true;
	}
	public ActivityParamVec DeepClone()
	{
		ActivityParamVec activityparamvec_ = new ActivityParamVec();
			int 
				ActivityParams_count = (int)ActivityParams.Count;
				activityparamvec_.ActivityParams.Clear();
				for (int n1 = 0; n1 < ActivityParams_count; n1++)
				{
				
					activityparamvec_.ActivityParams.Add((ActivityParam)ActivityParams[n1].DeepClone());
				}
		return activityparamvec_;
	}
	
		public List<ActivityParam> ActivityParams = new List<ActivityParam>();
}


/// <summary>
/// Activity schedule and display record, written and read in the order its fields are declared,
/// with paramVec sent as a byte-counted list of byte-counted parameter lists.
/// </summary>
public  class ActivityInfo  : ProtocolBase
{
	public ActivityInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(beginTime);
			msg.Write(lastTime);
			msg.Write(period);
			msg.Write(endTime);
			msg.Write(isPeriod);
			msg.Write(activityType);
			msg.Write(desc);
			msg.Write(nameID);
			msg.Write(path);
			msg.Write(ImgpathID);
			// paramVec nests two byte-counted levels. For example, two vectors, the first with
			// three params and the second empty, go out as 2, then 3 and three key/value pairs,
			// then 0.
			msg.Write((byte)paramVec.Count);
			for (int n1 = 0; n1 < paramVec.Count; n1++)
			{
				msg.Write(paramVec[n1]);
			}
			msg.Write(useRangeMask);
			msg.Write(activityClassify);
			msg.Write(sort);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref beginTime);
				msg.Read(ref lastTime);
				msg.Read(ref period);
				msg.Read(ref endTime);
				msg.Read(ref isPeriod);
				msg.Read(ref activityType);
				msg.Read(ref desc);
				msg.Read(ref nameID);
				msg.Read(ref path);
				msg.Read(ref ImgpathID);
				// Cleared before the byte count is read, so a reused instance does not keep old
				// parameter vectors.
				paramVec.Clear();
				byte nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				ActivityParamVec l_n1 = new ActivityParamVec();
					msg.Read(ref l_n1);
					paramVec.Add(l_n1);
				}
				msg.Read(ref useRangeMask);
				msg.Read(ref activityClassify);
				msg.Read(ref sort);
		return true;
	}
	public ActivityInfo DeepClone()
	{
		// Each nested ActivityParamVec is cloned through its own DeepClone, which clones each of
		// its params in turn, so the copy's parameter lists are separate objects at both levels.
		ActivityInfo activityinfo_ = new ActivityInfo();
		activityinfo_.id =  (WORD)id.DeepClone();
		activityinfo_.beginTime =  (ProtoString)beginTime.DeepClone();
		activityinfo_.lastTime =  (time_t)lastTime.DeepClone();
		activityinfo_.period =  (time_t)period.DeepClone();
		activityinfo_.endTime =  (ProtoString)endTime.DeepClone();
		activityinfo_.isPeriod =  (BYTE)isPeriod.DeepClone();
		activityinfo_.activityType =  (BYTE)activityType.DeepClone();
		activityinfo_.desc =  (DWORD)desc.DeepClone();
		activityinfo_.nameID =  (DWORD)nameID.DeepClone();
		activityinfo_.path =  (ProtoString)path.DeepClone();
		activityinfo_.ImgpathID =  (DWORD)ImgpathID.DeepClone();
			int 
				paramVec_count = (int)paramVec.Count;
				activityinfo_.paramVec.Clear();
				for (int n1 = 0; n1 < paramVec_count; n1++)
				{
				
					activityinfo_.paramVec.Add((ActivityParamVec)paramVec[n1].DeepClone());
				}
		activityinfo_.useRangeMask =  (BYTE)useRangeMask.DeepClone();
		activityinfo_.activityClassify =  (BYTE)activityClassify.DeepClone();
		activityinfo_.sort =  (WORD)sort.DeepClone();
		return activityinfo_;
	}
	
		public WORD id = new WORD();
	public ProtoString beginTime = new ProtoString();  //开始时间
	public time_t lastTime = new time_t();  //持续时间(非周期活动使用,从一天中0点到24点的秒数)
	public time_t period = new time_t();  //周期活动的周期
	public ProtoString endTime = new ProtoString();  //结束时间yyyy-mm-dd hh:mm:ss
	public BYTE isPeriod = new BYTE();  //是否是周期活动
	public BYTE activityType = new BYTE();  //活动类型
	public DWORD desc = new DWORD();
	public DWORD nameID = new DWORD();
	public ProtoString path = new ProtoString();
	public DWORD ImgpathID = new DWORD();
	public List<ActivityParamVec> paramVec = new List<ActivityParamVec>();  //参数列表
	public BYTE useRangeMask = new BYTE();  //用途位标记
	public BYTE activityClassify = new BYTE();  //活动分类
	public WORD sort = new WORD();  //排序因子
}


/// <summary>
/// Reward entry whose three fields are written and read in declaration order.
/// </summary>
public  class ActivityReward   : ProtocolBase
{
	public ActivityReward()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(activityType);
			msg.Write(record);
			msg.Write(rewardID);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref activityType);
				msg.Read(ref record);
				msg.Read(ref rewardID);
		return true;
	}
	public ActivityReward DeepClone()
	{
		return new ActivityReward {
		activityType = (BYTE)activityType.DeepClone(), 
		record = (DWORD)record.DeepClone(), 
		rewardID = (DWORD)rewardID.DeepClone()};
	}
	
		public BYTE activityType = new BYTE();
	public DWORD record = new DWORD();
	public DWORD rewardID = new DWORD();
}


/// <summary>
/// Activity record holding a time, the activity id, a recorded value and a count, serialized in
/// that order.
/// </summary>
public  class ActivityRecord   : ProtocolBase
{
	public ActivityRecord()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(recordTime);
			msg.Write(id);
			msg.Write(record);
			msg.Write(times);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref recordTime);
				msg.Read(ref id);
				msg.Read(ref record);
				msg.Read(ref times);
		return true;
	}
	public ActivityRecord DeepClone()
	{
		return new ActivityRecord {
		recordTime = (time_t)recordTime.DeepClone(), 
		id = (WORD)id.DeepClone(), 
		record = (DWORD)record.DeepClone(), 
		times = (DWORD)times.DeepClone()};
	}
	
		public time_t recordTime = new time_t();
	public WORD id = new WORD();
	public DWORD record = new DWORD();
	public DWORD times = new DWORD();  //剩余次数
}


/// <summary>
/// Display ids for an activity group, sent in declaration order after a one-byte id.
/// </summary>
public  class ActivityGroupInfo    : ProtocolBase
{
	public ActivityGroupInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(nameID);
			msg.Write(titleID);
			msg.Write(descID);
			msg.Write(iconID);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref nameID);
				msg.Read(ref titleID);
				msg.Read(ref descID);
				msg.Read(ref iconID);
		return true;
	}
	public ActivityGroupInfo DeepClone()
	{
		return new ActivityGroupInfo {
		id = (BYTE)id.DeepClone(), 
		nameID = (DWORD)nameID.DeepClone(), 
		titleID = (DWORD)titleID.DeepClone(), 
		descID = (DWORD)descID.DeepClone(), 
		iconID = (DWORD)iconID.DeepClone()};
	}
	
		public BYTE id = new BYTE();
	public DWORD nameID = new DWORD();
	public DWORD titleID = new DWORD();
	public DWORD descID = new DWORD();
	public DWORD iconID = new DWORD();
}


}
