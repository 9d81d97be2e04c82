/*
 * 本文件由协议构建工具自动生成
 * 请不要尝试修改本文件
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
	//（该类不会被其他协议直接使用，但本身存在为了自动生成代码的根源）代表装备最大词条上限为5 MAX_EQUIPMENT_AFFIX
	public class MAX_EQUIPMENT_AFFIX 
	{
		/// <summary>
		/// Five sizeof(Byte) terms, each 1, add up to 5.
		/// </summary>
		public const int value = sizeof(Byte)+sizeof(Byte)+sizeof(Byte)+sizeof(Byte)+sizeof(Byte);
	}
	
	//协议 ItemData
	public class ItemData : ProtocolBase 
	{
		/// <summary>
		/// Chooses the BODY member that ReadFromMsg fills: 0 normal, 1 scroll, 2 equipment; any
		/// other value reads no body.
		/// </summary>
		public BYTE category = new BYTE();  //组件定义
		public BODY body = new BODY();
		
		public ItemData(){}
		/// <summary>
		/// Writes category, then every non-null body member in the order normal, equipment, scroll.
		/// The caller must set only the member that matches category, because the reader reads
		/// exactly one.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.category);
			if (null != this.body.normal)
			{
				msg.Write(this.body.normal);
			}
			if (null != this.body.equipment)
			{
				msg.Write(this.body.equipment);
			}
			if (null != this.body.scroll)
			{
				msg.Write(this.body.scroll);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.category);
			// The branches test 0, 2 and 1 in that order, but at most one can match, so the order
			// does not change the result. Normal and Scroll have no fields and empty WriteToMsg
			// bodies.
			if (this.category.GetValue() == 0)
			{
				this.body.normal = new BODY.Normal();
				msg.Read(ref this.body.normal);
			}
			if (this.category.GetValue() == 2)
			{
				this.body.equipment = new BODY.Equipment();
				msg.Read(ref this.body.equipment);
			}
			if (this.category.GetValue() == 1)
			{
				this.body.scroll = new BODY.Scroll();
				msg.Read(ref this.body.scroll);
			}
			return true;
		}
		
		// union body
		public class BODY
		{
			public Normal normal;
			public Equipment equipment;
			public Scroll scroll;
				
			// 内部类 Normal
			public class Normal: ProtocolBase
			{
				public Normal(){}
				public override void WriteToMsg(NetMsg msg)
				{
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					return true;
				}
				public   Normal   DeepClone()
				{
					Normal clone = new Normal();
					return clone;
				}
			}

			// 内部类 Equipment
			public class Equipment: ProtocolBase
			{
				public List<AffixData> affixs = new List<AffixData>();  //词条信息
				public BYTE level = new BYTE();  //装备强化等级
				public DWORD exp = new DWORD();  //装备强化经验
				public Equipment(){}
				public override void WriteToMsg(NetMsg msg)
				{
					// The affix count is an Int16, unlike the Byte counts elsewhere, so
					// ReadFromMsg must read the same type. In the default unchecked context, a
					// count above 32767 wraps to a negative value in the cast.
					msg.Write((Int16)this.affixs.Count);
					for(int i = 0; i < this.affixs.Count; ++i)
					{
						msg.Write(this.affixs[i]);
					}
					msg.Write(this.level);
					msg.Write(this.exp);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					this.affixs.Clear();
					Int16 affixs_count = 0;
					msg.Read(ref affixs_count);
					// A zero or negative count reads no affixes, because the loop condition fails
					// at once; level and exp follow the elements.
					for(int i = 0; i < affixs_count; ++i)
					{
						AffixData elem = new AffixData();
						msg.Read(ref elem);
						this.affixs.Add(elem);
					}
					msg.Read(ref this.level);
					msg.Read(ref this.exp);
					return true;
				}
				public   Equipment   DeepClone()
				{
					Equipment clone = new Equipment();
					int affixs_count = this.affixs.Count;
					clone.affixs.Clear();
					for(int i = 0; i < affixs_count; ++i)
					{
						clone.affixs.Add(this.affixs[i].DeepClone());
					}
					clone.level = this.level.DeepClone();
					clone.exp = this.exp.DeepClone();
					return clone;
				}
			}

			// 内部类 Scroll
			public class Scroll: ProtocolBase
			{
				public Scroll(){}
				public override void WriteToMsg(NetMsg msg)
				{
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					return true;
				}
				public   Scroll   DeepClone()
				{
					Scroll clone = new Scroll();
					return clone;
				}
			}
		}
		
		/// <summary>
		/// Copies category and only the non-null body members, so the clone holds the same variant
		/// as this instance.
		/// </summary>
		public   ItemData   DeepClone()
		{
			ItemData clone = new ItemData();
			clone.category = this.category.DeepClone();
			if (null != this.body.normal)
			{
				clone.body.normal = this.body.normal.DeepClone();
			}
			if (null != this.body.equipment)
			{
				clone.body.equipment = this.body.equipment.DeepClone();
			}
			if (null != this.body.scroll)
			{
				clone.body.scroll = this.body.scroll.DeepClone();
			}
			return clone;
		}
	}
	

	//协议 ItemDesc
	public class ItemDesc : ProtocolBase 
	{
		public WORD count = new WORD();  //道具个数
		public DWORD typeID = new DWORD();  //道具 ID
		public ItemData data = new ItemData();  //是否是附加属性的需求
		
		public ItemDesc(){}
		/// <summary>
		/// count acts as a presence flag: with a count of 0 only count is written, and typeID and
		/// data are written only when it is non-zero.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.count);
			if (this.count.GetValue() != 0)
			{
				msg.Write(this.typeID);
			}
			if (this.count.GetValue() != 0)
			{
				msg.Write(this.data);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.count);
			// Example: a count of 0 ends the read right after count and leaves typeID and data as
			// they were; a count of 3 reads typeID, then the full ItemData with its category and
			// body.
			if (this.count.GetValue() != 0)
			{
				msg.Read(ref this.typeID);
			}
			if (this.count.GetValue() != 0)
			{
				msg.Read(ref this.data);
			}
			return true;
		}
		
		/// <summary>
		/// Unlike the wire form, the clone copies typeID and data even when count is 0.
		/// </summary>
		public   ItemDesc   DeepClone()
		{
			ItemDesc clone = new ItemDesc();
			clone.count = this.count.DeepClone();
			clone.typeID = this.typeID.DeepClone();
			clone.data = this.data.DeepClone();
			return clone;
		}
	}
	

	//协议 Item
	public class Item : ProtocolBase 
	{
		public WORD pos = new WORD();  //道具位置
		public WORD count = new WORD();  //道具个数
		public DWORD typeID = new DWORD();  //道具 ID
		public ItemData data = new ItemData();  //是否是附加属性的需求
		
		public Item(){}
		/// <summary>
		/// The layout is ItemDesc with a leading pos: pos and count are always written, and typeID
		/// and data only for a non-zero count.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.pos);
			msg.Write(this.count);
			if (this.count.GetValue() != 0)
			{
				msg.Write(this.typeID);
			}
			if (this.count.GetValue() != 0)
			{
				msg.Write(this.data);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.pos);
			msg.Read(ref this.count);
			if (this.count.GetValue() != 0)
			{
				msg.Read(ref this.typeID);
			}
			if (this.count.GetValue() != 0)
			{
				msg.Read(ref this.data);
			}
			return true;
		}
		
		public   Item   DeepClone()
		{
			Item clone = new Item();
			clone.pos = this.pos.DeepClone();
			clone.count = this.count.DeepClone();
			clone.typeID = this.typeID.DeepClone();
			clone.data = this.data.DeepClone();
			return clone;
		}
	}
	

	//协议 SellPrice
	public class SellPrice : ProtocolBase 
	{
		public BYTE resType = new BYTE();  //售价类型
		public DWORD count = new DWORD();  //售价个数
		
		public SellPrice(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.resType);
			msg.Write(this.count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.resType);
			msg.Read(ref this.count);
			return true;
		}
		
		/// <summary>
		/// Both fields are cloned separately into a fresh SellPrice; ItemInfo.DeepClone uses this
		/// for its sellPrice.
		/// </summary>
		public   SellPrice   DeepClone()
		{
			SellPrice clone = new SellPrice();
			clone.resType = this.resType.DeepClone();
			clone.count = this.count.DeepClone();
			return clone;
		}
	}
	

	//协议 ItemInfo
	public class ItemInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();  //道具模板 ID
		public DWORD name = new DWORD();  //道具名称
		public DWORD desc = new DWORD();  //道具描述
		public BYTE category = new BYTE();  //类型
		public SellPrice sellPrice = new SellPrice();  //价格
		public WORD limit = new WORD();  //堆叠上限
		public BYTE quality = new BYTE();  //品质
		public DWORD iconID = new DWORD();  //图标id
		
		public ItemInfo(){}
		/// <summary>
		/// All eight fields are written in declaration order, with sellPrice as a nested SellPrice
		/// record between category and limit; ReadFromMsg must keep the same sequence.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.name);
			msg.Write(this.desc);
			msg.Write(this.category);
			msg.Write(this.sellPrice);
			msg.Write(this.limit);
			msg.Write(this.quality);
			msg.Write(this.iconID);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			msg.Read(ref this.name);
			msg.Read(ref this.desc);
			msg.Read(ref this.category);
			msg.Read(ref this.sellPrice);
			msg.Read(ref this.limit);
			msg.Read(ref this.quality);
			msg.Read(ref this.iconID);
			return true;
		}
		
		/// <summary>
		/// sellPrice is cloned through SellPrice.DeepClone, and each of the other seven fields
		/// through its own DeepClone.
		/// </summary>
		public   ItemInfo   DeepClone()
		{
			ItemInfo clone = new ItemInfo();
			clone.id = this.id.DeepClone();
			clone.name = this.name.DeepClone();
			clone.desc = this.desc.DeepClone();
			clone.category = this.category.DeepClone();
			clone.sellPrice = this.sellPrice.DeepClone();
			clone.limit = this.limit.DeepClone();
			clone.quality = this.quality.DeepClone();
			clone.iconID = this.iconID.DeepClone();
			return clone;
		}
	}
	

	//协议 ItemPosCount
	public class ItemPosCount : ProtocolBase 
	{
		public WORD pos = new WORD();  //道具位置
		public WORD count = new WORD();  //道具数量
		
		public ItemPosCount(){}
		/// <summary>
		/// Only position and count are carried, with no typeID, so both are written
		/// unconditionally, pos first.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.pos);
			msg.Write(this.count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.pos);
			msg.Read(ref this.count);
			return true;
		}
		
		public   ItemPosCount   DeepClone()
		{
			ItemPosCount clone = new ItemPosCount();
			clone.pos = this.pos.DeepClone();
			clone.count = this.count.DeepClone();
			return clone;
		}
	}
	

}
