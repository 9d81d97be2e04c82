/*
 * 本文件由协议构建工具自动生成
 * 请不要尝试修改本文件
 */
using System;
using System.Collections.Generic;
namespace inch.dramevo
{
	//协议 SyntheItem
	public class SyntheItem : ProtocolBase 
	{
		/// <summary>
		/// Selects which single BODY member carries the payload, as ReadFromMsg decides it: 0 item,
		/// 1 gold, 3 reward, 4 crystal, 5 diamond; no branch handles 2 or any value above 5.
		/// </summary>
		public BYTE type = new BYTE();  //类型
		/// <summary>
		/// Union holder: the member set here must be the one that matches type, and at most one
		/// should be non-null.
		/// </summary>
		public BODY body = new BODY();
		
		public SyntheItem(){}
		/// <summary>
		/// Writes the type byte, then each non-null body member in a fixed order with no tag of its
		/// own. The reader picks exactly one body by type, so the caller must set only the member
		/// that matches type. With two members set, both are written and the reader falls out of
		/// step; with none set, only the type byte is written.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.type);
			if (null != this.body.item)
			{
				msg.Write(this.body.item);
			}
			if (null != this.body.gold)
			{
				msg.Write(this.body.gold);
			}
			if (null != this.body.reward)
			{
				msg.Write(this.body.reward);
			}
			if (null != this.body.crystal)
			{
				msg.Write(this.body.crystal);
			}
			if (null != this.body.diamond)
			{
				msg.Write(this.body.diamond);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.type);
			// Example: a type of 3 skips the item and gold branches, creates a Reward and reads
			// rewardID, then count. For a type of 2 or above 5, no body is created and nothing
			// more is read, so the next bytes belong to whatever follows this record.
			if (this.type.GetValue() == 0)
			{
				// A new member is assigned before the read, so the matching union member is
				// non-null once this branch has run.
				this.body.item = new BODY.Item();
				msg.Read(ref this.body.item);
			}
			if (this.type.GetValue() == 1)
			{
				this.body.gold = new BODY.Gold();
				msg.Read(ref this.body.gold);
			}
			if (this.type.GetValue() == 3)
			{
				this.body.reward = new BODY.Reward();
				msg.Read(ref this.body.reward);
			}
			if (this.type.GetValue() == 4)
			{
				this.body.crystal = new BODY.Crystal();
				msg.Read(ref this.body.crystal);
			}
			if (this.type.GetValue() == 5)
			{
				this.body.diamond = new BODY.Diamond();
				msg.Read(ref this.body.diamond);
			}
			return true;
		}
		
		// union body
		public class BODY
		{
			/// <summary>
			/// Members start as null and are set only by ReadFromMsg, DeepClone or a caller; null
			/// means that variant is absent.
			/// </summary>
			public Item item;
			public Gold gold;
			public Reward reward;
			public Crystal crystal;
			public Diamond diamond;
				
