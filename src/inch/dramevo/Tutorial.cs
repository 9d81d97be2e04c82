/*
 * Defines plain records that are written to and read back from a NetMsg. Each class pairs
 * WriteToMsg, which appends its fields in declared order, with ReadFromMsg, which consumes them in
 * the same order, plus a DeepClone that builds a new instance from each field's own DeepClone.
 * Lists go on the wire as a count followed by their entries. Most counts are one byte; conTecLevel
 * uses an Int16. Several records nest inside others: LandDefendInfo inside HomelandDefendInfo,
 * HeroAndItemInfo inside DefenderHeroAndItemInfo, and CompCondition, with its CompConditionParam
 * list, inside InstanceBaseInfoS. Writer and reader must keep field order and count widths
 * identical, or every later field is read from the wrong bytes.
 */
using System;
using System.Collections.Generic;


namespace inch.dramevo
{

    /// <summary>
    /// Adds nothing to BYTE but a constructor and a DeepClone that returns the derived type, so
    /// callers get a UnitStatusType back without a cast.
    /// </summary>
    public class UnitStatusType : BYTE
    {
        public UnitStatusType()
        {
        }
        /// <summary>
        /// Builds a new instance and copies the held value across with SetValue(GetValue()), so the
        /// result carries the same value in a separate object.
        /// </summary>
        public UnitStatusType DeepClone()
        {
            UnitStatusType result = new UnitStatusType();
            result.SetValue(GetValue());
            return result;
        }
    }


/// <summary>
/// Fixed-size record with no length prefix: the UnitIndex comes first, then three DWORD counters in
/// this order.
/// </summary>
public class ArmyStatusInfo : ProtocolBase 
{
    public UnitIndex unitIndex = new UnitIndex();
    public DWORD armyInIdleNum = new DWORD();
    public DWORD armyInCombatNum = new DWORD();
    public DWORD armyInDefendNum = new DWORD();
    
    public ArmyStatusInfo()
    {
    }
	
	
	/// <summary>
	/// The write order here is the wire layout; ReadFromMsg below must read the same four fields in
	/// the same sequence.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<UnitIndex>(unitIndex);
        msg.Write<DWORD>(armyInIdleNum);
        msg.Write<DWORD>(armyInCombatNum);
        msg.Write<DWORD>(armyInDefendNum);
		
    }

    /// <summary>
    /// Reads into the existing field objects by ref. It returns true once all four reads have been
    /// made.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<UnitIndex>(ref unitIndex);
        msg.Read<DWORD>(ref armyInIdleNum);
        msg.Read<DWORD>(ref armyInCombatNum);
        msg.Read<DWORD>(ref armyInDefendNum);
        return true;
    }
    
	/// <summary>
	/// Each field is replaced by its own DeepClone rather than by a shared reference to the source
	/// field.
	/// </summary>
	public ArmyStatusInfo DeepClone()
    {
        ArmyStatusInfo result = new ArmyStatusInfo();
        
        result.unitIndex = unitIndex.DeepClone();
        result.armyInIdleNum = armyInIdleNum.DeepClone();
        result.armyInCombatNum = armyInCombatNum.DeepClone();
        result.armyInDefendNum = armyInDefendNum.DeepClone();
        
        return result;
    }

}

/// <summary>
/// Wire layout: templateID, then one count byte, then that many ArmyInfo entries.
/// </summary>
public class ArmyTemplateInfo : ProtocolBase 
{
    public BYTE templateID = new BYTE();
    public List<ArmyInfo> vecArmyInfo = new List<ArmyInfo>();
    
