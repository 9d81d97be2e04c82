/*
 * Declares wire records for confraternity, science, cost, daily, binary-parameter and gambling
 * data. Each record writes its fields to a NetMsg in declaration order, reads them back in that
 * same order, and builds a DeepClone by copying every field into a new instance. Records nest
 * inside one another: CostInfo carries a byte-counted list of CostContentInfo, a tagged union
 * whose costType picks one BODY member, and DonationItemInfo, ShopBuildInfo and DailyItem each
 * embed a CostInfo. Lists travel as a one-byte count followed by their elements, and every list
 * reader clears its list before filling it. Beyond those counts and costType, no field carries a
 * tag or length, so writer and reader must agree on field order exactly.
 */
using System.Collections.Generic;

namespace inch.dramevo {
/// <summary>
/// Pairs a one-byte id with a ConfraternityIcon. WriteToMsg and ReadFromMsg both handle id before
/// icon; changing the order on one side only would shift every later byte the reader sees.
/// </summary>
public class ConfraternityIconInfo : ProtocolBase
{
	public BYTE id = new BYTE();
	public ConfraternityIcon icon = new ConfraternityIcon();
	
	public ConfraternityIconInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		msg.Write<ConfraternityIcon>( icon );
	}
	
	/// <summary>
	/// Reads in exactly the order WriteToMsg writes, fills the existing id and icon through ref,
	/// and returns true once both reads have run.
	/// </summary>
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		msg.Read<ConfraternityIcon>( ref icon );
		return true;
	}
	
	/// <summary>
	/// Makes a new instance and assigns each field the DeepClone of the source's field, so
	/// reassigning a field on the clone leaves the source untouched.
	/// </summary>
	public ConfraternityIconInfo DeepClone()
	{
        ConfraternityIconInfo t = new ConfraternityIconInfo();
        t.id = id.DeepClone();
        t.icon = icon.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds a type byte followed by a level byte, the same two-field layout that CharacterScience uses
/// further down.
/// </summary>
public class ConfraternityStation : ProtocolBase
{
	public BYTE type = new BYTE();
	public BYTE level = new BYTE();
	
	public ConfraternityStation() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( type );
		msg.Write<BYTE>( level );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref type );
		msg.Read<BYTE>( ref level );
		return true;
	}
	
	public ConfraternityStation DeepClone()
	{
        ConfraternityStation t = new ConfraternityStation();
        t.type = type.DeepClone();
        t.level = level.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds an id byte followed by a level byte. The wire order is id first, as in both methods below.
/// </summary>
public class ConfraternityInitBuildInfo : ProtocolBase
{
	public BYTE id = new BYTE();
	public BYTE level = new BYTE();
	
	public ConfraternityInitBuildInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		msg.Write<BYTE>( level );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		msg.Read<BYTE>( ref level );
		return true;
	}
	
	public ConfraternityInitBuildInfo DeepClone()
	{
        ConfraternityInitBuildInfo t = new ConfraternityInitBuildInfo();
        t.id = id.DeepClone();
        t.level = level.DeepClone();
        return t;
	}
}

/// <summary>
/// Per-character record: a CharacterID, two DWORD counters and a time_t, written and read in that
/// fixed order.
/// </summary>
public class ConfraternityCharacterContribute : ProtocolBase
{
	public CharacterID charID = new CharacterID();
	public DWORD contribute = new DWORD();
	public DWORD count = new DWORD();
	public time_t last_time = new time_t();
	
	public ConfraternityCharacterContribute() {}
	
	/// <summary>
	/// contribute is written before count; both are DWORDs, so swapping them on one side only would
	/// go undetected and yield exchanged values.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<CharacterID>( charID );
		msg.Write<DWORD>( contribute );
		msg.Write<DWORD>( count );
		msg.Write<time_t>( last_time );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<CharacterID>( ref charID );
		msg.Read<DWORD>( ref contribute );
		msg.Read<DWORD>( ref count );
		msg.Read<time_t>( ref last_time );
		return true;
	}
	
	public ConfraternityCharacterContribute DeepClone()
	{
        ConfraternityCharacterContribute t = new ConfraternityCharacterContribute();
        t.charID = charID.DeepClone();
        t.contribute = contribute.DeepClone();
        t.count = count.DeepClone();
        t.last_time = last_time.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds a one-byte id and a DWORD maxCount, id first on the wire.
/// </summary>
public class DonationBuildInfo : ProtocolBase
{
	public BYTE id = new BYTE();
	public DWORD maxCount = new DWORD();
	
	public DonationBuildInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		msg.Write<DWORD>( maxCount );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		msg.Read<DWORD>( ref maxCount );
		return true;
	}
	
	public DonationBuildInfo DeepClone()
	{
        DonationBuildInfo t = new DonationBuildInfo();
        t.id = id.DeepClone();
        t.maxCount = maxCount.DeepClone();
        return t;
	}
}