			// 内部类 Item
			public class Item: ProtocolBase
			{
				public DWORD itemType = new DWORD();  //奖励道具 ID
				public DWORD count = new DWORD();  //奖励道具数量
				public Item(){}
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(this.itemType);
					msg.Write(this.count);
				}
				/// <summary>
				/// Returns false if the ProtocolBase read reports failure, leaving itemType and
				/// count untouched; otherwise it reads them in the order WriteToMsg wrote them.
				/// </summary>
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					msg.Read(ref this.itemType);
					msg.Read(ref this.count);
					return true;
				}
				public   Item   DeepClone()
				{
					Item clone = new Item();
					clone.itemType = this.itemType.DeepClone();
					clone.count = this.count.DeepClone();
					return clone;
				}
			}

			// 内部类 Gold
			public class Gold: ProtocolBase
			{
				public DWORD count = new DWORD();  //奖励铜钱数量
				public Gold(){}
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(this.count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					msg.Read(ref this.count);
					return true;
				}
				public   Gold   DeepClone()
				{
					Gold clone = new Gold();
					clone.count = this.count.DeepClone();
					return clone;
				}
			}

			// 内部类 Reward
			public class Reward: ProtocolBase
			{
				public DWORD rewardID = new DWORD();  //奖励包 ID
				/// <summary>
				/// This count is a WORD where Item and the other variants use a DWORD, so changing
				/// either type changes the bytes both ends exchange for that variant.
				/// </summary>
				public WORD count = new WORD();  //奖励包数量
				public Reward(){}
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(this.rewardID);
					msg.Write(this.count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					msg.Read(ref this.rewardID);
					msg.Read(ref this.count);
					return true;
				}
				public   Reward   DeepClone()
				{
					Reward clone = new Reward();
					clone.rewardID = this.rewardID.DeepClone();
					clone.count = this.count.DeepClone();
					return clone;
				}
			}

			// 内部类 Crystal
			public class Crystal: ProtocolBase
			{
				public DWORD count = new DWORD();  //奖励水晶数量
				public Crystal(){}
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(this.count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					msg.Read(ref this.count);
					return true;
				}
				public   Crystal   DeepClone()
				{
					Crystal clone = new Crystal();
					clone.count = this.count.DeepClone();
					return clone;
				}
			}

			// 内部类 Diamond
			public class Diamond: ProtocolBase
			{
				public DWORD count = new DWORD();  //奖励钻石数量
				public Diamond(){}
				public override void WriteToMsg(NetMsg msg)
				{
					msg.Write(this.count);
				}
				public override bool ReadFromMsg(NetMsg msg)
				{
					if (!base.ReadFromMsg(msg)) return false;
					msg.Read(ref this.count);
					return true;
				}
				public   Diamond   DeepClone()
				{
					Diamond clone = new Diamond();
					clone.count = this.count.DeepClone();
					return clone;
				}
			}
		}
		
		/// <summary>
		/// Copies type, then only the non-null body members, so the clone keeps the same set of
		/// present variants and the absent ones stay null in its fresh BODY.
		/// </summary>
		public   SyntheItem   DeepClone()
		{
			SyntheItem clone = new SyntheItem();
			clone.type = this.type.DeepClone();
			if (null != this.body.item)
			{
				clone.body.item = this.body.item.DeepClone();
			}
			if (null != this.body.gold)
			{
				clone.body.gold = this.body.gold.DeepClone();
			}
			if (null != this.body.reward)
			{
				clone.body.reward = this.body.reward.DeepClone();
			}
			if (null != this.body.crystal)
			{
				clone.body.crystal = this.body.crystal.DeepClone();
			}
			if (null != this.body.diamond)
			{
				clone.body.diamond = this.body.diamond.DeepClone();
			}
			return clone;
		}
	}
	

	//协议 SynthesizationInfo
	public class SynthesizationInfo : ProtocolBase 
	{
		public WORD id = new WORD();  //腐化模板 ID
		public List<SyntheItem> outputs = new List<SyntheItem>();  //奖励属性
		public List<SyntheItem> inputs = new List<SyntheItem>();  //消耗属性
		
		public SynthesizationInfo(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			// Each list is written as a one-byte count followed by its elements. In the default
			// unchecked context the (Byte) cast keeps only the low eight bits, so a list must hold
			// at most 255 entries: 256 would be sent as 0 and 300 as 44, and the reader would then
			// take the remaining elements as later fields.
			msg.Write((Byte)this.outputs.Count);
			for(int i = 0; i < this.outputs.Count; ++i)
			{
				msg.Write(this.outputs[i]);
			}
			msg.Write((Byte)this.inputs.Count);
			for(int i = 0; i < this.inputs.Count; ++i)
			{
				msg.Write(this.inputs[i]);
			}
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			// Clearing first lets an instance be read again without appending to its previous
			// contents.
			this.outputs.Clear();
			Byte outputs_count = 0;
			msg.Read(ref outputs_count);
			// The loop runs outputs_count times, which can be 0 to 255; a count of 0 leaves
			// outputs empty and moves straight on to the inputs count.
			for(int i = 0; i < outputs_count; ++i)
			{
				// A new SyntheItem for each element keeps every list entry a separate object.
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.outputs.Add(elem);
			}
			this.inputs.Clear();
			Byte inputs_count = 0;
			msg.Read(ref inputs_count);
			for(int i = 0; i < inputs_count; ++i)
			{
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.inputs.Add(elem);
			}
			return true;
		}
		public   SynthesizationInfo   DeepClone()
		{
			SynthesizationInfo clone = new SynthesizationInfo();
			clone.id = this.id.DeepClone();
			// Each element is cloned through SyntheItem.DeepClone, so the new lists hold fresh
			// elements in the same order instead of references to these ones.
			int outputs_count = this.outputs.Count;
			clone.outputs.Clear();
			for(int i = 0; i < outputs_count; ++i)
			{
				clone.outputs.Add(this.outputs[i].DeepClone());
			}
			int inputs_count = this.inputs.Count;
			clone.inputs.Clear();
			for(int i = 0; i < inputs_count; ++i)
			{
				clone.inputs.Add(this.inputs[i].DeepClone());
			}
			return clone;
		}
	}
	

	//协议 LoginSynthesizationInfo
	public class LoginSynthesizationInfo : ProtocolBase 
	{
		public WORD id = new WORD();  //腐化模板 ID
		public List<SyntheItem> outputs = new List<SyntheItem>();  //奖励属性
		public List<SyntheItem> inputs = new List<SyntheItem>();  //消耗属性
		public WORD viplevel = new WORD();  //vip档次
		public WORD count = new WORD();  //可合成次数（vip特权）
		
		public LoginSynthesizationInfo(){}
		/// <summary>
		/// The layout matches SynthesizationInfo (id, then outputs and inputs, each with a one-byte
		/// count), followed by viplevel and count, so its bytes begin exactly like a
		/// SynthesizationInfo record.
		/// </summary>
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write((Byte)this.outputs.Count);
			for(int i = 0; i < this.outputs.Count; ++i)
			{
				msg.Write(this.outputs[i]);
			}
			msg.Write((Byte)this.inputs.Count);
			for(int i = 0; i < this.inputs.Count; ++i)
			{
				msg.Write(this.inputs[i]);
			}
			// viplevel and count come after both lists, so ReadFromMsg reaches them only after
			// every list element has been read.
			msg.Write(this.viplevel);
			msg.Write(this.count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			this.outputs.Clear();
			Byte outputs_count = 0;
			msg.Read(ref outputs_count);
			for(int i = 0; i < outputs_count; ++i)
			{
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.outputs.Add(elem);
			}
			this.inputs.Clear();
			Byte inputs_count = 0;
			msg.Read(ref inputs_count);
			for(int i = 0; i < inputs_count; ++i)
			{
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.inputs.Add(elem);
			}
			msg.Read(ref this.viplevel);
			msg.Read(ref this.count);
			return true;
		}
		public   LoginSynthesizationInfo   DeepClone()
		{
			LoginSynthesizationInfo clone = new LoginSynthesizationInfo();
			clone.id = this.id.DeepClone();
			int outputs_count = this.outputs.Count;
			clone.outputs.Clear();
			for(int i = 0; i < outputs_count; ++i)
			{
				clone.outputs.Add(this.outputs[i].DeepClone());
			}
			int inputs_count = this.inputs.Count;
			clone.inputs.Clear();
			for(int i = 0; i < inputs_count; ++i)
			{
				clone.inputs.Add(this.inputs[i].DeepClone());
			}
			clone.viplevel = this.viplevel.DeepClone();
			clone.count = this.count.DeepClone();
			return clone;
		}
	}
	

	//协议 ActivitySynthesizationInfo
	public class ActivitySynthesizationInfo : ProtocolBase 
	{
		public WORD id = new WORD();  //腐化模板 ID
		public List<SyntheItem> outputs = new List<SyntheItem>();  //奖励属性
		public List<SyntheItem> inputs = new List<SyntheItem>();  //消耗属性
		/// <summary>
		/// Here viplevel is a BYTE, where LoginSynthesizationInfo uses a WORD, and no count follows
		/// it, so the two records are not interchangeable on the wire.
		/// </summary>
		public BYTE viplevel = new BYTE();  //vip等级
		
		public ActivitySynthesizationInfo(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write((Byte)this.outputs.Count);
			for(int i = 0; i < this.outputs.Count; ++i)
			{
				msg.Write(this.outputs[i]);
			}
			msg.Write((Byte)this.inputs.Count);
			for(int i = 0; i < this.inputs.Count; ++i)
			{
				msg.Write(this.inputs[i]);
			}
			msg.Write(this.viplevel);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.id);
			this.outputs.Clear();
			Byte outputs_count = 0;
			msg.Read(ref outputs_count);
			for(int i = 0; i < outputs_count; ++i)
			{
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.outputs.Add(elem);
			}
			this.inputs.Clear();
			Byte inputs_count = 0;
			msg.Read(ref inputs_count);
			for(int i = 0; i < inputs_count; ++i)
			{
				SyntheItem elem = new SyntheItem();
				msg.Read(ref elem);
				this.inputs.Add(elem);
			}
			msg.Read(ref this.viplevel);
			return true;
		}
		public   ActivitySynthesizationInfo   DeepClone()
		{
			ActivitySynthesizationInfo clone = new ActivitySynthesizationInfo();
			clone.id = this.id.DeepClone();
			int outputs_count = this.outputs.Count;
			clone.outputs.Clear();
			for(int i = 0; i < outputs_count; ++i)
			{
				clone.outputs.Add(this.outputs[i].DeepClone());
			}
			int inputs_count = this.inputs.Count;
			clone.inputs.Clear();
			for(int i = 0; i < inputs_count; ++i)
			{
				clone.inputs.Add(this.inputs[i].DeepClone());
			}
			clone.viplevel = this.viplevel.DeepClone();
			return clone;
		}
	}
	

	//协议 ActivityInstanceSynthesizationInfo
	public class ActivityInstanceSynthesizationInfo : ProtocolBase 
	{
		public DWORD id = new DWORD();  //副本ID
		/// <summary>
		/// Each of the three rewards is a full SyntheItem with its own type byte and body;
		/// WriteToMsg writes all three, one after another, after id.
		/// </summary>
		public SyntheItem fixReward = new SyntheItem();
		public SyntheItem randomReward = new SyntheItem();
		public SyntheItem sweepReward = new SyntheItem();
		
		public ActivityInstanceSynthesizationInfo(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.id);
			msg.Write(this.fixReward);
			msg.Write(this.randomReward);
			msg.Write(this.sweepReward);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			// Reads into the existing SyntheItem objects in write order: id, fixed, random, then
			// sweep.
			msg.Read(ref this.id);
			msg.Read(ref this.fixReward);
			msg.Read(ref this.randomReward);
			msg.Read(ref this.sweepReward);
			return true;
		}
		
		public   ActivityInstanceSynthesizationInfo   DeepClone()
		{
			ActivityInstanceSynthesizationInfo clone = new ActivityInstanceSynthesizationInfo();
			clone.id = this.id.DeepClone();
			// The nested rewards are copied through SyntheItem.DeepClone, which copies only their
			// non-null body members.
			clone.fixReward = this.fixReward.DeepClone();
			clone.randomReward = this.randomReward.DeepClone();
			clone.sweepReward = this.sweepReward.DeepClone();
			return clone;
		}
	}
	

	//协议 itemMailData
	public class itemMailData : ProtocolBase 
	{
		public DWORD itemTypeID = new DWORD();  //物品ID
		public DWORD count = new DWORD();  //数量
		
		public itemMailData(){}
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(this.itemTypeID);
			msg.Write(this.count);
		}
		public override bool ReadFromMsg(NetMsg msg)
		{
			msg.Read(ref this.itemTypeID);
			msg.Read(ref this.count);
			return true;
		}
		
		/// <summary>
		/// Both fields are copied through their own DeepClone into a new instance.
		/// </summary>
		public   itemMailData   DeepClone()
		{
			itemMailData clone = new itemMailData();
			clone.itemTypeID = this.itemTypeID.DeepClone();
			clone.count = this.count.DeepClone();
			return clone;
		}
	}
	

}
