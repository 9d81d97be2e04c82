/*
 * Defines the arena records sent over NetMsg: opponent summaries and details, battle history rows,
 * shop goods, id/value settings, rank-band point rewards and a full army snapshot. Each class
 * writes its fields in a fixed order in WriteToMsg, reads them back in the same order in
 * ReadFromMsg, and offers DeepClone for an independent copy. Lists are sent as a one-byte count
 * followed by the entries, so each list must stay within 255 entries. The reader depends on count
 * and field order matching the writer exactly. Detail and army records hold lists of types defined
 * elsewhere, each handed whole to msg.Write and msg.Read.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
/// <summary>
/// Short opponent summary: icon, identity, level, power, rank and the representative unit, all
/// serialized in declaration order.
/// </summary>
public  class ArenaOpponentBirefData  : ProtocolBase
{
	public ArenaOpponentBirefData()
	{
	}
	
	/// <summary>
	/// Field order here defines the wire layout that ReadFromMsg repeats, so a field added to only
	/// one of the two methods shifts every later read.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(achievementIconID);
			msg.Write(charID);
			msg.Write(charNickName);
			msg.Write(level);
			msg.Write(power);
			msg.Write(rank);
			msg.Write(heroUnitIndex);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref achievementIconID);
				msg.Read(ref charID);
				msg.Read(ref charNickName);
				msg.Read(ref level);
				msg.Read(ref power);
				msg.Read(ref rank);
				msg.Read(ref heroUnitIndex);
		return true;
	}
	/// <summary>
	/// Copies each field separately, so the clone's id and nickname objects are not the original's.
	/// </summary>
	public ArenaOpponentBirefData DeepClone()
	{
		return new ArenaOpponentBirefData {
		achievementIconID = (DWORD)achievementIconID.DeepClone(), 
		charID = (CharacterID)charID.DeepClone(), 
		charNickName = (NickName)charNickName.DeepClone(), 
		level = (WORD)level.DeepClone(), 
		power = (DWORD)power.DeepClone(), 
		rank = (DWORD)rank.DeepClone(), 
		heroUnitIndex = (WORD)heroUnitIndex.DeepClone()};
	}
	
		public DWORD achievementIconID = new DWORD();
	public CharacterID charID = new CharacterID();  //id
	public NickName charNickName = new NickName();  //名称
	public WORD level = new WORD();  //等级
	public DWORD power = new DWORD();  //军队战力
	public DWORD rank = new DWORD();  //排名
	public WORD heroUnitIndex = new WORD();  //代表英雄上阵的部队
}


/// <summary>
/// Extra opponent data: confraternity icon and name, followed by a one-byte-counted hero list.
/// </summary>
public  class ArenaOpponentDetailData  : ProtocolBase
{
	public ArenaOpponentDetailData()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(confraternityIconID);
			msg.Write(confraternityName);
			// The hero count is one byte; for example, four heroes write 4 and then the four hero
			// records, and the list must stay within 255 entries.
			msg.Write((byte)heros.Count);
			for (int n1 = 0; n1 < heros.Count; n1++)
			{
				msg.Write(heros[n1]);
			}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref confraternityIconID);
				msg.Read(ref confraternityName);
				// Cleared first, so reading into an existing instance replaces its heroes rather
				// than appending to them.
				heros.Clear();
				byte nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				ArenaHeroData l_n1 = new ArenaHeroData();
					msg.Read(ref l_n1);
					heros.Add(l_n1);
				}
		return true;
	}
	public ArenaOpponentDetailData DeepClone()
	{
		// Clones the two scalar fields and then each hero, so the copy's list and its entries are
		// independent of this one.
		ArenaOpponentDetailData ArenaOpponentDetailData_ = new ArenaOpponentDetailData();
		ArenaOpponentDetailData_.confraternityIconID =  (DWORD)confraternityIconID.DeepClone();
		ArenaOpponentDetailData_.confraternityName =  (ProtoString)confraternityName.DeepClone();
			int 
				heros_count = (int)heros.Count;
				ArenaOpponentDetailData_.heros.Clear();
				for (int n1 = 0; n1 < heros_count; n1++)
				{
				
					ArenaOpponentDetailData_.heros.Add((ArenaHeroData)heros[n1].DeepClone());
				}
		return ArenaOpponentDetailData_;
	}
	
		public DWORD confraternityIconID = new DWORD();
	public ProtoString confraternityName = new ProtoString();
	public List<ArenaHeroData> heros = new List<ArenaHeroData>();
}


/// <summary>
/// One arena fight in the history list: the opponent, the rank before and after, the outcome and
/// which side this player was on.
/// </summary>
public  class ArenaRecordData  : ProtocolBase
{
	public ArenaRecordData()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(recordID);
			msg.Write(opponentNickname);
			msg.Write(beforeRank);
			msg.Write(afterRank);
			msg.Write(result);
			msg.Write(isAttacker);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref recordID);
				msg.Read(ref opponentNickname);
				msg.Read(ref beforeRank);
				msg.Read(ref afterRank);
				msg.Read(ref result);
				msg.Read(ref isAttacker);
		return true;
	}
	public ArenaRecordData DeepClone()
	{
		return new ArenaRecordData {
		recordID = (DWORD)recordID.DeepClone(), 
		opponentNickname = (NickName)opponentNickname.DeepClone(), 
		beforeRank = (DWORD)beforeRank.DeepClone(), 
		afterRank = (DWORD)afterRank.DeepClone(), 
		result = (BYTE)result.DeepClone(), 
		isAttacker = (BYTE)isAttacker.DeepClone()};
	}
	
		public DWORD recordID = new DWORD();
	public NickName opponentNickname = new NickName();  //对手昵称
	public DWORD beforeRank = new DWORD();  //战斗前的排名
	public DWORD afterRank = new DWORD();  //战斗后的排名
	public BYTE result = new BYTE();  //战斗结果
	public BYTE isAttacker = new BYTE();  //自己的角色，0-被攻击者，1-攻击者
}


/// <summary>
/// Shop item: its id, what buying it gives and the price for one unit.
/// </summary>
public  class ArenaShopInfo  : ProtocolBase
{
	public ArenaShopInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(gain);
			msg.Write(sellPrice);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref gain);
				msg.Read(ref sellPrice);
		return true;
	}
	public ArenaShopInfo DeepClone()
	{
		return new ArenaShopInfo {
		id = (WORD)id.DeepClone(), 
		gain = (GainInfo)gain.DeepClone(), 
		sellPrice = (DWORD)sellPrice.DeepClone()};
	}
	
		public WORD id = new WORD();  //商品id
	public GainInfo gain = new GainInfo();  //商品获得的道具
	public DWORD sellPrice = new DWORD();  //商品的单价
}


/// <summary>
/// Generic id/value pair for arena settings; no meaning for any id is defined here.
/// </summary>
public  class ArenaParamInfo  : ProtocolBase
{
	public ArenaParamInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(value);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref value);
		return true;
	}
	public ArenaParamInfo DeepClone()
	{
		return new ArenaParamInfo {
		id = (WORD)id.DeepClone(), 
		value = (DWORD)value.DeepClone()};
	}
	
		public WORD id = new WORD();
	public DWORD value = new DWORD();
}


/// <summary>
/// Maps a band of ranks to the arena points it awards; both band bounds are sent before gainPoint.
/// </summary>
public  class ArenaPointInfo  : ProtocolBase
{
	public ArenaPointInfo()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			msg.Write(id);
			msg.Write(topRank);
			msg.Write(bottomRank);
			msg.Write(gainPoint);
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
				msg.Read(ref id);
				msg.Read(ref topRank);
				msg.Read(ref bottomRank);
				msg.Read(ref gainPoint);
		return true;
	}
	public ArenaPointInfo DeepClone()
	{
		return new ArenaPointInfo {
		id = (WORD)id.DeepClone(), 
		topRank = (DWORD)topRank.DeepClone(), 
		bottomRank = (DWORD)bottomRank.DeepClone(), 
		gainPoint = (DWORD)gainPoint.DeepClone()};
	}
	
		public WORD id = new WORD();
	public DWORD topRank = new DWORD();  //排名区间的上限
	public DWORD bottomRank = new DWORD();  //排名区间的下限
	public DWORD gainPoint = new DWORD();  //获得的竞技点
}


/// <summary>
/// Army snapshot made of five lists, each sent as a one-byte count followed by its entries, in the
/// fixed order units, heros, unitTecnology, unitSkill, vecScience.
/// </summary>
public  class ArenaArmyData  : ProtocolBase
{
	public ArenaArmyData()
	{
	}
	
	public override void WriteToMsg(NetMsg msg)
	{
			// Each count is written just before its own entries. For example, two units and no
			// heroes produce 2, the two units, then 0 and straight on to the technology count;
			// each list must stay within 255 entries for its byte.
			msg.Write((byte)units.Count);
			for (int n1 = 0; n1 < units.Count; n1++)
			{
				msg.Write(units[n1]);
			}
			msg.Write((byte)heros.Count);
			for (int n1 = 0; n1 < heros.Count; n1++)
			{
				msg.Write(heros[n1]);
			}
			msg.Write((byte)unitTecnology.Count);
			for (int n1 = 0; n1 < unitTecnology.Count; n1++)
			{
				msg.Write(unitTecnology[n1]);
			}
			msg.Write((byte)unitSkill.Count);
			for (int n1 = 0; n1 < unitSkill.Count; n1++)
			{
				msg.Write(unitSkill[n1]);
			}
			msg.Write((byte)vecScience.Count);
			for (int n1 = 0; n1 < vecScience.Count; n1++)
			{
				msg.Write(vecScience[n1]);
			}
	}
	
	/// <summary>
	/// Reads the five lists back in the writer's order, clearing each just before its count so a
	/// reused instance holds only this message's entries. Separate count variables keep each loop
	/// bound to its own list.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
				units.Clear();
				byte nn1 = 0;
				msg.Read(ref nn1);
				for (int n1 = 0; n1 < nn1; n1++)
				{
				UnitDefendInfo l_n1 = new UnitDefendInfo();
					msg.Read(ref l_n1);
					units.Add(l_n1);
				}
				heros.Clear();
				byte nn2 = 0;
				msg.Read(ref nn2);
				for (int n1 = 0; n1 < nn2; n1++)
				{
				HeroAndItemInfo l_n1 = new HeroAndItemInfo();
					msg.Read(ref l_n1);
					heros.Add(l_n1);
				}
				unitTecnology.Clear();
				byte nn3 = 0;
				msg.Read(ref nn3);
				for (int n1 = 0; n1 < nn3; n1++)
				{
				TechnologyInfo l_n1 = new TechnologyInfo();
					msg.Read(ref l_n1);
					unitTecnology.Add(l_n1);
				}
				unitSkill.Clear();
				byte nn4 = 0;
				msg.Read(ref nn4);
				for (int n1 = 0; n1 < nn4; n1++)
				{
				UnitSkillData l_n1 = new UnitSkillData();
					msg.Read(ref l_n1);
					unitSkill.Add(l_n1);
				}
				vecScience.Clear();
				byte nn5 = 0;
				msg.Read(ref nn5);
				for (int n1 = 0; n1 < nn5; n1++)
				{
				CharacterScience l_n1 = new CharacterScience();
					msg.Read(ref l_n1);
					vecScience.Add(l_n1);
				}
		return true;
	}
	public ArenaArmyData DeepClone()
	{
		// Clones each of the five lists element by element into a new army, so edits to the copy's
		// units, heroes, technologies, skills or sciences never reach this one.
		ArenaArmyData ArenaArmyData_ = new ArenaArmyData();
			int units_count = (int)units.Count;
			ArenaArmyData_.units.Clear();
			for (int n1 = 0; n1 < units_count; n1++)
			{
				
				ArenaArmyData_.units.Add((UnitDefendInfo)units[n1].DeepClone());
			}
			int heros_count = (int)heros.Count;
			ArenaArmyData_.heros.Clear();
			for (int n1 = 0; n1 < heros_count; n1++)
			{
				
				ArenaArmyData_.heros.Add((HeroAndItemInfo)heros[n1].DeepClone());
			}
			int unitTecnology_count = (int)unitTecnology.Count;
			ArenaArmyData_.unitTecnology.Clear();
			for (int n1 = 0; n1 < unitTecnology_count; n1++)
			{
				
				ArenaArmyData_.unitTecnology.Add((TechnologyInfo)unitTecnology[n1].DeepClone());
			}
			int unitSkill_count = (int)unitSkill.Count;
			ArenaArmyData_.unitSkill.Clear();
			for (int n1 = 0; n1 < unitSkill_count; n1++)
			{
				
				ArenaArmyData_.unitSkill.Add((UnitSkillData)unitSkill[n1].DeepClone());
			}
			int vecScience_count = (int)vecScience.Count;
			ArenaArmyData_.vecScience.Clear();
			for (int n1 = 0; n1 < vecScience_count; n1++)
			{
				
				ArenaArmyData_.vecScience.Add((CharacterScience)vecScience[n1].DeepClone());
			}
		return ArenaArmyData_;
	}
	
		public List<UnitDefendInfo> units = new List<UnitDefendInfo>();
	public List<HeroAndItemInfo> heros = new List<HeroAndItemInfo>();
	public List<TechnologyInfo> unitTecnology = new List<TechnologyInfo>();
	public List<UnitSkillData> unitSkill = new List<UnitSkillData>();
	public List<CharacterScience> vecScience = new List<CharacterScience>();
}


}