/// <summary>
/// The embedded CostInfo has variable length (a count byte plus tagged entries), so
/// confraternityBankroll and contribution start at an offset that depends on the cost's content. A
/// reader can reach them only after walking the whole cost.
/// </summary>
public class DonationItemInfo : ProtocolBase
{
	public DWORD id = new DWORD();
	public CostInfo cost = new CostInfo();
	public DWORD confraternityBankroll = new DWORD();
	public DWORD contribution = new DWORD();
	
	public DonationItemInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>( id );
		msg.Write<CostInfo>( cost );
		msg.Write<DWORD>( confraternityBankroll );
		msg.Write<DWORD>( contribution );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>( ref id );
		msg.Read<CostInfo>( ref cost );
		msg.Read<DWORD>( ref confraternityBankroll );
		msg.Read<DWORD>( ref contribution );
		return true;
	}
	
	public DonationItemInfo DeepClone()
	{
        DonationItemInfo t = new DonationItemInfo();
        t.id = id.DeepClone();
        t.cost = cost.DeepClone();
        t.confraternityBankroll = confraternityBankroll.DeepClone();
        t.contribution = contribution.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds an id byte, a DWORD itemType and a FuncName, in that wire order.
/// </summary>
public class ConfraternityTreasureMapInfo : ProtocolBase
{
	public BYTE id = new BYTE();
	public DWORD itemType = new DWORD();
	public FuncName luaFunc = new FuncName();
	
	public ConfraternityTreasureMapInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		msg.Write<DWORD>( itemType );
		msg.Write<FuncName>( luaFunc );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		msg.Read<DWORD>( ref itemType );
		msg.Read<FuncName>( ref luaFunc );
		return true;
	}
	
	public ConfraternityTreasureMapInfo DeepClone()
	{
        ConfraternityTreasureMapInfo t = new ConfraternityTreasureMapInfo();
        t.id = id.DeepClone();
        t.itemType = itemType.DeepClone();
        t.luaFunc = luaFunc.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds a type byte and a level byte, id-free, in the same layout as ConfraternityStation.
/// </summary>
public class CharacterScience : ProtocolBase
{
	public BYTE type = new BYTE();
	public BYTE level = new BYTE();
	
	public CharacterScience() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( type );
		msg.Write<BYTE>( level );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref type );
		msg.Read<BYTE>( ref level );
		return true;
	}
	
	public CharacterScience DeepClone()
	{
        CharacterScience t = new CharacterScience();
        t.type = type.DeepClone();
        t.level = level.DeepClone();
        return t;
	}
}

/// <summary>
/// One row of a per-level table. It is embedded as list elements in both ScienceBuildInfo and
/// AllianceScienceBuildInfoC, so a change here alters both layouts.
/// </summary>
public class ScienceLvInfo : ProtocolBase
{
	public BYTE level = new BYTE(); // 等级
	public BYTE needPreLv = new BYTE(); // 需要的前置科技等级
	public BYTE resType = new BYTE(); // 研究需要消耗的资源类型
	public DWORD costResNum = new DWORD(); // 研究需要消耗的资源数量
	public DWORD attribute = new DWORD(); // 属性
	
	public ScienceLvInfo() {}
	
	/// <summary>
	/// Writes the three bytes first and the two DWORDs last, matching the read order below.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( level );
		msg.Write<BYTE>( needPreLv );
		msg.Write<BYTE>( resType );
		msg.Write<DWORD>( costResNum );
		msg.Write<DWORD>( attribute );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref level );
		msg.Read<BYTE>( ref needPreLv );
		msg.Read<BYTE>( ref resType );
		msg.Read<DWORD>( ref costResNum );
		msg.Read<DWORD>( ref attribute );
		return true;
	}
	
	public ScienceLvInfo DeepClone()
	{
        ScienceLvInfo t = new ScienceLvInfo();
        t.level = level.DeepClone();
        t.needPreLv = needPreLv.DeepClone();
        t.resType = resType.DeepClone();
        t.costResNum = costResNum.DeepClone();
        t.attribute = attribute.DeepClone();
        return t;
	}
}

