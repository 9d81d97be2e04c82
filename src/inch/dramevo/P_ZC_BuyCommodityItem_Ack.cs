/*
 * Packet with PROTO_ID 461. It holds a WORD code, then, only when that code is 0, a DWORD
 * commodityItemID and a byte-counted list of CommodityItemInfo. Write and read check the code
 * separately for each of the two optional parts and keep them in the same order. DeepClone copies
 * every list entry through its own DeepClone.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_BuyCommodityItem_Ack,Zone,A,461
	//WORD,code,,,1
	//DWORD,commodityItemID,,,2
	//vector<CommodityItemInfo>,vecCommodityItems,max_size,MAX_COMMODITYITEM_SHOW_COUNT,3
	///////////////////////////////////////////////////////
	public class P_ZC_BuyCommodityItem_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 461;
		public	WORD		code = new WORD();
			public	DWORD		commodityItemID = new DWORD();
		public List<CommodityItemInfo>		vecCommodityItems = new List<CommodityItemInfo>();

		public P_ZC_BuyCommodityItem_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);

		if( code.GetValue() == 0)
		{
			msg.Write(commodityItemID);
		}
		if( code.GetValue() == 0)
		{
			// The count is cast to byte, so the list must hold at most 255 entries. With 256
			// entries, a count of 0 would be written while all 256 entries still follow.
			msg.Write((byte)vecCommodityItems.Count);
			for(int i=0; i<vecCommodityItems.Count; ++i)
			{
				msg.Write(vecCommodityItems[i]);
			}
		}
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			msg.Read(ref code);

		if( code.GetValue() == 0)
		{
			msg.Read(ref commodityItemID);
		}
		if( code.GetValue() == 0)
		{
			// The list is cleared here only for code 0, so a nonzero reply leaves any earlier
			// entries in the list.
			vecCommodityItems.Clear();
			byte count = 0;
			msg.Read(ref count);
			for(int i=0; i<count; ++i)
			{
				CommodityItemInfo v = new CommodityItemInfo();
				msg.Read(ref v);
				vecCommodityItems.Add(v);
			}
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_BuyCommodityItem_Ack DeepClone()
		{
			P_ZC_BuyCommodityItem_Ack ret_value = new P_ZC_BuyCommodityItem_Ack();

			ret_value.code		= code.DeepClone();
			ret_value.commodityItemID		= commodityItemID.DeepClone();
			int iCountvecCommodityItems = vecCommodityItems.Count;
			ret_value.vecCommodityItems.Clear();
			for(int i=0; i<iCountvecCommodityItems; ++i)
			{
				ret_value.vecCommodityItems.Add(vecCommodityItems[i].DeepClone());
			}

			return ret_value;
		}
	}
}
