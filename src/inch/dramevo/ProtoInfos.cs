/*
 * Defines records that go into and out of a NetMsg, from hero, star, item, quest and achievement
 * data to typed scalar values. Each ProtocolBase record writes its fields in declaration order in
 * WriteToMsg and reads them back in the same order in ReadFromMsg, so both methods must change
 * together and match the peer's layout. A list goes on the wire as a one-byte count followed by
 * each element's own encoding, so nested records such as AchievementBaseInfoS, AchievementStage,
 * FinCondItem and CondArgsItem are laid out depth first. DeepClone builds a new record and fills
 * each field with that field's own DeepClone result, recursing through lists. The classes that
 * derive directly from BYTE, WORD or RoleHandle add no fields; they give a value its own type, and
 * their DeepClone copies the value through GetValue and SetValue so the copy keeps that type.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
using System.Net.Sockets;

/// <summary>
/// One per-level entry of a hero attribute, made of four scalar fields and no lists, so its
/// encoding is fixed; HeroAttributeInfo keeps a list of these.
/// </summary>
public class HeroAttributeLvInfo: ProtocolBase

{
    public BYTE level = new BYTE();

    public DWORD stun = new DWORD();

    public DWORD antiStun = new DWORD();

    public WORD surviveReward = new WORD();

#region impletementsits member functions
	public HeroAttributeLvInfo()
	{}
	
  	/// <summary>
  	/// The order is level, stun, antiStun, surviveReward, and ReadFromMsg follows the same
  	/// sequence. Moving, adding or retyping a field means changing both methods and the peer
  	/// together.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(level);

		msg.Write<DWORD>(stun);

		msg.Write<DWORD>(antiStun);

		msg.Write<WORD>(surviveReward);

	}
	
 	/// <summary>
 	/// Reads into the existing field objects by ref, in write order. The body returns true
 	/// unconditionally once the four reads have run.
 	/// </summary>
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref level);

		msg.Read<DWORD>(ref stun);

		msg.Read<DWORD>(ref antiStun);

		msg.Read<WORD>(ref surviveReward);

		return true;
	}

	/// <summary>
	/// Assigns each field the result of that field's DeepClone rather than the field object itself,
	/// so the copy holds its own field instances.
	/// </summary>
	public HeroAttributeLvInfo DeepClone()
	{
		HeroAttributeLvInfo rhs = new HeroAttributeLvInfo();
				
		rhs.level = level.DeepClone();

		rhs.stun = stun.DeepClone();

		rhs.antiStun = antiStun.DeepClone();

		rhs.surviveReward = surviveReward.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A hero attribute record: a WORD id, a DWORD name and a list of per-level entries. On the wire it
/// is id, name, a count byte, then each entry.
/// </summary>
public class HeroAttributeInfo: ProtocolBase

{
    public WORD id = new WORD();

    public DWORD name = new DWORD();

    public List <HeroAttributeLvInfo>  lvInfos = new List <HeroAttributeLvInfo> ();

#region impletementsits member functions
	public HeroAttributeInfo()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);

		msg.Write<DWORD>(name);

	

		// The count is cast to one byte and written ahead of the entries, and the reader loops
		// exactly that many times, so the list must hold at most 255 entries for the count to
		// match. Example: three levels write 3, then three HeroAttributeLvInfo blocks.
		msg.Write((byte)lvInfos.Count);

		for(int i =0; i < lvInfos.Count; i++) 
 	   {
			msg.Write<HeroAttributeLvInfo>(lvInfos[i] );

 	  }

 	}
	
 	/// <summary>
 	/// Reads id and name, then the count byte, then that many level entries, mirroring WriteToMsg
 	/// step for step.
 	/// </summary>
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);

		msg.Read<DWORD>(ref name);


		// Clearing first makes a reused instance end up with exactly the decoded entries instead
		// of appending them to earlier ones. If the count is 0, the loop is skipped and the list
		// stays empty.
		lvInfos.Clear();
		byte lvInfosCount =0;

		 msg.Read(ref lvInfosCount);
		for(int i = 0; i < lvInfosCount; i++) 
 	   {

			// A fresh object per entry keeps the list elements distinct. Because tmp is passed by
			// ref, Read may replace it, and the object held in tmp after the call is the one
			// added.
			HeroAttributeLvInfo tmp = new HeroAttributeLvInfo();

			msg.Read<HeroAttributeLvInfo>(ref tmp);

			lvInfos.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Copies lvInfos element by element through HeroAttributeLvInfo.DeepClone, so editing a level
	/// in the clone leaves the source's entries unchanged.
	/// </summary>
	public HeroAttributeInfo DeepClone()
	{
		HeroAttributeInfo rhs = new HeroAttributeInfo();
				
		rhs.id = id.DeepClone();

		rhs.name = name.DeepClone();

		// The size is read once before the loop; the loop only reads from the source list and
		// never changes it.
		int lvInfosSize = this.lvInfos.Count;

		rhs.lvInfos.Clear();
		for(int i =0; i < lvInfosSize; i++) 
 	   {
			rhs.lvInfos.Add(lvInfos[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An exchange record: a DWORD id followed by a nested GainInfo and CostInfo. Each nested part is
/// encoded by its own WriteToMsg and ReadFromMsg, so this record's layout also depends on those
/// types.
/// </summary>
public class HeroExchangeInfo: ProtocolBase

{
    public DWORD id = new DWORD();

    public GainInfo gain = new GainInfo();

    public CostInfo cost = new CostInfo();

#region impletementsits member functions
	public HeroExchangeInfo()
	{}
	
  	/// <summary>
  	/// Writes id, then gain, then cost. ReadFromMsg reads them in that order, so the gain block
  	/// must end where the cost block begins.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<GainInfo>(gain);

		msg.Write<CostInfo>(cost);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<GainInfo>(ref gain);

		msg.Read<CostInfo>(ref cost);

		return true;
	}

	/// <summary>
	/// Both nested parts are copied through their own DeepClone, so the clone does not hold the
	/// source's GainInfo or CostInfo objects.
	/// </summary>
	public HeroExchangeInfo DeepClone()
	{
		HeroExchangeInfo rhs = new HeroExchangeInfo();
				
		rhs.id = id.DeepClone();

		rhs.gain = gain.DeepClone();

		rhs.cost = cost.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A single star-level entry: a level byte, five WORD quality values and a CostInfo. StarLevelInfo
/// keeps a list of these.
/// </summary>
public class StarList: ProtocolBase

{
    public BYTE level = new BYTE();

    public WORD attackQuality = new WORD();

    public WORD mAttackQuality = new WORD();

    public WORD defenceQuality = new WORD();

    public WORD mDefenceQuality = new WORD();

    public WORD hpQuality = new WORD();

    public CostInfo cost = new CostInfo();

#region impletementsits member functions
	public StarList()
	{}
	
  	/// <summary>
  	/// The order is level, attack, mAttack, defence, mDefence, hp, then cost. The five qualities
  	/// share one type, so swapping two of them on one side would not misalign the message; it would
  	/// silently exchange their values.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(level);

		msg.Write<WORD>(attackQuality);

		msg.Write<WORD>(mAttackQuality);

		msg.Write<WORD>(defenceQuality);

		msg.Write<WORD>(mDefenceQuality);

		msg.Write<WORD>(hpQuality);

		msg.Write<CostInfo>(cost);

	}
	
 	/// <summary>
 	/// Reads the fields in the same order as WriteToMsg, with the nested CostInfo last.
 	/// </summary>
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref level);

		msg.Read<WORD>(ref attackQuality);

		msg.Read<WORD>(ref mAttackQuality);

		msg.Read<WORD>(ref defenceQuality);

		msg.Read<WORD>(ref mDefenceQuality);

		msg.Read<WORD>(ref hpQuality);

		msg.Read<CostInfo>(ref cost);

		return true;
	}

	/// <summary>
	/// Copies the level, each quality and the nested cost through their own DeepClone.
	/// </summary>
	public StarList DeepClone()
	{
		StarList rhs = new StarList();
				
		rhs.level = level.DeepClone();

		rhs.attackQuality = attackQuality.DeepClone();

		rhs.mAttackQuality = mAttackQuality.DeepClone();

		rhs.defenceQuality = defenceQuality.DeepClone();

		rhs.mDefenceQuality = mDefenceQuality.DeepClone();

		rhs.hpQuality = hpQuality.DeepClone();

		rhs.cost = cost.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// Groups star entries under a DWORD id. On the wire this is id, a count byte, then each StarList.
/// </summary>
public class StarLevelInfo: ProtocolBase

{
    public DWORD id = new DWORD();

    public List <StarList>  starList = new List <StarList> ();

#region impletementsits member functions
	public StarLevelInfo()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

	

		// The count occupies one byte before the entries, so starList must stay at 255 entries or
		// fewer for the reader to loop the same number of times.
		msg.Write((byte)starList.Count);

		for(int i =0; i < starList.Count; i++) 
 	   {
			msg.Write<StarList>(starList[i] );

 	  }

 	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);


		// Emptying the list before reading means a second ReadFromMsg on the same object replaces
		// the entries instead of adding to them.
		starList.Clear();
		byte starListCount =0;

		 msg.Read(ref starListCount);
		for(int i = 0; i < starListCount; i++) 
 	   {

			StarList tmp = new StarList();

			msg.Read<StarList>(ref tmp);

			starList.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Each StarList is deep-copied, which also copies its nested CostInfo through
	/// StarList.DeepClone.
	/// </summary>
	public StarLevelInfo DeepClone()
	{
		StarLevelInfo rhs = new StarLevelInfo();
				
		rhs.id = id.DeepClone();

		int starListSize = this.starList.Count;

		rhs.starList.Clear();
		for(int i =0; i < starListSize; i++) 
 	   {
			rhs.starList.Add(starList[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A two-field key, a BYTE type followed by a DWORD id, in that order on the wire.
/// </summary>
public class ItemPacketID: ProtocolBase

{
    public BYTE type = new BYTE();

    public DWORD id = new DWORD();

#region impletementsits member functions
	public ItemPacketID()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(type);

		msg.Write<DWORD>(id);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref type);

		msg.Read<DWORD>(ref id);

		return true;
	}

	public ItemPacketID DeepClone()
	{
		ItemPacketID rhs = new ItemPacketID();
				
		rhs.type = type.DeepClone();

		rhs.id = id.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A flat item configuration record with six fields of mixed widths: WORD, BYTE, BYTE, BYTE, WORD,
/// BYTE.
/// </summary>
public class ItemCfgInfoS: ProtocolBase

{
    public WORD id = new WORD();

    public BYTE type = new BYTE();

    public BYTE level = new BYTE();

    public BYTE isUnique = new BYTE();

    public WORD MaxNum = new WORD();

    public BYTE quality = new BYTE();

#region impletementsits member functions
	public ItemCfgInfoS()
	{}
	
  	/// <summary>
  	/// Because the widths differ, reading one field out of order would shift the offset of every
  	/// later field, not just swap two values.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>(id);

		msg.Write<BYTE>(type);

		msg.Write<BYTE>(level);

		msg.Write<BYTE>(isUnique);

		msg.Write<WORD>(MaxNum);

		msg.Write<BYTE>(quality);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>(ref id);

		msg.Read<BYTE>(ref type);

		msg.Read<BYTE>(ref level);

		msg.Read<BYTE>(ref isUnique);

		msg.Read<WORD>(ref MaxNum);

		msg.Read<BYTE>(ref quality);

		return true;
	}

	/// <summary>
	/// Copies all six fields one by one through their own DeepClone.
	/// </summary>
	public ItemCfgInfoS DeepClone()
	{
		ItemCfgInfoS rhs = new ItemCfgInfoS();
				
		rhs.id = id.DeepClone();

		rhs.type = type.DeepClone();

		rhs.level = level.DeepClone();

		rhs.isUnique = isUnique.DeepClone();

		rhs.MaxNum = MaxNum.DeepClone();

		rhs.quality = quality.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A WORD with its own type and no added fields. QuestData uses it as its id, and it is encoded
/// exactly as the WORD it derives from.
/// </summary>
public class QuestID: WORD

{
#region impletementsits member functions
	public QuestID()
	{}
	
  	
	/// <summary>
	/// Returns a QuestID rather than a WORD, and that is what lets QuestData.DeepClone assign the
	/// result straight to its QuestID field. The value moves across through GetValue and SetValue.
	/// </summary>
	public QuestID DeepClone()
	{
		QuestID rhs = new QuestID();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type, built the same way as QuestID.
/// </summary>
public class AchievementID: WORD

{
#region impletementsits member functions
	public AchievementID()
	{}
	
  	
	/// <summary>
	/// Makes a new AchievementID and copies the stored value into it, so the clone keeps the
	/// AchievementID type.
	/// </summary>
	public AchievementID DeepClone()
	{
		AchievementID rhs = new AchievementID();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A fixed four-field reward entry: id, rewardType, rewardID, rewardAmount. QuestBaseInfoS and
/// AchievementStage each keep a RewardList of these.
/// </summary>
public class RewardItem: ProtocolBase

{
    public BYTE id = new BYTE();

    public BYTE rewardType = new BYTE();

    public WORD rewardID = new WORD();

    public DWORD rewardAmount = new DWORD();

#region impletementsits member functions
	public RewardItem()
	{}
	
  	/// <summary>
  	/// Writes the fields in declaration order, and ReadFromMsg reads them in the same order.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

		msg.Write<BYTE>(rewardType);

		msg.Write<WORD>(rewardID);

		msg.Write<DWORD>(rewardAmount);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);

		msg.Read<BYTE>(ref rewardType);

		msg.Read<WORD>(ref rewardID);

		msg.Read<DWORD>(ref rewardAmount);

		return true;
	}

	/// <summary>
	/// Copies each of the four scalars through its own DeepClone.
	/// </summary>
	public RewardItem DeepClone()
	{
		RewardItem rhs = new RewardItem();
				
		rhs.id = id.DeepClone();

		rhs.rewardType = rewardType.DeepClone();

		rhs.rewardID = rewardID.DeepClone();

		rhs.rewardAmount = rewardAmount.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An argument entry, a BYTE id plus a DWORD arg. It has the same layout as ActArgsItem but is a
/// separate type, used under FinCondItem.
/// </summary>
public class CondArgsItem: ProtocolBase

{
    public BYTE id = new BYTE();

    public DWORD arg = new DWORD();

#region impletementsits member functions
	public CondArgsItem()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

		msg.Write<DWORD>(arg);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);

		msg.Read<DWORD>(ref arg);

		return true;
	}

	/// <summary>
	/// Copies both fields through their own DeepClone.
	/// </summary>
	public CondArgsItem DeepClone()
	{
		CondArgsItem rhs = new CondArgsItem();
				
		rhs.id = id.DeepClone();

		rhs.arg = arg.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A condition entry: id, type, then a count-prefixed list of CondArgsItem arguments.
/// </summary>
public class FinCondItem: ProtocolBase

{
    public BYTE id = new BYTE();

    public BYTE type = new BYTE();

    public List <CondArgsItem>  FinCondArgs = new List <CondArgsItem> ();

#region impletementsits member functions
	public FinCondItem()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

		msg.Write<BYTE>(type);

	

		// A one-byte count precedes the arguments; an entry with no arguments writes just 0 after
		// id and type.
		msg.Write((byte)FinCondArgs.Count);

		for(int i =0; i < FinCondArgs.Count; i++) 
 	   {
			msg.Write<CondArgsItem>(FinCondArgs[i] );

 	  }

 	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);

		msg.Read<BYTE>(ref type);


		// The list is cleared before the count is read, so a reused object holds only the freshly
		// read arguments.
		FinCondArgs.Clear();
		byte FinCondArgsCount =0;

		 msg.Read(ref FinCondArgsCount);
		for(int i = 0; i < FinCondArgsCount; i++) 
 	   {

			CondArgsItem tmp = new CondArgsItem();

			msg.Read<CondArgsItem>(ref tmp);

			FinCondArgs.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Each argument is deep-copied, so the clone's FinCondArgs list shares no entries with the
	/// source list.
	/// </summary>
	public FinCondItem DeepClone()
	{
		FinCondItem rhs = new FinCondItem();
				
		rhs.id = id.DeepClone();

		rhs.type = type.DeepClone();

		int FinCondArgsSize = this.FinCondArgs.Count;

		rhs.FinCondArgs.Clear();
		for(int i =0; i < FinCondArgsSize; i++) 
 	   {
			rhs.FinCondArgs.Add(FinCondArgs[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An argument entry with the same BYTE id plus DWORD arg layout as CondArgsItem, used under
/// FinActItem.
/// </summary>
public class ActArgsItem: ProtocolBase

{
    public BYTE id = new BYTE();

    public DWORD arg = new DWORD();

#region impletementsits member functions
	public ActArgsItem()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

		msg.Write<DWORD>(arg);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);

		msg.Read<DWORD>(ref arg);

		return true;
	}

	/// <summary>
	/// Copies id and arg through their own DeepClone.
	/// </summary>
	public ActArgsItem DeepClone()
	{
		ActArgsItem rhs = new ActArgsItem();
				
		rhs.id = id.DeepClone();

		rhs.arg = arg.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An action entry, laid out like FinCondItem: id, type, then count-prefixed ActArgsItem arguments.
/// </summary>
public class FinActItem: ProtocolBase

{
    public BYTE id = new BYTE();

    public BYTE type = new BYTE();

    public List <ActArgsItem>  FinActionArgs = new List <ActArgsItem> ();

#region impletementsits member functions
	public FinActItem()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

		msg.Write<BYTE>(type);

	

		// Writes the argument count as one byte before the arguments, which caps the list at 255
		// entries for the read loop to match.
		msg.Write((byte)FinActionArgs.Count);

		for(int i =0; i < FinActionArgs.Count; i++) 
 	   {
			msg.Write<ActArgsItem>(FinActionArgs[i] );

 	  }

 	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);

		msg.Read<BYTE>(ref type);


		// Emptied first so the list ends up holding exactly FinActionArgsCount freshly read items.
		FinActionArgs.Clear();
		byte FinActionArgsCount =0;

		 msg.Read(ref FinActionArgsCount);
		for(int i = 0; i < FinActionArgsCount; i++) 
 	   {

			ActArgsItem tmp = new ActArgsItem();

			msg.Read<ActArgsItem>(ref tmp);

			FinActionArgs.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Deep-copies each ActArgsItem into the clone's own list.
	/// </summary>
	public FinActItem DeepClone()
	{
		FinActItem rhs = new FinActItem();
				
		rhs.id = id.DeepClone();

		rhs.type = type.DeepClone();

		int FinActionArgsSize = this.FinActionArgs.Count;

		rhs.FinActionArgs.Clear();
		for(int i =0; i < FinActionArgsSize; i++) 
 	   {
			rhs.FinActionArgs.Add(FinActionArgs[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A quest definition: four scalar fields, then three lists in a fixed order, FinCond, FinAction
/// and RewardList, each with its own count byte.
/// </summary>
public class QuestBaseInfoS: ProtocolBase

{
    public DWORD id = new DWORD();

    public BYTE type = new BYTE();

    public BYTE needcastlelv = new BYTE();

    public DWORD nextqid = new DWORD();

    public List <FinCondItem>  FinCond = new List <FinCondItem> ();

    public List <FinActItem>  FinAction = new List <FinActItem> ();

    public List <RewardItem>  RewardList = new List <RewardItem> ();

#region impletementsits member functions
	public QuestBaseInfoS()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<BYTE>(type);

		msg.Write<BYTE>(needcastlelv);

		msg.Write<DWORD>(nextqid);

	

		// Each list forms its own count-plus-entries block. Example: two conditions, no actions
		// and one reward write 2, cond, cond, 0, 1, reward. The reader consumes the blocks in the
		// same order.
		msg.Write((byte)FinCond.Count);

		for(int i =0; i < FinCond.Count; i++) 
 	   {
			msg.Write<FinCondItem>(FinCond[i] );

 	  }

	

		msg.Write((byte)FinAction.Count);

		for(int i =0; i < FinAction.Count; i++) 
 	   {
			msg.Write<FinActItem>(FinAction[i] );

 	  }

	

		msg.Write((byte)RewardList.Count);

		for(int i =0; i < RewardList.Count; i++) 
 	   {
			msg.Write<RewardItem>(RewardList[i] );

 	  }

 	}
	
 	/// <summary>
 	/// Reads the four scalars, then the three lists in write order. Each nested element reads its
 	/// own sub-lists before the next element starts.
 	/// </summary>
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<BYTE>(ref type);

		msg.Read<BYTE>(ref needcastlelv);

		msg.Read<DWORD>(ref nextqid);


		// Each list is cleared right before its own count is read, so a reused object does not
		// keep entries from an earlier message.
		FinCond.Clear();
		byte FinCondCount =0;

		 msg.Read(ref FinCondCount);
		for(int i = 0; i < FinCondCount; i++) 
 	   {

			FinCondItem tmp = new FinCondItem();

			msg.Read<FinCondItem>(ref tmp);

			FinCond.Add(tmp);

 	  }


	
		// The action list starts right where the last condition entry ended, so any change to
		// FinCondItem's layout shifts this block.
		FinAction.Clear();
		byte FinActionCount =0;

		 msg.Read(ref FinActionCount);
		for(int i = 0; i < FinActionCount; i++) 
 	   {

			FinActItem tmp = new FinActItem();

			msg.Read<FinActItem>(ref tmp);

			FinAction.Add(tmp);

 	  }


	
		// Reward entries come last; after this loop the message position is just past the whole
		// record.
		RewardList.Clear();
		byte RewardListCount =0;

		 msg.Read(ref RewardListCount);
		for(int i = 0; i < RewardListCount; i++) 
 	   {

			RewardItem tmp = new RewardItem();

			msg.Read<RewardItem>(ref tmp);

			RewardList.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// The scalars are copied first, then each list is rebuilt element by element through its
	/// element type's DeepClone.
	/// </summary>
	public QuestBaseInfoS DeepClone()
	{
		QuestBaseInfoS rhs = new QuestBaseInfoS();
				
		rhs.id = id.DeepClone();

		rhs.type = type.DeepClone();

		rhs.needcastlelv = needcastlelv.DeepClone();

		rhs.nextqid = nextqid.DeepClone();

		// FinCondItem.DeepClone also copies each entry's argument list, so the clone is copied two
		// levels deep here.
		int FinCondSize = this.FinCond.Count;

		rhs.FinCond.Clear();
		for(int i =0; i < FinCondSize; i++) 
 	   {
			rhs.FinCond.Add(FinCond[i].DeepClone()); 

  	  }

		int FinActionSize = this.FinAction.Count;

		rhs.FinAction.Clear();
		for(int i =0; i < FinActionSize; i++) 
 	   {
			rhs.FinAction.Add(FinAction[i].DeepClone()); 

  	  }

		int RewardListSize = this.RewardList.Count;

		rhs.RewardList.Clear();
		for(int i =0; i < RewardListSize; i++) 
 	   {
			rhs.RewardList.Add(RewardList[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An achievement stage: a BYTE id, then the same three lists, in the same order, that
/// QuestBaseInfoS carries after its scalars.
/// </summary>
public class AchievementStage: ProtocolBase

{
    public BYTE id = new BYTE();

    public List <FinCondItem>  FinCond = new List <FinCondItem> ();

    public List <FinActItem>  FinAction = new List <FinActItem> ();

    public List <RewardItem>  RewardList = new List <RewardItem> ();

#region impletementsits member functions
	public AchievementStage()
	{}
	
  	/// <summary>
  	/// Only the id comes before the lists; the three count-prefixed blocks follow in FinCond,
  	/// FinAction, RewardList order.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>(id);

	

		msg.Write((byte)FinCond.Count);

		for(int i =0; i < FinCond.Count; i++) 
 	   {
			msg.Write<FinCondItem>(FinCond[i] );

 	  }

	

		msg.Write((byte)FinAction.Count);

		for(int i =0; i < FinAction.Count; i++) 
 	   {
			msg.Write<FinActItem>(FinAction[i] );

 	  }

	

		msg.Write((byte)RewardList.Count);

		for(int i =0; i < RewardList.Count; i++) 
 	   {
			msg.Write<RewardItem>(RewardList[i] );

 	  }

 	}
	
 	/// <summary>
 	/// Reads the id, then each list after clearing it, in the same order WriteToMsg used.
 	/// </summary>
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>(ref id);


		FinCond.Clear();
		byte FinCondCount =0;

		 msg.Read(ref FinCondCount);
		for(int i = 0; i < FinCondCount; i++) 
 	   {

			FinCondItem tmp = new FinCondItem();

			msg.Read<FinCondItem>(ref tmp);

			FinCond.Add(tmp);

 	  }


	
		FinAction.Clear();
		byte FinActionCount =0;

		 msg.Read(ref FinActionCount);
		for(int i = 0; i < FinActionCount; i++) 
 	   {

			FinActItem tmp = new FinActItem();

			msg.Read<FinActItem>(ref tmp);

			FinAction.Add(tmp);

 	  }


	
		RewardList.Clear();
		byte RewardListCount =0;

		 msg.Read(ref RewardListCount);
		for(int i = 0; i < RewardListCount; i++) 
 	   {

			RewardItem tmp = new RewardItem();

			msg.Read<RewardItem>(ref tmp);

			RewardList.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Rebuilds all three lists in the clone through each element's DeepClone.
	/// </summary>
	public AchievementStage DeepClone()
	{
		AchievementStage rhs = new AchievementStage();
				
		rhs.id = id.DeepClone();

		int FinCondSize = this.FinCond.Count;

		rhs.FinCond.Clear();
		for(int i =0; i < FinCondSize; i++) 
 	   {
			rhs.FinCond.Add(FinCond[i].DeepClone()); 

  	  }

		int FinActionSize = this.FinAction.Count;

		rhs.FinAction.Clear();
		for(int i =0; i < FinActionSize; i++) 
 	   {
			rhs.FinAction.Add(FinAction[i].DeepClone()); 

  	  }

		int RewardListSize = this.RewardList.Count;

		rhs.RewardList.Clear();
		for(int i =0; i < RewardListSize; i++) 
 	   {
			rhs.RewardList.Add(RewardList[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An achievement definition: id, type, unlockIcon, then a list of stages. This is the deepest
/// nesting in the file: stage, then condition or action, then argument.
/// </summary>
public class AchievementBaseInfoS: ProtocolBase

{
    public DWORD id = new DWORD();

    public BYTE type = new BYTE();

    public DWORD unlockIcon = new DWORD();

    public List <AchievementStage>  AchieveStageList = new List <AchievementStage> ();

#region impletementsits member functions
	public AchievementBaseInfoS()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<BYTE>(type);

		msg.Write<DWORD>(unlockIcon);

	

		// One count byte for the stages; each stage then writes its own three count-prefixed lists
		// before the next stage starts.
		msg.Write((byte)AchieveStageList.Count);

		for(int i =0; i < AchieveStageList.Count; i++) 
 	   {
			msg.Write<AchievementStage>(AchieveStageList[i] );

 	  }

 	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<BYTE>(ref type);

		msg.Read<DWORD>(ref unlockIcon);


		// Cleared before reading so the stage list reflects only this message.
		AchieveStageList.Clear();
		byte AchieveStageListCount =0;

		 msg.Read(ref AchieveStageListCount);
		for(int i = 0; i < AchieveStageListCount; i++) 
 	   {

			AchievementStage tmp = new AchievementStage();

			msg.Read<AchievementStage>(ref tmp);

			AchieveStageList.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// Each stage is copied through AchievementStage.DeepClone, which in turn copies its
	/// conditions, actions and rewards.
	/// </summary>
	public AchievementBaseInfoS DeepClone()
	{
		AchievementBaseInfoS rhs = new AchievementBaseInfoS();
				
		rhs.id = id.DeepClone();

		rhs.type = type.DeepClone();

		rhs.unlockIcon = unlockIcon.DeepClone();

		int AchieveStageListSize = this.AchieveStageList.Count;

		rhs.AchieveStageList.Clear();
		for(int i =0; i < AchieveStageListSize; i++) 
 	   {
			rhs.AchieveStageList.Add(AchieveStageList[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// An entry with a DWORD index, a BYTE type and a ProtoTinyBinary payload that this code carries
/// without looking inside it.
/// </summary>
public class QuestAptConObj: ProtocolBase

{
    public DWORD index = new DWORD();

    public BYTE type = new BYTE();

    public ProtoTinyBinary data = new ProtoTinyBinary();

#region impletementsits member functions
	public QuestAptConObj()
	{}
	
  	/// <summary>
  	/// The payload goes last, so index and type can be read before the payload's own encoding is
  	/// reached.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(index);

		msg.Write<BYTE>(type);

		msg.Write<ProtoTinyBinary>(data);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref index);

		msg.Read<BYTE>(ref type);

		msg.Read<ProtoTinyBinary>(ref data);

		return true;
	}

	public QuestAptConObj DeepClone()
	{
		QuestAptConObj rhs = new QuestAptConObj();
				
		rhs.index = index.DeepClone();

		rhs.type = type.DeepClone();

		rhs.data = data.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// Has the same index, type and payload layout as QuestAptConObj, as a separate type.
/// </summary>
public class QuestFinConObj: ProtocolBase

{
    public DWORD index = new DWORD();

    public BYTE type = new BYTE();

    public ProtoTinyBinary data = new ProtoTinyBinary();

#region impletementsits member functions
	public QuestFinConObj()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(index);

		msg.Write<BYTE>(type);

		msg.Write<ProtoTinyBinary>(data);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref index);

		msg.Read<BYTE>(ref type);

		msg.Read<ProtoTinyBinary>(ref data);

		return true;
	}

	/// <summary>
	/// Copies index, type and the binary payload through their own DeepClone.
	/// </summary>
	public QuestFinConObj DeepClone()
	{
		QuestFinConObj rhs = new QuestFinConObj();
				
		rhs.index = index.DeepClone();

		rhs.type = type.DeepClone();

		rhs.data = data.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// Like QuestFinConObj, but with a BYTE finished flag between type and data. A peer must read that
/// extra byte before the payload.
/// </summary>
public class QuestProcessObj: ProtocolBase

{
    public DWORD index = new DWORD();

    public BYTE type = new BYTE();

    public BYTE finished = new BYTE();

    public ProtoTinyBinary data = new ProtoTinyBinary();

#region impletementsits member functions
	public QuestProcessObj()
	{}
	
  	/// <summary>
  	/// The order is index, type, finished, data, and ReadFromMsg mirrors it.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(index);

		msg.Write<BYTE>(type);

		msg.Write<BYTE>(finished);

		msg.Write<ProtoTinyBinary>(data);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref index);

		msg.Read<BYTE>(ref type);

		msg.Read<BYTE>(ref finished);

		msg.Read<ProtoTinyBinary>(ref data);

		return true;
	}

	public QuestProcessObj DeepClone()
	{
		QuestProcessObj rhs = new QuestProcessObj();
				
		rhs.index = index.DeepClone();

		rhs.type = type.DeepClone();

		rhs.finished = finished.DeepClone();

		rhs.data = data.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A quest's state: its QuestID followed by a count-prefixed list of QuestProcessObj entries.
/// </summary>
public class QuestData: ProtocolBase

{
    public QuestID id = new QuestID();

    public List <QuestProcessObj>  vecProcessObjs = new List <QuestProcessObj> ();

#region impletementsits member functions
	public QuestData()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		// The id is encoded through QuestID, which derives from WORD, so the id costs exactly what
		// a WORD does.
		msg.Write<QuestID>(id);

	

		msg.Write((byte)vecProcessObjs.Count);

		for(int i =0; i < vecProcessObjs.Count; i++) 
 	   {
			msg.Write<QuestProcessObj>(vecProcessObjs[i] );

 	  }

 	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<QuestID>(ref id);


		// The list is cleared before the count is read; with a count of 0, the record decodes to
		// an id with no process entries.
		vecProcessObjs.Clear();
		byte vecProcessObjsCount =0;

		 msg.Read(ref vecProcessObjsCount);
		for(int i = 0; i < vecProcessObjsCount; i++) 
 	   {

			QuestProcessObj tmp = new QuestProcessObj();

			msg.Read<QuestProcessObj>(ref tmp);

			vecProcessObjs.Add(tmp);

 	  }

		return true;
	}

	/// <summary>
	/// id.DeepClone returns a QuestID, so it is assigned directly; each process entry, with its
	/// payload, is then deep-copied.
	/// </summary>
	public QuestData DeepClone()
	{
		QuestData rhs = new QuestData();
				
		rhs.id = id.DeepClone();

		int vecProcessObjsSize = this.vecProcessObjs.Count;

		rhs.vecProcessObjs.Clear();
		for(int i =0; i < vecProcessObjsSize; i++) 
 	   {
			rhs.vecProcessObjs.Add(vecProcessObjs[i].DeepClone()); 

  	  }

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A text entry, a DWORD id plus a ProtoString content. The _chinese and _english classes below
/// share this layout exactly and differ only in type.
/// </summary>
public class QuestTextStringInfo: ProtocolBase

{
    public DWORD id = new DWORD();

    public ProtoString content = new ProtoString();

#region impletementsits member functions
	public QuestTextStringInfo()
	{}
	
  	/// <summary>
  	/// Writes id before content; ProtoString's own encoding decides how the text's length is
  	/// carried.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<ProtoString>(content);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<ProtoString>(ref content);

		return true;
	}

	public QuestTextStringInfo DeepClone()
	{
		QuestTextStringInfo rhs = new QuestTextStringInfo();
				
		rhs.id = id.DeepClone();

		rhs.content = content.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// Has the same id plus content layout as QuestTextStringInfo, as a separate type.
/// </summary>
public class QuestTextStringInfo_chinese: ProtocolBase

{
    public DWORD id = new DWORD();

    public ProtoString content = new ProtoString();

#region impletementsits member functions
	public QuestTextStringInfo_chinese()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<ProtoString>(content);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<ProtoString>(ref content);

		return true;
	}

	public QuestTextStringInfo_chinese DeepClone()
	{
		QuestTextStringInfo_chinese rhs = new QuestTextStringInfo_chinese();
				
		rhs.id = id.DeepClone();

		rhs.content = content.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// Has the same id plus content layout as QuestTextStringInfo, as a separate type.
/// </summary>
public class QuestTextStringInfo_english: ProtocolBase

{
    public DWORD id = new DWORD();

    public ProtoString content = new ProtoString();

#region impletementsits member functions
	public QuestTextStringInfo_english()
	{}
	
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>(id);

		msg.Write<ProtoString>(content);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>(ref id);

		msg.Read<ProtoString>(ref content);

		return true;
	}

	/// <summary>
	/// Copies id and content through their own DeepClone.
	/// </summary>
	public QuestTextStringInfo_english DeepClone()
	{
		QuestTextStringInfo_english rhs = new QuestTextStringInfo_english();
				
		rhs.id = id.DeepClone();

		rhs.content = content.DeepClone();

		return rhs;
	
	}
#endregion
};



/// <summary>
/// A RoleHandle with its own type and no added fields; its DeepClone copies the stored value
/// through GetValue and SetValue.
/// </summary>
public class RoleZoneHandle: RoleHandle

{
#region impletementsits member functions
	public RoleZoneHandle()
	{}
	
  	
	public RoleZoneHandle DeepClone()
	{
		RoleZoneHandle rhs = new RoleZoneHandle();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A BYTE with its own type; the wrappers from here to the end follow the same pattern, either BYTE
/// or WORD based.
/// </summary>
public class ObjectType: BYTE

{
#region impletementsits member functions
	public ObjectType()
	{}
	
  	
	public ObjectType DeepClone()
	{
		ObjectType rhs = new ObjectType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class RoleType: BYTE

{
#region impletementsits member functions
	public RoleType()
	{}
	
  	
	public RoleType DeepClone()
	{
		RoleType rhs = new RoleType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A composite of five typed values, each encoded by its own type, in the order userID, roleID,
/// userName, nickName, userGender.
/// </summary>
public class RoleConstrutParam: ProtocolBase

{
    public UserID userID = new UserID();

    public RoleID roleID = new RoleID();

    public UserName userName = new UserName();

    public NickName nickName = new NickName();

    public UserGender userGender = new UserGender();

#region impletementsits member functions
	public RoleConstrutParam()
	{}
	
  	/// <summary>
  	/// ReadFromMsg reads in this same order; the layout of each part is set by its own type, not
  	/// here.
  	/// </summary>
  	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<UserID>(userID);

		msg.Write<RoleID>(roleID);

		msg.Write<UserName>(userName);

		msg.Write<NickName>(nickName);

		msg.Write<UserGender>(userGender);

	}
	
 	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<UserID>(ref userID);

		msg.Read<RoleID>(ref roleID);

		msg.Read<UserName>(ref userName);

		msg.Read<NickName>(ref nickName);

		msg.Read<UserGender>(ref userGender);

		return true;
	}

	/// <summary>
	/// Copies each of the five parts through its own DeepClone.
	/// </summary>
	public RoleConstrutParam DeepClone()
	{
		RoleConstrutParam rhs = new RoleConstrutParam();
				
		rhs.userID = userID.DeepClone();

		rhs.roleID = roleID.DeepClone();

		rhs.userName = userName.DeepClone();

		rhs.nickName = nickName.DeepClone();

		rhs.userGender = userGender.DeepClone();

		return rhs;
	
	}
#endregion
};



public class UnitFactionType: BYTE

{
#region impletementsits member functions
	public UnitFactionType()
	{}
	
  	
	public UnitFactionType DeepClone()
	{
		UnitFactionType rhs = new UnitFactionType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type; DeepClone keeps the UnitIndex type through GetValue and SetValue.
/// </summary>
public class UnitIndex: WORD

{
#region impletementsits member functions
	public UnitIndex()
	{}
	
  	
	public UnitIndex DeepClone()
	{
		UnitIndex rhs = new UnitIndex();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class UnitType: BYTE

{
#region impletementsits member functions
	public UnitType()
	{}
	
  	
	public UnitType DeepClone()
	{
		UnitType rhs = new UnitType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class ClassType: BYTE

{
#region impletementsits member functions
	public ClassType()
	{}
	
  	
	public ClassType DeepClone()
	{
		ClassType rhs = new ClassType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type, copied the same way as the other wrappers.
/// </summary>
public class RadiusOfView: WORD

{
#region impletementsits member functions
	public RadiusOfView()
	{}
	
  	
	public RadiusOfView DeepClone()
	{
		RadiusOfView rhs = new RadiusOfView();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class UnitLevel: BYTE

{
#region impletementsits member functions
	public UnitLevel()
	{}
	
  	
	public UnitLevel DeepClone()
	{
		UnitLevel rhs = new UnitLevel();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class SkillID: WORD

{
#region impletementsits member functions
	public SkillID()
	{}
	
  	
	public SkillID DeepClone()
	{
		SkillID rhs = new SkillID();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class UnitRace: BYTE

{
#region impletementsits member functions
	public UnitRace()
	{}
	
  	
	public UnitRace DeepClone()
	{
		UnitRace rhs = new UnitRace();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type; its range is whatever the WORD base allows.
/// </summary>
public class UnitMaxHp: WORD

{
#region impletementsits member functions
	public UnitMaxHp()
	{}
	
  	
	public UnitMaxHp DeepClone()
	{
		UnitMaxHp rhs = new UnitMaxHp();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class UnitMaxExp: WORD

{
#region impletementsits member functions
	public UnitMaxExp()
	{}
	
  	
	public UnitMaxExp DeepClone()
	{
		UnitMaxExp rhs = new UnitMaxExp();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type; ValueOfDefense below is built the same way.
/// </summary>
public class ValueOfAttack: WORD

{
#region impletementsits member functions
	public ValueOfAttack()
	{}
	
  	
	public ValueOfAttack DeepClone()
	{
		ValueOfAttack rhs = new ValueOfAttack();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class ValueOfDefense: WORD

{
#region impletementsits member functions
	public ValueOfDefense()
	{}
	
  	
	public ValueOfDefense DeepClone()
	{
		ValueOfDefense rhs = new ValueOfDefense();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class UnitVolume: BYTE

{
#region impletementsits member functions
	public UnitVolume()
	{}
	
  	
	public UnitVolume DeepClone()
	{
		UnitVolume rhs = new UnitVolume();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class Population: BYTE

{
#region impletementsits member functions
	public Population()
	{}
	
  	
	public Population DeepClone()
	{
		Population rhs = new Population();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A WORD with its own type; MoveType and AttackType that follow are BYTE based.
/// </summary>
public class MoveSpeed: WORD

{
#region impletementsits member functions
	public MoveSpeed()
	{}
	
  	
	public MoveSpeed DeepClone()
	{
		MoveSpeed rhs = new MoveSpeed();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



public class MoveType: BYTE

{
#region impletementsits member functions
	public MoveType()
	{}
	
  	
	public MoveType DeepClone()
	{
		MoveType rhs = new MoveType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



/// <summary>
/// A BYTE with its own type; DeepClone returns an AttackType carrying the same value.
/// </summary>
public class AttackType: BYTE

{
#region impletementsits member functions
	public AttackType()
	{}
	
  	
	public AttackType DeepClone()
	{
		AttackType rhs = new AttackType();
		rhs.SetValue(GetValue());
		return rhs;
	}
#endregion
};



}