/// <summary>
/// Pairs an id byte with a count-prefixed list of ScienceLvInfo rows.
/// </summary>
public class ScienceBuildInfo : ProtocolBase
{
	public BYTE id = new BYTE();
	public List<ScienceLvInfo> lvInfo = new List<ScienceLvInfo>();
	
	public ScienceBuildInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		// The row count goes out as a single byte ahead of the rows, so only lists of 0 to 255
		// entries round-trip. ReadFromMsg reads that byte and then exactly that many rows.
		msg.Write((byte)lvInfo.Count);
		for(int _i=0; _i<lvInfo.Count; ++_i)
			msg.Write<ScienceLvInfo>( lvInfo[_i] );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		// Clearing first stops a reused instance from appending freshly read rows behind rows left
		// from an earlier read.
		lvInfo.Clear();
		byte _lvInfoCount = 0;
		msg.Read(ref _lvInfoCount);
		for(int _i=0;_i<_lvInfoCount;++_i)
		{
			// Each entry gets its own new row before the read fills it, so list elements are
			// distinct objects.
			ScienceLvInfo _v = new ScienceLvInfo();
			msg.Read<ScienceLvInfo>( ref _v );
			lvInfo.Add( _v );
		}
		return true;
	}
	
	public ScienceBuildInfo DeepClone()
	{
        ScienceBuildInfo t = new ScienceBuildInfo();
        t.id = id.DeepClone();
        {
            // Copies the rows one by one through ScienceLvInfo.DeepClone, so the clone's list
            // holds separate row objects. The Clear runs on the new instance's list, which is
            // still empty at that point.
            int n = lvInfo.Count;
            t.lvInfo.Clear();
            for(int i=0; i<n; ++i)
                t.lvInfo.Add( lvInfo[i].DeepClone() );
        }
        return t;
	}
}

/// <summary>
/// Extends the ScienceBuildInfo shape with five header fields between id and the level list. The
/// list stays last, so every header field has a fixed position.
/// </summary>
public class AllianceScienceBuildInfoC : ProtocolBase
{
	public BYTE id = new BYTE(); // 唯一ID，和Building.ID保持一致
	public BYTE enhanceRule = new BYTE(); // 加级规则。1：相加；2：叠乘
	public BYTE enhanceType = new BYTE(); // 加成类型，镶嵌到action_inch_enhance.xml表中的ID
	public WORD IconID = new WORD(); // 资源ID
	public WORD NameID = new WORD(); // 名称，到string_table.xml中查找
	public WORD AttributeNameID = new WORD(); // 属性名称，到string_table.xml查找
	public List<ScienceLvInfo> lvInfo = new List<ScienceLvInfo>(); // 等级信息
	
	public AllianceScienceBuildInfoC() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( id );
		msg.Write<BYTE>( enhanceRule );
		msg.Write<BYTE>( enhanceType );
		msg.Write<WORD>( IconID );
		msg.Write<WORD>( NameID );
		msg.Write<WORD>( AttributeNameID );
		// Same one-byte count rule as ScienceBuildInfo: 0 to 255 rows, each written in full after
		// the count.
		msg.Write((byte)lvInfo.Count);
		for(int _i=0; _i<lvInfo.Count; ++_i)
			msg.Write<ScienceLvInfo>( lvInfo[_i] );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref id );
		msg.Read<BYTE>( ref enhanceRule );
		msg.Read<BYTE>( ref enhanceType );
		msg.Read<WORD>( ref IconID );
		msg.Read<WORD>( ref NameID );
		msg.Read<WORD>( ref AttributeNameID );
		// Empties the list before refilling it, so a second read on the same instance leaves only
		// the newly read rows.
		lvInfo.Clear();
		byte _lvInfoCount = 0;
		msg.Read(ref _lvInfoCount);
		for(int _i=0;_i<_lvInfoCount;++_i)
		{
			ScienceLvInfo _v = new ScienceLvInfo();
			msg.Read<ScienceLvInfo>( ref _v );
			lvInfo.Add( _v );
		}
		return true;
	}
	
	public AllianceScienceBuildInfoC DeepClone()
	{
        AllianceScienceBuildInfoC t = new AllianceScienceBuildInfoC();
        t.id = id.DeepClone();
        t.enhanceRule = enhanceRule.DeepClone();
        t.enhanceType = enhanceType.DeepClone();
        t.IconID = IconID.DeepClone();
        t.NameID = NameID.DeepClone();
        t.AttributeNameID = AttributeNameID.DeepClone();
        {
            int n = lvInfo.Count;
            t.lvInfo.Clear();
            for(int i=0; i<n; ++i)
                t.lvInfo.Add( lvInfo[i].DeepClone() );
        }
        return t;
	}
}