    public ArmyTemplateInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(templateID);
		// The count is cast to byte, which keeps only the low 8 bits under C#'s default unchecked
		// conversion. A list of 3 sends 3, but 260 would send 4, so the reader only sees the same
		// count when the list holds at most 255 entries.
		msg.Write((byte)vecArmyInfo.Count);
        for (int i = 0; i < vecArmyInfo.Count; i++)
        {
            msg.Write<ArmyInfo>(vecArmyInfo[i]);
        }
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref templateID);
        // Clearing first means a reused instance ends up holding only this message's entries
        // instead of appending them to whatever an earlier read left.
        vecArmyInfo.Clear();
        byte size = 0;
        // The count byte drives the loop. A value of 2 reads two ArmyInfo entries; 0 reads none
        // and leaves the list empty.
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            // A fresh ArmyInfo per iteration keeps the list entries as distinct objects, so
            // filling the next one cannot change an entry already added.
            ArmyInfo __item = new ArmyInfo();
            msg.Read<ArmyInfo>(ref __item);
            vecArmyInfo.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// The result's list starts empty from its field initializer; each source entry is cloned and
	/// appended in the same order, so indexes match the source.
	/// </summary>
	public ArmyTemplateInfo DeepClone()
    {
        ArmyTemplateInfo result = new ArmyTemplateInfo();
        
        result.templateID = templateID.DeepClone();
        int vecArmyInfo_size = vecArmyInfo.Count;
        result.vecArmyInfo.Clear();
        for (int i = 0; i < vecArmyInfo_size; i++)
        {
            result.vecArmyInfo.Add(vecArmyInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Wire layout: landID, one count byte, then that many UnitDefendInfo entries. Each entry's own
/// length is set by UnitDefendInfo.
/// </summary>
public class LandDefendInfo : ProtocolBase 
{
    public BYTE landID = new BYTE();
    public List<UnitDefendInfo> vecDefendUnit = new List<UnitDefendInfo>();
    
    public LandDefendInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(landID);
		// The same one-byte count limit applies: only lists of 255 entries or fewer arrive with
		// their true count.
		msg.Write((byte)vecDefendUnit.Count);
        for (int i = 0; i < vecDefendUnit.Count; i++)
        {
            msg.Write<UnitDefendInfo>(vecDefendUnit[i]);
        }
		
    }

    /// <summary>
    /// Clears vecDefendUnit before reading, so a reused instance does not keep units from an
    /// earlier message.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref landID);
        vecDefendUnit.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            UnitDefendInfo __item = new UnitDefendInfo();
            msg.Read<UnitDefendInfo>(ref __item);
            vecDefendUnit.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Clones landID and each defend entry in order. The clone's list is built entry by entry, not
	/// by sharing the source list.
	/// </summary>
	public LandDefendInfo DeepClone()
    {
        LandDefendInfo result = new LandDefendInfo();
        
        result.landID = landID.DeepClone();
        int vecDefendUnit_size = vecDefendUnit.Count;
        result.vecDefendUnit.Clear();
        for (int i = 0; i < vecDefendUnit_size; i++)
        {
            result.vecDefendUnit.Add(vecDefendUnit[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Four DWORD counters in a fixed order with no prefix. Swapping any two in WriteToMsg without
/// doing the same in ReadFromMsg would silently exchange their values.
/// </summary>
public class Tag_CampaignStatisticsInfo : ProtocolBase 
{
    public DWORD pvpAttackWinTimes = new DWORD();
    public DWORD pvpAttackLostTimes = new DWORD();
    public DWORD pvpDefendWinTimes = new DWORD();
    public DWORD pvpDefendLostTimes = new DWORD();
    
    public Tag_CampaignStatisticsInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(pvpAttackWinTimes);
        msg.Write<DWORD>(pvpAttackLostTimes);
        msg.Write<DWORD>(pvpDefendWinTimes);
        msg.Write<DWORD>(pvpDefendLostTimes);
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref pvpAttackWinTimes);
        msg.Read<DWORD>(ref pvpAttackLostTimes);
        msg.Read<DWORD>(ref pvpDefendWinTimes);
        msg.Read<DWORD>(ref pvpDefendLostTimes);
        return true;
    }
    
	public Tag_CampaignStatisticsInfo DeepClone()
    {
        Tag_CampaignStatisticsInfo result = new Tag_CampaignStatisticsInfo();
        
        result.pvpAttackWinTimes = pvpAttackWinTimes.DeepClone();
        result.pvpAttackLostTimes = pvpAttackLostTimes.DeepClone();
        result.pvpDefendWinTimes = pvpDefendWinTimes.DeepClone();
        result.pvpDefendLostTimes = pvpDefendLostTimes.DeepClone();
        
        return result;
    }

}

/// <summary>
/// Fixed layout of two BYTEs followed by a DWORD. Records of this type fill the list entries of
/// DefenderLandInfo and HomelandLandInfo.
/// </summary>
public class LandInfo : ProtocolBase 
{
    public BYTE landID = new BYTE();
    public BYTE templateID = new BYTE();
    public DWORD slotInfoMask = new DWORD();
    
    public LandInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(landID);
        msg.Write<BYTE>(templateID);
        msg.Write<DWORD>(slotInfoMask);
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref landID);
        msg.Read<BYTE>(ref templateID);
        msg.Read<DWORD>(ref slotInfoMask);
        return true;
    }
    
	public LandInfo DeepClone()
    {
        LandInfo result = new LandInfo();
        
        result.landID = landID.DeepClone();
        result.templateID = templateID.DeepClone();
        result.slotInfoMask = slotInfoMask.DeepClone();
        
        return result;
    }

}

/// <summary>
/// Summary of a defender. The fixed fields come first, then the technology list behind a one-byte
/// count, then the alliance technologies (conTecLevel) behind a short count as in ReplayData.
/// </summary>
public class DefenderBaseData : ProtocolBase 
{
    /// <summary>
    /// The ten fixed fields from here through achievementIconID are written in declaration order,
    /// ahead of both lists.
    /// </summary>
    public DWORD defenderRoleID = new DWORD();
    public DWORD defenderRobotFlags = new DWORD();
    public NickName defenderNickName = new NickName();
    public BYTE defenderLevel = new BYTE();
    public BYTE defenderDefLevel = new BYTE();
    public DWORD defenderScore = new DWORD();
    public DWORD defenderRes1Num = new DWORD();
    public DWORD defenderRes2Num = new DWORD();
    /// <summary>
    /// Unlike HomelandInfo, this record uses time_t for scoreUpdateTime, so the bytes it takes are
    /// whatever NetMsg writes for time_t.
    /// </summary>
    public time_t scoreUpdateTime = new time_t();
    public DWORD achievementIconID = new DWORD();
    public List<TechnologyInfo> vecTechnologyInfos = new List<TechnologyInfo>();
    public List<CharacterScience> conTecLevel = new List<CharacterScience>();
    
    public DefenderBaseData()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(defenderRoleID);
        msg.Write<DWORD>(defenderRobotFlags);
        msg.Write<NickName>(defenderNickName);
        msg.Write<BYTE>(defenderLevel);
        msg.Write<BYTE>(defenderDefLevel);
        msg.Write<DWORD>(defenderScore);
        msg.Write<DWORD>(defenderRes1Num);
        msg.Write<DWORD>(defenderRes2Num);
        msg.Write<time_t>(scoreUpdateTime);
        msg.Write<DWORD>(achievementIconID);
		// The technology list keeps the one-byte count, so at most 255 entries round-trip with the
		// right length.
		msg.Write((byte)vecTechnologyInfos.Count);
        for (int i = 0; i < vecTechnologyInfos.Count; i++)
        {
            msg.Write<TechnologyInfo>(vecTechnologyInfos[i]);
        }
        // The two lists use different count widths. Changing either width alters the layout, so
        // writer and reader must change together. A count above 32767 would wrap negative in this
        // cast.
        msg.Write((Int16)conTecLevel.Count);
        for (int i = 0; i < conTecLevel.Count; i++)
        {
            msg.Write<CharacterScience>(conTecLevel[i]);
        }
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref defenderRoleID);
        msg.Read<DWORD>(ref defenderRobotFlags);
        msg.Read<NickName>(ref defenderNickName);
        msg.Read<BYTE>(ref defenderLevel);
        msg.Read<BYTE>(ref defenderDefLevel);
        msg.Read<DWORD>(ref defenderScore);
        msg.Read<DWORD>(ref defenderRes1Num);
        msg.Read<DWORD>(ref defenderRes2Num);
        msg.Read<time_t>(ref scoreUpdateTime);
        msg.Read<DWORD>(ref achievementIconID);
        // Both lists are cleared before their entries are read, so a reused instance holds only
        // the entries from this message.
        vecTechnologyInfos.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            TechnologyInfo __item = new TechnologyInfo();
            msg.Read<TechnologyInfo>(ref __item);
            vecTechnologyInfos.Add(__item);
        }
        conTecLevel.Clear();
        // The count is signed. If it comes in negative, the loop condition fails at once and
        // conTecLevel stays empty.
        Int16 conTecLevel_size = 0;
        msg.Read(ref conTecLevel_size);
        for (int i = 0; i < conTecLevel_size; i++)
        {
            CharacterScience __science = new CharacterScience();
            msg.Read<CharacterScience>(ref __science);
            conTecLevel.Add(__science);
        }
        return true;
    }
    
	/// <summary>
	/// The fixed fields are cloned one by one; the two lists are then rebuilt entry by entry into
	/// the new object.
	/// </summary>
	public DefenderBaseData DeepClone()
    {
        DefenderBaseData result = new DefenderBaseData();
        
        result.defenderRoleID = defenderRoleID.DeepClone();
        result.defenderRobotFlags = defenderRobotFlags.DeepClone();
        result.defenderNickName = defenderNickName.DeepClone();
        result.defenderLevel = defenderLevel.DeepClone();
        result.defenderDefLevel = defenderDefLevel.DeepClone();
        result.defenderScore = defenderScore.DeepClone();
        result.defenderRes1Num = defenderRes1Num.DeepClone();
        result.defenderRes2Num = defenderRes2Num.DeepClone();
        result.scoreUpdateTime = scoreUpdateTime.DeepClone();
        result.achievementIconID = achievementIconID.DeepClone();
        int vecTechnologyInfos_size = vecTechnologyInfos.Count;
        result.vecTechnologyInfos.Clear();
        for (int i = 0; i < vecTechnologyInfos_size; i++)
        {
            result.vecTechnologyInfos.Add(vecTechnologyInfos[i].DeepClone());
        }
        // Appends into the result's list, which is empty from its initializer, so the clone holds
        // exactly the source's science entries in order.
        for (int i = 0; i < conTecLevel.Count; i++)
        {
            result.conTecLevel.Add(conTecLevel[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Two independent lists, each with its own count byte. Two lands and no buildings, for example, go
/// out as byte 2, two LandInfo records, then byte 0.
/// </summary>
public class DefenderLandInfo : ProtocolBase 
{
    public List<LandInfo> vecDefenderLandInfo = new List<LandInfo>();
    public List<BuildingInfo> vecDefenderBuildingInfo = new List<BuildingInfo>();
    
    public DefenderLandInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecDefenderLandInfo.Count);
        for (int i = 0; i < vecDefenderLandInfo.Count; i++)
        {
            msg.Write<LandInfo>(vecDefenderLandInfo[i]);
        }
		msg.Write((byte)vecDefenderBuildingInfo.Count);
        for (int i = 0; i < vecDefenderBuildingInfo.Count; i++)
        {
            msg.Write<BuildingInfo>(vecDefenderBuildingInfo[i]);
        }
		
    }

    /// <summary>
    /// Uses separate count variables for the two lists. The building count is read only after every
    /// land entry, so any change to LandInfo's layout shifts where that byte is found.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecDefenderLandInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            LandInfo __item = new LandInfo();
            msg.Read<LandInfo>(ref __item);
            vecDefenderLandInfo.Add(__item);
        }
        vecDefenderBuildingInfo.Clear();
        byte size2 = 0;
        msg.Read(ref size2);
        for (int i = 0; i < size2; i++) 
        {
            BuildingInfo __item = new BuildingInfo();
            msg.Read<BuildingInfo>(ref __item);
            vecDefenderBuildingInfo.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Rebuilds both lists in the new object by cloning each entry, keeping the source order of
	/// lands and then buildings.
	/// </summary>
	public DefenderLandInfo DeepClone()
    {
        DefenderLandInfo result = new DefenderLandInfo();
        
        int vecDefenderLandInfo_size = vecDefenderLandInfo.Count;
        result.vecDefenderLandInfo.Clear();
        for (int i = 0; i < vecDefenderLandInfo_size; i++)
        {
            result.vecDefenderLandInfo.Add(vecDefenderLandInfo[i].DeepClone());
        }
        int vecDefenderBuildingInfo_size = vecDefenderBuildingInfo.Count;
        result.vecDefenderBuildingInfo.Clear();
        for (int i = 0; i < vecDefenderBuildingInfo_size; i++)
        {
            result.vecDefenderBuildingInfo.Add(vecDefenderBuildingInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// One Hero followed by a byte-counted Item list. This record is also the element type of
/// DefenderHeroAndItemInfo.
/// </summary>
public class HeroAndItemInfo : ProtocolBase 
{
    public Hero heroInfo = new Hero();
    public List<Item> items = new List<Item>();
    
    public HeroAndItemInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<Hero>(heroInfo);
		msg.Write((byte)items.Count);
        for (int i = 0; i < items.Count; i++)
        {
            msg.Write<Item>(items[i]);
        }
		
    }

    /// <summary>
    /// The Hero is read first into the existing heroInfo by ref; then the item list is cleared and
    /// refilled from its count byte.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<Hero>(ref heroInfo);
        items.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            Item __item = new Item();
            msg.Read<Item>(ref __item);
            items.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// The Hero and each Item are cloned separately, so the result's item list holds clones in the
	/// source order.
	/// </summary>
	public HeroAndItemInfo DeepClone()
    {
        HeroAndItemInfo result = new HeroAndItemInfo();
        
        result.heroInfo = heroInfo.DeepClone();
        int items_size = items.Count;
        result.items.Clear();
        for (int i = 0; i < items_size; i++)
        {
            result.items.Add(items[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// A single byte-counted list of Hero records with no other fields.
/// </summary>
public class DefenderHeroInfo : ProtocolBase 
{
    public List<Hero> vecDefenderHeroInfo = new List<Hero>();
    
    public DefenderHeroInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecDefenderHeroInfo.Count);
        for (int i = 0; i < vecDefenderHeroInfo.Count; i++)
        {
            msg.Write<Hero>(vecDefenderHeroInfo[i]);
        }
		
    }

    /// <summary>
    /// Clears the list, then reads one Hero per count; a count byte of 0 leaves the list empty.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecDefenderHeroInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            Hero __item = new Hero();
            msg.Read<Hero>(ref __item);
            vecDefenderHeroInfo.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Each Hero is cloned into the fresh object's list in order.
	/// </summary>
	public DefenderHeroInfo DeepClone()
    {
        DefenderHeroInfo result = new DefenderHeroInfo();
        
        int vecDefenderHeroInfo_size = vecDefenderHeroInfo.Count;
        result.vecDefenderHeroInfo.Clear();
        for (int i = 0; i < vecDefenderHeroInfo_size; i++)
        {
            result.vecDefenderHeroInfo.Add(vecDefenderHeroInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Nested counts: an outer byte counts heroes, and each HeroAndItemInfo carries its own item count.
/// Two heroes with one and zero items go out as byte 2, Hero, byte 1, Item, Hero, byte 0.
/// </summary>
public class DefenderHeroAndItemInfo : ProtocolBase 
{
    public List<HeroAndItemInfo> vecDefenderHeroInfo = new List<HeroAndItemInfo>();
    
    public DefenderHeroAndItemInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecDefenderHeroInfo.Count);
        for (int i = 0; i < vecDefenderHeroInfo.Count; i++)
        {
            msg.Write<HeroAndItemInfo>(vecDefenderHeroInfo[i]);
        }
		
    }

    /// <summary>
    /// Each entry is read through HeroAndItemInfo, which consumes its Hero and its own counted item
    /// list before the next entry starts.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecDefenderHeroInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            HeroAndItemInfo __item = new HeroAndItemInfo();
            msg.Read<HeroAndItemInfo>(ref __item);
            vecDefenderHeroInfo.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Cloning each entry goes through HeroAndItemInfo.DeepClone, which in turn clones that hero's
	/// items.
	/// </summary>
	public DefenderHeroAndItemInfo DeepClone()
    {
        DefenderHeroAndItemInfo result = new DefenderHeroAndItemInfo();
        
        int vecDefenderHeroInfo_size = vecDefenderHeroInfo.Count;
        result.vecDefenderHeroInfo.Clear();
        for (int i = 0; i < vecDefenderHeroInfo_size; i++)
        {
            result.vecDefenderHeroInfo.Add(vecDefenderHeroInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Two UnitDefendInfo lists told apart only by position: the first count and its entries always
/// fill vecUnitDefendInfo0, and the second fill vecUnitDefendInfo1.
/// </summary>
public class DefenderDefendInfo : ProtocolBase 
{
    public List<UnitDefendInfo> vecUnitDefendInfo0 = new List<UnitDefendInfo>();
    public List<UnitDefendInfo> vecUnitDefendInfo1 = new List<UnitDefendInfo>();
    
    public DefenderDefendInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecUnitDefendInfo0.Count);
        for (int i = 0; i < vecUnitDefendInfo0.Count; i++)
        {
            msg.Write<UnitDefendInfo>(vecUnitDefendInfo0[i]);
        }
		msg.Write((byte)vecUnitDefendInfo1.Count);
        for (int i = 0; i < vecUnitDefendInfo1.Count; i++)
        {
            msg.Write<UnitDefendInfo>(vecUnitDefendInfo1[i]);
        }
		
    }

    /// <summary>
    /// The second count byte sits right after the last entry of list 0. Reading it any earlier
    /// would take bytes that belong to an entry.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecUnitDefendInfo0.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            UnitDefendInfo __item = new UnitDefendInfo();
            msg.Read<UnitDefendInfo>(ref __item);
            vecUnitDefendInfo0.Add(__item);
        }
        vecUnitDefendInfo1.Clear();
        byte size2 = 0;
        msg.Read(ref size2);
        for (int i = 0; i < size2; i++) 
        {
            UnitDefendInfo __item = new UnitDefendInfo();
            msg.Read<UnitDefendInfo>(ref __item);
            vecUnitDefendInfo1.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Both lists are rebuilt in the new object, each keeping its own source order.
	/// </summary>
	public DefenderDefendInfo DeepClone()
    {
        DefenderDefendInfo result = new DefenderDefendInfo();
        
        int vecUnitDefendInfo0_size = vecUnitDefendInfo0.Count;
        result.vecUnitDefendInfo0.Clear();
        for (int i = 0; i < vecUnitDefendInfo0_size; i++)
        {
            result.vecUnitDefendInfo0.Add(vecUnitDefendInfo0[i].DeepClone());
        }
        int vecUnitDefendInfo1_size = vecUnitDefendInfo1.Count;
        result.vecUnitDefendInfo1.Clear();
        for (int i = 0; i < vecUnitDefendInfo1_size; i++)
        {
            result.vecUnitDefendInfo1.Add(vecUnitDefendInfo1[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Fixed record with mixed types: five DWORDs, then TIME_SEC, DWORD, TIME_SEC. The timestamps are
/// interleaved, so reordering fields changes which bytes each one reads.
/// </summary>
public class HomelandInfo : ProtocolBase 
{
    public DWORD score = new DWORD();
    public DWORD diamond = new DWORD();
    public DWORD res1Num = new DWORD();
    public DWORD res2Num = new DWORD();
    public DWORD wineNum = new DWORD();
    public TIME_SEC shieldInvalidTime = new TIME_SEC();
    public DWORD achievementIconID = new DWORD();
    public TIME_SEC scoreUpdateTime = new TIME_SEC();
    
    public HomelandInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(score);
        msg.Write<DWORD>(diamond);
        msg.Write<DWORD>(res1Num);
        msg.Write<DWORD>(res2Num);
        msg.Write<DWORD>(wineNum);
        msg.Write<TIME_SEC>(shieldInvalidTime);
        msg.Write<DWORD>(achievementIconID);
        msg.Write<TIME_SEC>(scoreUpdateTime);
		
    }

    /// <summary>
    /// Reads the eight fields in exactly the order WriteToMsg wrote them and returns true.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref score);
        msg.Read<DWORD>(ref diamond);
        msg.Read<DWORD>(ref res1Num);
        msg.Read<DWORD>(ref res2Num);
        msg.Read<DWORD>(ref wineNum);
        msg.Read<TIME_SEC>(ref shieldInvalidTime);
        msg.Read<DWORD>(ref achievementIconID);
        msg.Read<TIME_SEC>(ref scoreUpdateTime);
        return true;
    }
    
	public HomelandInfo DeepClone()
    {
        HomelandInfo result = new HomelandInfo();
        
        result.score = score.DeepClone();
        result.diamond = diamond.DeepClone();
        result.res1Num = res1Num.DeepClone();
        result.res2Num = res2Num.DeepClone();
        result.wineNum = wineNum.DeepClone();
        result.shieldInvalidTime = shieldInvalidTime.DeepClone();
        result.achievementIconID = achievementIconID.DeepClone();
        result.scoreUpdateTime = scoreUpdateTime.DeepClone();
        
        return result;
    }

}

/// <summary>
/// Each entry is a LandDefendInfo with its own count, so the layout nests. One land holding two
/// units goes out as byte 1, landID, byte 2, then two UnitDefendInfo records.
/// </summary>
public class HomelandDefendInfo : ProtocolBase 
{
    public List<LandDefendInfo> vecUnitDefendInfo = new List<LandDefendInfo>();
    
    public HomelandDefendInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecUnitDefendInfo.Count);
        for (int i = 0; i < vecUnitDefendInfo.Count; i++)
        {
            msg.Write<LandDefendInfo>(vecUnitDefendInfo[i]);
        }
		
    }

    /// <summary>
    /// Each LandDefendInfo read consumes its landID and its whole unit list before the next land's
    /// bytes begin.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecUnitDefendInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            LandDefendInfo __item = new LandDefendInfo();
            msg.Read<LandDefendInfo>(ref __item);
            vecUnitDefendInfo.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// Each land entry is cloned through LandDefendInfo.DeepClone, which also clones its unit list.
	/// </summary>
	public HomelandDefendInfo DeepClone()
    {
        HomelandDefendInfo result = new HomelandDefendInfo();
        
        int vecUnitDefendInfo_size = vecUnitDefendInfo.Count;
        result.vecUnitDefendInfo.Clear();
        for (int i = 0; i < vecUnitDefendInfo_size; i++)
        {
            result.vecUnitDefendInfo.Add(vecUnitDefendInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// A single byte-counted list of LandInfo. Each entry has a fixed size set by LandInfo's three
/// fields.
/// </summary>
public class HomelandLandInfo : ProtocolBase 
{
    public List<LandInfo> vecLandInfo = new List<LandInfo>();
    
    public HomelandLandInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write((byte)vecLandInfo.Count);
        for (int i = 0; i < vecLandInfo.Count; i++)
        {
            msg.Write<LandInfo>(vecLandInfo[i]);
        }
		
    }

    /// <summary>
    /// Clears vecLandInfo, then reads one LandInfo per count.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        vecLandInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            LandInfo __item = new LandInfo();
            msg.Read<LandInfo>(ref __item);
            vecLandInfo.Add(__item);
        }
        return true;
    }
    
	public HomelandLandInfo DeepClone()
    {
        HomelandLandInfo result = new HomelandLandInfo();
        
        int vecLandInfo_size = vecLandInfo.Count;
        result.vecLandInfo.Clear();
        for (int i = 0; i < vecLandInfo_size; i++)
        {
            result.vecLandInfo.Add(vecLandInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Fixed layout of four DWORDs followed by a TIME_SEC, with no list.
/// </summary>
public class RoleInstanceInfo : ProtocolBase 
{
    public DWORD instanceID = new DWORD();
    public DWORD roleID = new DWORD();
    public DWORD winTimes = new DWORD();
    public DWORD challengeTimes = new DWORD();
    public TIME_SEC nextUpdateTime = new TIME_SEC();
    
    public RoleInstanceInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(instanceID);
        msg.Write<DWORD>(roleID);
        msg.Write<DWORD>(winTimes);
        msg.Write<DWORD>(challengeTimes);
        msg.Write<TIME_SEC>(nextUpdateTime);
		
    }

    /// <summary>
    /// Reads the five fields in write order and returns true.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref instanceID);
        msg.Read<DWORD>(ref roleID);
        msg.Read<DWORD>(ref winTimes);
        msg.Read<DWORD>(ref challengeTimes);
        msg.Read<TIME_SEC>(ref nextUpdateTime);
        return true;
    }
    
	public RoleInstanceInfo DeepClone()
    {
        RoleInstanceInfo result = new RoleInstanceInfo();
        
        result.instanceID = instanceID.DeepClone();
        result.roleID = roleID.DeepClone();
        result.winTimes = winTimes.DeepClone();
        result.challengeTimes = challengeTimes.DeepClone();
        result.nextUpdateTime = nextUpdateTime.DeepClone();
        
        return result;
    }

}

/// <summary>
/// A DWORD id, then a byte-counted UnitDefendInfo list. This is the same list shape as
/// LandDefendInfo, but with a four-byte-class id in place of a BYTE.
/// </summary>
public class InstanceInfo : ProtocolBase 
{
    public DWORD id = new DWORD();
    public List<UnitDefendInfo> vecUnitDefendInfo = new List<UnitDefendInfo>();
    
    public InstanceInfo()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
		msg.Write((byte)vecUnitDefendInfo.Count);
        for (int i = 0; i < vecUnitDefendInfo.Count; i++)
        {
            msg.Write<UnitDefendInfo>(vecUnitDefendInfo[i]);
        }
		
    }

    /// <summary>
    /// The id is read before the count byte. Moving it after the list would change which bytes are
    /// taken as the count.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        vecUnitDefendInfo.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            UnitDefendInfo __item = new UnitDefendInfo();
            msg.Read<UnitDefendInfo>(ref __item);
            vecUnitDefendInfo.Add(__item);
        }
        return true;
    }
    
	public InstanceInfo DeepClone()
    {
        InstanceInfo result = new InstanceInfo();
        
        result.id = id.DeepClone();
        int vecUnitDefendInfo_size = vecUnitDefendInfo.Count;
        result.vecUnitDefendInfo.Clear();
        for (int i = 0; i < vecUnitDefendInfo_size; i++)
        {
            result.vecUnitDefendInfo.Add(vecUnitDefendInfo[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Three DWORDs in a fixed order, with no list.
/// </summary>
public class InstancePassCountData : ProtocolBase 
{
    public DWORD id = new DWORD();
    public DWORD passedPlayerCount = new DWORD();
    public DWORD totalPlayerCount = new DWORD();
    
    public InstancePassCountData()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        msg.Write<DWORD>(passedPlayerCount);
        msg.Write<DWORD>(totalPlayerCount);
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        msg.Read<DWORD>(ref passedPlayerCount);
        msg.Read<DWORD>(ref totalPlayerCount);
        return true;
    }
    
	public InstancePassCountData DeepClone()
    {
        InstancePassCountData result = new InstancePassCountData();
        
        result.id = id.DeepClone();
        result.passedPlayerCount = passedPlayerCount.DeepClone();
        result.totalPlayerCount = totalPlayerCount.DeepClone();
        
        return result;
    }

}

/// <summary>
/// A WORD followed by a DWORD. This record is the element type of CompCondition's parameter list.
/// </summary>
public class CompConditionParam : ProtocolBase 
{
    public WORD conditonParamUnit = new WORD();
    public DWORD conditonParamValue = new DWORD();
    
    public CompConditionParam()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<WORD>(conditonParamUnit);
        msg.Write<DWORD>(conditonParamValue);
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<WORD>(ref conditonParamUnit);
        msg.Read<DWORD>(ref conditonParamValue);
        return true;
    }
    
	public CompConditionParam DeepClone()
    {
        CompConditionParam result = new CompConditionParam();
        
        result.conditonParamUnit = conditonParamUnit.DeepClone();
        result.conditonParamValue = conditonParamValue.DeepClone();
        
        return result;
    }

}

/// <summary>
/// cmpConType, then a byte-counted list of CompConditionParam entries.
/// </summary>
public class CompCondition : ProtocolBase 
{
    public BYTE cmpConType = new BYTE();
    public List<CompConditionParam> conditonParams = new List<CompConditionParam>();
    
    public CompCondition()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<BYTE>(cmpConType);
		msg.Write((byte)conditonParams.Count);
        for (int i = 0; i < conditonParams.Count; i++)
        {
            msg.Write<CompConditionParam>(conditonParams[i]);
        }
		
    }

    /// <summary>
    /// Clears conditonParams, then reads one parameter pair per count; a count of 0 leaves the list
    /// empty.
    /// </summary>
    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<BYTE>(ref cmpConType);
        conditonParams.Clear();
        byte size = 0;
        msg.Read(ref size);
        for (int i = 0; i < size; i++) 
        {
            CompConditionParam __item = new CompConditionParam();
            msg.Read<CompConditionParam>(ref __item);
            conditonParams.Add(__item);
        }
        return true;
    }
    
	/// <summary>
	/// The type byte and every parameter are cloned into the new condition in their source order.
	/// </summary>
	public CompCondition DeepClone()
    {
        CompCondition result = new CompCondition();
        
        result.cmpConType = cmpConType.DeepClone();
        int conditonParams_size = conditonParams.Count;
        result.conditonParams.Clear();
        for (int i = 0; i < conditonParams_size; i++)
        {
            result.conditonParams.Add(conditonParams[i].DeepClone());
        }
        
        return result;
    }

}

/// <summary>
/// Fixed-order record mixing BYTE, WORD, DWORD and time_t fields, with one nested CompCondition in
/// the middle. Its total length therefore varies with the number of condition parameters.
/// </summary>
public class InstanceBaseInfoS : ProtocolBase 
{
    public DWORD id = new DWORD();
    public BYTE InstanceType = new BYTE();
    public BYTE InstanceChallengeType = new BYTE();
    public WORD Time = new WORD();
    public BYTE IsUseTime = new BYTE();
    public WORD BuffID = new WORD();
    public WORD PreInstanceID = new WORD();
    public WORD NeedCastleLv = new WORD();
    public WORD MaxEnterNum = new WORD();
    public BYTE EnterNumResetType = new BYTE();
    public time_t EnterNumResetTime = new time_t();
    public CompCondition CompleteCondition = new CompCondition();
    public WORD FixRewardID = new WORD();
    public WORD RandomRewardID = new WORD();
    public WORD SweepRewardID = new WORD();
    public WORD reduceNum = new WORD();
    
    public InstanceBaseInfoS()
    {
    }
	
	
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write<DWORD>(id);
        msg.Write<BYTE>(InstanceType);
        msg.Write<BYTE>(InstanceChallengeType);
        msg.Write<WORD>(Time);
        msg.Write<BYTE>(IsUseTime);
        msg.Write<WORD>(BuffID);
        msg.Write<WORD>(PreInstanceID);
        msg.Write<WORD>(NeedCastleLv);
        msg.Write<WORD>(MaxEnterNum);
        msg.Write<BYTE>(EnterNumResetType);
        msg.Write<time_t>(EnterNumResetTime);
        // Whatever Write<CompCondition> emits for the nested condition lies between
        // EnterNumResetTime and FixRewardID. Its variable length means the four reward-related
        // WORDs start at a different offset for each parameter count.
        msg.Write<CompCondition>(CompleteCondition);
        msg.Write<WORD>(FixRewardID);
        msg.Write<WORD>(RandomRewardID);
        msg.Write<WORD>(SweepRewardID);
        msg.Write<WORD>(reduceNum);
		
    }

    public override bool ReadFromMsg(NetMsg msg)
    {
        msg.Read<DWORD>(ref id);
        msg.Read<BYTE>(ref InstanceType);
        msg.Read<BYTE>(ref InstanceChallengeType);
        msg.Read<WORD>(ref Time);
        msg.Read<BYTE>(ref IsUseTime);
        msg.Read<WORD>(ref BuffID);
        msg.Read<WORD>(ref PreInstanceID);
        msg.Read<WORD>(ref NeedCastleLv);
        msg.Read<WORD>(ref MaxEnterNum);
        msg.Read<BYTE>(ref EnterNumResetType);
        msg.Read<time_t>(ref EnterNumResetTime);
        // Reads the nested condition into the existing CompleteCondition by ref. The reward WORDs
        // that follow come only after the whole condition has been consumed.
        msg.Read<CompCondition>(ref CompleteCondition);
        msg.Read<WORD>(ref FixRewardID);
        msg.Read<WORD>(ref RandomRewardID);
        msg.Read<WORD>(ref SweepRewardID);
        msg.Read<WORD>(ref reduceNum);
        return true;
    }
    
	/// <summary>
	/// Clones each scalar field and the nested CompleteCondition. The condition's DeepClone
	/// rebuilds its parameter list, so the new record gets its own list.
	/// </summary>
	public InstanceBaseInfoS DeepClone()
    {
        InstanceBaseInfoS result = new InstanceBaseInfoS();
        
        result.id = id.DeepClone();
        result.InstanceType = InstanceType.DeepClone();
        result.InstanceChallengeType = InstanceChallengeType.DeepClone();
        result.Time = Time.DeepClone();
        result.IsUseTime = IsUseTime.DeepClone();
        result.BuffID = BuffID.DeepClone();
        result.PreInstanceID = PreInstanceID.DeepClone();
        result.NeedCastleLv = NeedCastleLv.DeepClone();
        result.MaxEnterNum = MaxEnterNum.DeepClone();
        result.EnterNumResetType = EnterNumResetType.DeepClone();
        result.EnterNumResetTime = EnterNumResetTime.DeepClone();
        result.CompleteCondition = CompleteCondition.DeepClone();
        result.FixRewardID = FixRewardID.DeepClone();
        result.RandomRewardID = RandomRewardID.DeepClone();
        result.SweepRewardID = SweepRewardID.DeepClone();
        result.reduceNum = reduceNum.DeepClone();
        
        return result;
    }

}
}
