/*
 * Packet with PROTO_ID 464 made of a WORD code and, only when that code is 0, a list of
 * CommodityRecordInfo records prefixed by a one-byte count. Both serialization methods test the
 * code before handling the list. DeepClone rebuilds the list by cloning each record.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_LoadBuyCommodityRecordInfo_Ack,Zone,A,464
	//WORD,code,,,1
	//vector<CommodityRecordInfo>,vecCommodityRecordInfos,max_size,MAX_COMMODITY_RECORD,2
	///////////////////////////////////////////////////////
	public class P_ZC_LoadBuyCommodityRecordInfo_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 464;
		public	WORD		code = new WORD();
		public List<CommodityRecordInfo>		vecCommodityRecordInfos = new List<CommodityRecordInfo>();

		public P_ZC_LoadBuyCommodityRecordInfo_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);

		if( code.GetValue() == 0)
		{
			// The count travels as one byte, so at most 255 records fit. For example, 3 records
			// write the byte 3 followed by the three records.
			msg.Write((byte)vecCommodityRecordInfos.Count);
			for(int i=0; i<vecCommodityRecordInfos.Count; ++i)
			{
				msg.Write(vecCommodityRecordInfos[i]);
			}
		}
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			msg.Read(ref code);

		if( code.GetValue() == 0)
		{
			// The list is cleared only on a zero code. With a nonzero code the reader stops after
			// the code and the old records stay.
			vecCommodityRecordInfos.Clear();
			byte count = 0;
			msg.Read(ref count);
			for(int i=0; i<count; ++i)
			{
				CommodityRecordInfo v = new CommodityRecordInfo();
				msg.Read(ref v);
				vecCommodityRecordInfos.Add(v);
			}
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_LoadBuyCommodityRecordInfo_Ack DeepClone()
		{
			P_ZC_LoadBuyCommodityRecordInfo_Ack ret_value = new P_ZC_LoadBuyCommodityRecordInfo_Ack();

			ret_value.code		= code.DeepClone();
			int iCountvecCommodityRecordInfos = vecCommodityRecordInfos.Count;
			ret_value.vecCommodityRecordInfos.Clear();
			for(int i=0; i<iCountvecCommodityRecordInfos; ++i)
			{
				ret_value.vecCommodityRecordInfos.Add(vecCommodityRecordInfos[i].DeepClone());
			}

			return ret_value;
		}
	}
}