/// <summary>
/// Holds id, a variable-length CostInfo, then sellType and sellID. The last two sit after the
/// cost's full encoding.
/// </summary>
public class ShopBuildInfo : ProtocolBase
{
	public DWORD id = new DWORD();
	public CostInfo cost = new CostInfo();
	public BYTE sellType = new BYTE();
	public DWORD sellID = new DWORD();
	
	public ShopBuildInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>( id );
		msg.Write<CostInfo>( cost );
		msg.Write<BYTE>( sellType );
		msg.Write<DWORD>( sellID );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>( ref id );
		msg.Read<CostInfo>( ref cost );
		msg.Read<BYTE>( ref sellType );
		msg.Read<DWORD>( ref sellID );
		return true;
	}
	
	public ShopBuildInfo DeepClone()
	{
        ShopBuildInfo t = new ShopBuildInfo();
        t.id = id.DeepClone();
        t.cost = cost.DeepClone();
        t.sellType = sellType.DeepClone();
        t.sellID = sellID.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds a count byte and a time_t, count first on the wire.
/// </summary>
public class TreasureMap : ProtocolBase
{
	public BYTE count = new BYTE();
	public time_t useTime = new time_t(); // 使用时间
	
	public TreasureMap() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( count );
		msg.Write<time_t>( useTime );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref count );
		msg.Read<time_t>( ref useTime );
		return true;
	}
	
	public TreasureMap DeepClone()
	{
        TreasureMap t = new TreasureMap();
        t.count = count.DeepClone();
        t.useTime = useTime.DeepClone();
        return t;
	}
}

/// <summary>
/// A tagged union. costType is written first, and on reading its value decides which single BODY
/// member gets created and filled.
/// </summary>
public class CostContentInfo : ProtocolBase
{
	public BYTE costType = new BYTE();
	/// <summary>
	/// Groups the six possible payloads; all six references start null on a new BODY.
	/// </summary>
	public class BODY
	{
		/// <summary>
		/// Each BODY variant is its own ProtocolBase carrying a DWORD count. Item alone also
		/// carries an itemType, written ahead of its count.
		/// </summary>
		public class Diamond : ProtocolBase
		{
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				// Runs the base read first and returns false without touching count if that read
				// reports failure. The same guard appears in every BODY variant.
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.Diamond DeepClone()
			{
                BODY.Diamond t = new BODY.Diamond();
                t.count = count.DeepClone();
                return t;
			}
		}
		public class Crystal : ProtocolBase
		{
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.Crystal DeepClone()
			{
                BODY.Crystal t = new BODY.Crystal();
                t.count = count.DeepClone();
                return t;
			}
		}
		public class Gold : ProtocolBase
		{
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.Gold DeepClone()
			{
                BODY.Gold t = new BODY.Gold();
                t.count = count.DeepClone();
                return t;
			}
		}
		/// <summary>
		/// The only variant with two fields. itemType precedes count in both directions, so the
		/// wire holds the two DWORDs in that order.
		/// </summary>
		public class Item : ProtocolBase
		{
			public DWORD itemType = new DWORD();
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( itemType );
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref itemType );
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.Item DeepClone()
			{
                BODY.Item t = new BODY.Item();
                t.itemType = itemType.DeepClone();
                t.count = count.DeepClone();
                return t;
			}
		}
		public class Contribute : ProtocolBase
		{
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.Contribute DeepClone()
			{
                BODY.Contribute t = new BODY.Contribute();
                t.count = count.DeepClone();
                return t;
			}
		}
		public class WineRes : ProtocolBase
		{
			public DWORD count = new DWORD();
			public override void WriteToMsg(NetMsg msg)
			{
				msg.Write<DWORD>( count );
			}
			
			public override bool ReadFromMsg(NetMsg msg)
			{
				if (!base.ReadFromMsg(msg))
					return false;
				msg.Read<DWORD>( ref count );
				return true;
			}
			
