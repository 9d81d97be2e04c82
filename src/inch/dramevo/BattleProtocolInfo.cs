/*
 * Defines battle records: unit counts, combat attributes, defensive layouts and replayable battle
 * events, each serialized to NetMsg in a fixed field order and deep-cloned on request.
 * BattleRecord is a tagged union whose type byte, read first, decides whether the body that
 * follows is a PutArmy or a UseSkill. WriteToMsg writes whichever body member is set rather than
 * consulting type. The caller must therefore set the one body member that matches type for
 * ReadFromMsg to parse it back.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
/// <summary>
/// Number of units of one kind, sent as the unit index and then the count.
/// </summary>
public  class ArmyInfo  : ProtocolBase
{
	public ArmyInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(unitIndex);
			msg.Write(num);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref unitIndex);
				msg.Read(ref num);
		return true;
	}
	public ArmyInfo DeepClone()
	{
		return new ArmyInfo {
		unitIndex = (UnitIndex)unitIndex.DeepClone(), 
		num = (WORD)num.DeepClone()};
	}
	
		public UnitIndex unitIndex = new UnitIndex();
	public WORD num = new WORD();
}


/// <summary>
/// Seven combat stats written and read in declaration order.
/// </summary>
public  class BattleAttribute  : ProtocolBase
{
	public BattleAttribute()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(attack);
			msg.Write(defence);
			msg.Write(mattack);
			msg.Write(mdefence);
			msg.Write(maxHP);
			msg.Write(stun);
			msg.Write(antiStun);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref attack);
				msg.Read(ref defence);
				msg.Read(ref mattack);
				msg.Read(ref mdefence);
				msg.Read(ref maxHP);
				msg.Read(ref stun);
				msg.Read(ref antiStun);
		return true;
	}
	public BattleAttribute DeepClone()
	{
		return new BattleAttribute {
		attack = (DWORD)attack.DeepClone(), 
		defence = (DWORD)defence.DeepClone(), 
		mattack = (DWORD)mattack.DeepClone(), 
		mdefence = (DWORD)mdefence.DeepClone(), 
		maxHP = (DWORD)maxHP.DeepClone(), 
		stun = (DWORD)stun.DeepClone(), 
		antiStun = (DWORD)antiStun.DeepClone()};
	}
	
		public DWORD attack = new DWORD();  //攻击
	public DWORD defence = new DWORD();  //防御
	public DWORD mattack = new DWORD();  //魔攻
	public DWORD mdefence = new DWORD();  //魔防
	public DWORD maxHP = new DWORD();  //生命
	public DWORD stun = new DWORD();  //眩晕
	public DWORD antiStun = new DWORD();  //抗眩晕
}


public  class ArmyDefendInfo  : ProtocolBase
{
	public ArmyDefendInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(unitIndex);
			// Positions use a one-byte count, so a layout holds at most 255 entries; for example,
			// three positions write 3 and then the three positions.
			msg.Write((byte)pos.Count);
			for (int n1 = 0; n1 < pos.Count; n1++)
			{
				msg.Write(pos[n1]);
			}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref unitIndex);
				// Cleared first, so repeated reads into one instance do not pile up positions.
				pos.Clear();
				byte nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				Position l_n1 = new Position();
					msg.Read(ref l_n1);
					pos.Add(l_n1);
				}
		return true;
	}
	public ArmyDefendInfo DeepClone()
	{
		ArmyDefendInfo armydefendinfo_ = new ArmyDefendInfo();
		armydefendinfo_.unitIndex =  (UnitIndex)unitIndex.DeepClone();
			int 
				pos_count = (int)pos.Count;
				armydefendinfo_.pos.Clear();
				for (int n1 = 0; n1 < pos_count; n1++)
				{
				
					armydefendinfo_.pos.Add((Position)pos[n1].DeepClone());
				}
		return armydefendinfo_;
	}
	
		public UnitIndex unitIndex = new UnitIndex();  //兵种id
	public List<Position> pos = new List<Position>();
}


public  class BattleRecord  : ProtocolBase
{
	public BattleRecord()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(type);
			msg.Write(time);
			// Only body members that are set get written; type is not checked here, so it must
			// already match the body that is present.
			if (body.putArmy != null) 
			{
				msg.Write(body.putArmy);
			}
			if (body.useSkill != null) 
			{
				msg.Write(body.useSkill);
			}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref type);
				msg.Read(ref time);
			// Type 0 reads a PutArmy and type 1 a UseSkill; any other value reads no body and
			// leaves both members as they were.
			switch(type.GetValue())
			{
				case 0:
				{
				body.putArmy = new BODY.PutArmy();
					msg.Read(ref body.putArmy);
				}
				break;
				case 1:
				{
				body.useSkill = new BODY.UseSkill();
					msg.Read(ref body.useSkill);
				}
				break;
			}
		return true;
	}
	public BattleRecord DeepClone()
	{
		BattleRecord battlerecord_ = new BattleRecord();
		battlerecord_.type =  (BYTE)type.DeepClone();
		battlerecord_.time =  (time_t)time.DeepClone();
		// Body members are cloned only when set, so the copy keeps the same empty or filled state
		// for each.
		if (body.putArmy != null) 
		{
		battlerecord_.body.putArmy = (BODY.PutArmy)body.putArmy.DeepClone();
		}
		if (body.useSkill != null) 
		{
		battlerecord_.body.useSkill = (BODY.UseSkill)body.useSkill.DeepClone();
		}
		return battlerecord_;
	}
	
		public BYTE type = new BYTE();
	public time_t time = new time_t();
	public BODY body = new BODY();
	
	
	/// <summary>
	/// Holds the two possible record bodies; ReadFromMsg fills at most one of them per read, chosen
	/// by the record's type.
	/// </summary>
	public class BODY
	{
		public BODY()
		{
		}
		public PutArmy putArmy;
		public UseSkill useSkill;
	
	public class PutArmy   : ProtocolBase
	{
		public PutArmy()
		{
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
				msg.Write(unitIndex);
				msg.Write(unitLevel);
				msg.Write(pos);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			// The base part is read first, and a false result stops the read before any placement
			// field is consumed.
			if (base.ReadFromMsg(msg) == false)
			{
				return false;
			}
				msg.Read(ref unitIndex);
				msg.Read(ref unitLevel);
				msg.Read(ref pos);
			return true;
		}
		public PutArmy DeepClone()
		{
			return new PutArmy {
			unitIndex = (UnitIndex)unitIndex.DeepClone(), 
			unitLevel = (UnitLevel)unitLevel.DeepClone(), 
			pos = (Position)pos.DeepClone()};
		}
		
			public UnitIndex unitIndex = new UnitIndex();
		public UnitLevel unitLevel = new UnitLevel();
		public Position pos = new Position();
	}
	
	public class UseSkill   : ProtocolBase
	{
		public UseSkill()
		{
		}
		
		public override void WriteToMsg(NetMsg msg)
		{
				msg.Write(unitIndex);
				msg.Write(pos);
		}
		
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Same early exit on base failure as PutArmy, before the unit index and position are
			// read.
			if (base.ReadFromMsg(msg) == false)
			{
				return false;
			}
				msg.Read(ref unitIndex);
				msg.Read(ref pos);
			return true;
		}
		public UseSkill DeepClone()
		{
			return new UseSkill {
			unitIndex = (UnitIndex)unitIndex.DeepClone(), 
			pos = (Position)pos.DeepClone()};
		}
		
			public UnitIndex unitIndex = new UnitIndex();
		public Position pos = new Position();
	}
	
	
	}
}


}
