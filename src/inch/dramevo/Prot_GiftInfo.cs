/*
 * Models a gift and its per-level data as two nested records. GiftInfo carries fixed fields plus a
 * list of GiftLvInfo. Each GiftLvInfo carries fixed fields, a CostInfo and a list of DWORD values.
 * Both types write their fixed fields first, then a one-byte list count and the entries. A
 * GiftInfo on the wire is therefore its header, the level count, and then each GiftLvInfo entry in
 * list order. DeepClone recurses through both levels.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;

namespace inch.dramevo
{
	public class GiftLvInfo : ProtocolBase
	{
		public BYTE Level = new BYTE();										// 等级
		public BYTE needEvolveLevel = new BYTE();							// 需要进阶等级
		public CostInfo cost = new CostInfo();								// 升级消耗
		public List<DWORD> vals = new List<DWORD>();						// 每个等级对应效果，取决于不同效果类型，百分比

		public GiftLvInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(Level);
			 msg.Write(needEvolveLevel);
			 msg.Write(cost);
			// The count is a single byte, so vals must stay within 255 entries.
			msg.Write((byte)vals.Count);
			for(int i = 0; i < vals.Count; i++){
				 msg.Write(vals[i]);
			}
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref Level);
			 msg.Read(ref needEvolveLevel);
			 msg.Read(ref cost);
			// Cleared before reading so a reused instance holds only the entries from this
			// message.
			vals.Clear();
			byte vals_cnt = 0;
			msg.Read(ref vals_cnt);
			for(int i = 0; i < vals_cnt; i++){
				DWORD tmp = new DWORD();
				 msg.Read(ref tmp);
				vals.Add(tmp);
			}
			return true;
		}

		public GiftLvInfo DeepClone(){
			GiftLvInfo tmp = new GiftLvInfo();
			tmp.Level = this.Level.DeepClone();
			tmp.needEvolveLevel = this.needEvolveLevel.DeepClone();
			tmp.cost = this.cost.DeepClone();
			int count_vals = this.vals.Count;
			tmp.vals.Clear();
			for(int i = 0; i < count_vals; i++){
				tmp.vals.Add(this.vals[i].DeepClone());
			}
			return tmp;
		}
	}

	public class GiftInfo : ProtocolBase
	{
		public WORD id = new WORD();										// 奖励id
		public DWORD name = new DWORD();									// 名称
		public DWORD desc = new DWORD();									// 描述
		public DWORD icon = new DWORD();									// icon
		public BYTE MaxLv = new BYTE();										// 礼物最高等级
		public List<GiftLvInfo> LvInfo = new List<GiftLvInfo>();			// 每个等级数据

		public GiftInfo() {}

		public override void WriteToMsg(NetMsg msg)
		{
			 msg.Write(id);
			 msg.Write(name);
			 msg.Write(desc);
			 msg.Write(icon);
			 // MaxLv is written on its own. Nothing here compares it with LvInfo.Count.
			 msg.Write(MaxLv);
			msg.Write((byte)LvInfo.Count);
			for(int i = 0; i < LvInfo.Count; i++){
				 msg.Write(LvInfo[i]);
			}
			
		}

		public override bool ReadFromMsg(NetMsg msg)
		{
			 msg.Read(ref id);
			 msg.Read(ref name);
			 msg.Read(ref desc);
			 msg.Read(ref icon);
			 msg.Read(ref MaxLv);
			LvInfo.Clear();
			byte LvInfo_cnt = 0;
			msg.Read(ref LvInfo_cnt);
			for(int i = 0; i < LvInfo_cnt; i++){
				// A fresh GiftLvInfo for each entry, so list items are distinct objects.
				GiftLvInfo tmp = new GiftLvInfo();
				 msg.Read(ref tmp);
				LvInfo.Add(tmp);
			}
			return true;
		}

		public GiftInfo DeepClone(){
			GiftInfo tmp = new GiftInfo();
			tmp.id = this.id.DeepClone();
			tmp.name = this.name.DeepClone();
			tmp.desc = this.desc.DeepClone();
			tmp.icon = this.icon.DeepClone();
			tmp.MaxLv = this.MaxLv.DeepClone();
			int count_LvInfo = this.LvInfo.Count;
			tmp.LvInfo.Clear();
			for(int i = 0; i < count_LvInfo; i++){
				// Each level is cloned through GiftLvInfo.DeepClone, which in turn clones its cost
				// and each of its vals.
				tmp.LvInfo.Add(this.LvInfo[i].DeepClone());
			}
			return tmp;
		}
	}
}