			public BODY.WineRes DeepClone()
			{
                BODY.WineRes t = new BODY.WineRes();
                t.count = count.DeepClone();
                return t;
			}
		}
		/// <summary>
		/// These references stay null until ReadFromMsg picks one by tag or a caller assigns one.
		/// The null checks in WriteToMsg and DeepClone depend on that.
		/// </summary>
		public BODY.Diamond diamond;
		public BODY.Crystal crystal;
		public BODY.Gold gold;
		public BODY.Item item;
		public BODY.Contribute contribute;
		public BODY.WineRes wineRes;
	}
	public BODY body = new BODY();
	
	public CostContentInfo() {}
	
	/// <summary>
	/// Writes the tag, then every non-null member in fixed order. Nothing here ties a member to
	/// costType, so the caller must set exactly the one member that costType names. Otherwise the
	/// reader, which chooses by tag alone, falls out of step. Example: costType 3 with item
	/// {itemType 1001, count 2} writes 3, 1001, 2.
	/// </summary>
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( costType );
		if( body.diamond != null )
		{
			msg.Write<BODY.Diamond>( body.diamond );
		}
		if( body.crystal != null )
		{
			msg.Write<BODY.Crystal>( body.crystal );
		}
		if( body.gold != null )
		{
			msg.Write<BODY.Gold>( body.gold );
		}
		if( body.item != null )
		{
			msg.Write<BODY.Item>( body.item );
		}
		if( body.contribute != null )
		{
			msg.Write<BODY.Contribute>( body.contribute );
		}
		if( body.wineRes != null )
		{
			msg.Write<BODY.WineRes>( body.wineRes );
		}
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref costType );
		// Each check compares the tag with a fixed value: 0 Diamond, 1 Crystal, 2 Gold, 3 Item, 4
		// Contribute, 5 WineRes. A tag outside 0 to 5 reads nothing further and the method still
		// returns true. Members other than the chosen one keep whatever they held before.
		if(costType.GetValue()==0)
		{
			// A fresh object is created before the read, so the chosen member never carries values
			// from an earlier payload.
			body.diamond = new BODY.Diamond();
			msg.Read<BODY.Diamond>( ref body.diamond );
		}
		if(costType.GetValue()==1)
		{
			body.crystal = new BODY.Crystal();
			msg.Read<BODY.Crystal>( ref body.crystal );
		}
		if(costType.GetValue()==2)
		{
			body.gold = new BODY.Gold();
			msg.Read<BODY.Gold>( ref body.gold );
		}
		if(costType.GetValue()==3)
		{
			body.item = new BODY.Item();
			msg.Read<BODY.Item>( ref body.item );
		}
		if(costType.GetValue()==4)
		{
			body.contribute = new BODY.Contribute();
			msg.Read<BODY.Contribute>( ref body.contribute );
		}
		if(costType.GetValue()==5)
		{
			body.wineRes = new BODY.WineRes();
			msg.Read<BODY.WineRes>( ref body.wineRes );
		}
		return true;
	}
	
	/// <summary>
	/// Copies costType and only the non-null members, so the clone keeps the source's pairing of
	/// tag and member, and any null member stays null.
	/// </summary>
	public CostContentInfo DeepClone()
	{
        CostContentInfo t = new CostContentInfo();
        t.costType = costType.DeepClone();
        if( body.diamond != null )
            t.body.diamond = body.diamond.DeepClone();
        if( body.crystal != null )
            t.body.crystal = body.crystal.DeepClone();
        if( body.gold != null )
            t.body.gold = body.gold.DeepClone();
        if( body.item != null )
            t.body.item = body.item.DeepClone();
        if( body.contribute != null )
            t.body.contribute = body.contribute.DeepClone();
        if( body.wineRes != null )
            t.body.wineRes = body.wineRes.DeepClone();
        return t;
	}
}
/// <summary>
/// A count-prefixed list of CostContentInfo entries. DonationItemInfo, ShopBuildInfo and DailyItem
/// embed it as their cost field.
/// </summary>
public class CostInfo : ProtocolBase
{
	public List<CostContentInfo> costDetails = new List<CostContentInfo>(); // 消费内容
	
	public CostInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		// One byte of count, then each entry's tag and payload. An empty list encodes as the
		// single count byte 0.
		msg.Write((byte)costDetails.Count);
		for(int _i=0; _i<costDetails.Count; ++_i)
			msg.Write<CostContentInfo>( costDetails[_i] );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		// Clears first, so reading into an existing cost replaces its entries instead of appending
		// to them.
		costDetails.Clear();
		byte _costDetailsCount = 0;
		msg.Read(ref _costDetailsCount);
		for(int _i=0;_i<_costDetailsCount;++_i)
		{
			// A new CostContentInfo per entry gives each one an empty BODY, so only the member
			// named by that entry's own tag ends up set.
			CostContentInfo _v = new CostContentInfo();
			msg.Read<CostContentInfo>( ref _v );
			costDetails.Add( _v );
		}
		return true;
	}
	
	public CostInfo DeepClone()
	{
        CostInfo t = new CostInfo();
        {
            // Each entry is copied through CostContentInfo.DeepClone, so the copied body members
            // are new objects built from the source's.
            int n = costDetails.Count;
            t.costDetails.Clear();
            for(int i=0; i<n; ++i)
                t.costDetails.Add( costDetails[i].DeepClone() );
        }
        return t;
	}
}

/// <summary>
/// Holds four fields in a fixed wire order: two DWORDs, a WORD and a time_t.
/// </summary>
public class DailyRecord : ProtocolBase
{
	public DWORD type = new DWORD(); // 类型, ActionType.xml中的ACT_RECORD_TYPE_ENUM
	/// <summary>
	/// Example of the split: custom 0x00070003 gives (custom &gt;&gt; 16) = 7 and (custom &amp;
	/// 0xFFFF) = 3.
	/// </summary>
	public DWORD custom = new DWORD(); // 自定义数据:高16位位物品id,低16位位扩展类型
	public WORD value = new WORD(); // 次数
	public time_t lastUpdateTime = new time_t(); // 最后更新时间戳
	
	public DailyRecord() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>( type );
		msg.Write<DWORD>( custom );
		msg.Write<WORD>( value );
		msg.Write<time_t>( lastUpdateTime );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>( ref type );
		msg.Read<DWORD>( ref custom );
		msg.Read<WORD>( ref value );
		msg.Read<time_t>( ref lastUpdateTime );
		return true;
	}
	
	public DailyRecord DeepClone()
	{
        DailyRecord t = new DailyRecord();
        t.type = type.DeepClone();
        t.custom = custom.DeepClone();
        t.value = value.DeepClone();
        t.lastUpdateTime = lastUpdateTime.DeepClone();
        return t;
	}
}

/// <summary>
/// Both cost and gain are variable-length, so needVipLevel comes after the complete encoding of
/// both and can only be read once they are consumed.
/// </summary>
public class DailyItem : ProtocolBase
{
	public WORD buyTimes = new WORD(); // 次数
	public CostInfo cost = new CostInfo(); // 刷新消耗
	public GainInfo gain = new GainInfo(); // 刷新获得
	public BYTE needVipLevel = new BYTE(); // 最小VIP等级要求
	
	public DailyItem() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<WORD>( buyTimes );
		msg.Write<CostInfo>( cost );
		msg.Write<GainInfo>( gain );
		msg.Write<BYTE>( needVipLevel );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<WORD>( ref buyTimes );
		msg.Read<CostInfo>( ref cost );
		msg.Read<GainInfo>( ref gain );
		msg.Read<BYTE>( ref needVipLevel );
		return true;
	}
	
	public DailyItem DeepClone()
	{
        DailyItem t = new DailyItem();
        t.buyTimes = buyTimes.DeepClone();
        t.cost = cost.DeepClone();
        t.gain = gain.DeepClone();
        t.needVipLevel = needVipLevel.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds a DWORD id and a one-byte-counted list of DailyItem entries.
/// </summary>
public class DailyInfo : ProtocolBase
{
	public DWORD id = new DWORD(); // 模块id,ACT_DAILY_ID_ENUM
	public List<DailyItem> items = new List<DailyItem>();
	
	public DailyInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<DWORD>( id );
		// Only lists of 0 to 255 items round-trip, since the count is sent as one byte.
		msg.Write((byte)items.Count);
		for(int _i=0; _i<items.Count; ++_i)
			msg.Write<DailyItem>( items[_i] );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<DWORD>( ref id );
		// The list is emptied before the count is read, so a reused instance ends up with only the
		// items of this message.
		items.Clear();
		byte _itemsCount = 0;
		msg.Read(ref _itemsCount);
		for(int _i=0;_i<_itemsCount;++_i)
		{
			DailyItem _v = new DailyItem();
			msg.Read<DailyItem>( ref _v );
			items.Add( _v );
		}
		return true;
	}
	
	public DailyInfo DeepClone()
	{
        DailyInfo t = new DailyInfo();
        t.id = id.DeepClone();
        {
            int n = items.Count;
            t.items.Clear();
            for(int i=0; i<n; ++i)
                t.items.Add( items[i].DeepClone() );
        }
        return t;
	}
}

/// <summary>
/// A WORD subtype used as the key type for the binary-parameter records. Its DeepClone copies the
/// value through GetValue and SetValue into a new BinaryParamID, so a clone keeps the subtype
/// instead of becoming a plain WORD.
/// </summary>
public class BinaryParamID : WORD
{
	public BinaryParamID() {}
	public BinaryParamID DeepClone()
	{
        BinaryParamID t = new BinaryParamID();
        t.SetValue(GetValue());
        return t;
	}
}

/// <summary>
/// Pairs a BinaryParamID with a count-prefixed list of ProtoTinyBinary blobs.
/// </summary>
public class BinaryParam : ProtocolBase
{
	public BinaryParamID paramID = new BinaryParamID();
	public List<ProtoTinyBinary> datas = new List<ProtoTinyBinary>();
	
	public BinaryParam() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BinaryParamID>( paramID );
		// One count byte precedes the blobs, limiting the list to 0 to 255 entries on the wire.
		msg.Write((byte)datas.Count);
		for(int _i=0; _i<datas.Count; ++_i)
			msg.Write<ProtoTinyBinary>( datas[_i] );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BinaryParamID>( ref paramID );
		// Clears before reading so that earlier blobs are not kept alongside the newly read ones.
		datas.Clear();
		byte _datasCount = 0;
		msg.Read(ref _datasCount);
		for(int _i=0;_i<_datasCount;++_i)
		{
			ProtoTinyBinary _v = new ProtoTinyBinary();
			msg.Read<ProtoTinyBinary>( ref _v );
			datas.Add( _v );
		}
		return true;
	}
	
	public BinaryParam DeepClone()
	{
        BinaryParam t = new BinaryParam();
        t.paramID = paramID.DeepClone();
        {
            int n = datas.Count;
            t.datas.Clear();
            for(int i=0; i<n; ++i)
                t.datas.Add( datas[i].DeepClone() );
        }
        return t;
	}
}

/// <summary>
/// Like BinaryParam, but with a trailing isVec byte placed after the list.
/// </summary>
public class BinaryParamDefaultInfo : ProtocolBase
{
	public BinaryParamID id = new BinaryParamID();
	public List<ProtoTinyBinary> datas = new List<ProtoTinyBinary>(); // 默认数据，多条会换行,只推送最后修改的数据
	public BYTE isVec = new BYTE(); // 是否带vec的方式load,0不是，1是(数据格式同CONSTANT_XML配置表)
	
	public BinaryParamDefaultInfo() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BinaryParamID>( id );
		msg.Write((byte)datas.Count);
		for(int _i=0; _i<datas.Count; ++_i)
			msg.Write<ProtoTinyBinary>( datas[_i] );
		// isVec follows the variable-length list, so a reader has to consume every datas entry
		// before it reaches this byte.
		msg.Write<BYTE>( isVec );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BinaryParamID>( ref id );
		datas.Clear();
		byte _datasCount = 0;
		msg.Read(ref _datasCount);
		for(int _i=0;_i<_datasCount;++_i)
		{
			ProtoTinyBinary _v = new ProtoTinyBinary();
			msg.Read<ProtoTinyBinary>( ref _v );
			datas.Add( _v );
		}
		// Read last, matching WriteToMsg. Moving it ahead of the list on one side only would make
		// that side take a blob byte as the flag.
		msg.Read<BYTE>( ref isVec );
		return true;
	}
	
	public BinaryParamDefaultInfo DeepClone()
	{
        BinaryParamDefaultInfo t = new BinaryParamDefaultInfo();
        t.id = id.DeepClone();
        {
            int n = datas.Count;
            t.datas.Clear();
            for(int i=0; i<n; ++i)
                t.datas.Add( datas[i].DeepClone() );
        }
        t.isVec = isVec.DeepClone();
        return t;
	}
}

/// <summary>
/// Pairs a BinaryParamID with a one-byte canDefault flag, paramID first on the wire.
/// </summary>
public class BinaryParamDesc : ProtocolBase
{
	public BinaryParamID paramID = new BinaryParamID(); // 标注，靠id检索，与服务器端要保持一致
	public BYTE canDefault = new BYTE(); // 这个参数可以使用下发index还原成默认值
	
	public BinaryParamDesc() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BinaryParamID>( paramID );
		msg.Write<BYTE>( canDefault );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BinaryParamID>( ref paramID );
		msg.Read<BYTE>( ref canDefault );
		return true;
	}
	
	public BinaryParamDesc DeepClone()
	{
        BinaryParamDesc t = new BinaryParamDesc();
        t.paramID = paramID.DeepClone();
        t.canDefault = canDefault.DeepClone();
        return t;
	}
}

/// <summary>
/// Holds five fields: two bytes, two DWORDs and a WORD, in that wire order.
/// </summary>
public class GamblingItem : ProtocolBase
{
	public BYTE status = new BYTE(); // 0背面1翻开2其他人翻开
	public BYTE goodsType = new BYTE();
	public DWORD goodsID = new DWORD();
	public DWORD goodsNum = new DWORD();
	public WORD quality = new WORD(); // 品质
	
	public GamblingItem() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( status );
		msg.Write<BYTE>( goodsType );
		msg.Write<DWORD>( goodsID );
		msg.Write<DWORD>( goodsNum );
		msg.Write<WORD>( quality );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref status );
		msg.Read<BYTE>( ref goodsType );
		msg.Read<DWORD>( ref goodsID );
		msg.Read<DWORD>( ref goodsNum );
		msg.Read<WORD>( ref quality );
		return true;
	}
	
	public GamblingItem DeepClone()
	{
        GamblingItem t = new GamblingItem();
        t.status = status.DeepClone();
        t.goodsType = goodsType.DeepClone();
        t.goodsID = goodsID.DeepClone();
        t.goodsNum = goodsNum.DeepClone();
        t.quality = quality.DeepClone();
        return t;
	}
}

/// <summary>
/// Its first five fields match GamblingItem in type and order, with the count field spelled
/// GoodsNum here. Five DWORD probability and base fields follow. A reader expecting GamblingItem
/// would consume only that shared prefix.
/// </summary>
public class GamblingItemDetail : ProtocolBase
{
	public BYTE status = new BYTE();
	public BYTE goodsType = new BYTE();
	public DWORD goodsID = new DWORD();
	public DWORD GoodsNum = new DWORD();
	public WORD quality = new WORD(); // 品质
	public DWORD selfFreeProb = new DWORD(); // 自己免费概率
	public DWORD selfDiamondProb = new DWORD(); // 自己收费概率
	public DWORD otherRandomGetProb = new DWORD(); // 别人的抽取概率
	public DWORD otherDesBase = new DWORD();
	public DWORD otherIncBase = new DWORD(); // 增加基数
	
	public GamblingItemDetail() {}
	
	public override void WriteToMsg(NetMsg msg)
	{
		msg.Write<BYTE>( status );
		msg.Write<BYTE>( goodsType );
		msg.Write<DWORD>( goodsID );
		msg.Write<DWORD>( GoodsNum );
		msg.Write<WORD>( quality );
		// The five DWORDs after quality are written in declaration order, and the read below
		// follows the same sequence.
		msg.Write<DWORD>( selfFreeProb );
		msg.Write<DWORD>( selfDiamondProb );
		msg.Write<DWORD>( otherRandomGetProb );
		msg.Write<DWORD>( otherDesBase );
		msg.Write<DWORD>( otherIncBase );
	}
	
	public override bool ReadFromMsg(NetMsg msg)
	{
		msg.Read<BYTE>( ref status );
		msg.Read<BYTE>( ref goodsType );
		msg.Read<DWORD>( ref goodsID );
		msg.Read<DWORD>( ref GoodsNum );
		msg.Read<WORD>( ref quality );
		msg.Read<DWORD>( ref selfFreeProb );
		msg.Read<DWORD>( ref selfDiamondProb );
		msg.Read<DWORD>( ref otherRandomGetProb );
		msg.Read<DWORD>( ref otherDesBase );
		msg.Read<DWORD>( ref otherIncBase );
		return true;
	}
	
	public GamblingItemDetail DeepClone()
	{
        GamblingItemDetail t = new GamblingItemDetail();
        t.status = status.DeepClone();
        t.goodsType = goodsType.DeepClone();
        t.goodsID = goodsID.DeepClone();
        t.GoodsNum = GoodsNum.DeepClone();
        t.quality = quality.DeepClone();
        t.selfFreeProb = selfFreeProb.DeepClone();
        t.selfDiamondProb = selfDiamondProb.DeepClone();
        t.otherRandomGetProb = otherRandomGetProb.DeepClone();
        t.otherDesBase = otherDesBase.DeepClone();
        t.otherIncBase = otherIncBase.DeepClone();
        return t;
	}
}

} // end namespace inch.dramevo
