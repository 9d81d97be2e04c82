/*
 * Message 226 carries a list of BlackMarketItem entries with no result code: a one-byte count,
 * then each entry in list order. The reader clears the list and rebuilds it from that count, and
 * DeepClone builds a new list of cloned entries.
 */
using UnityEngine;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_ZC_RefreshBlackMarketItemsAction_Ntf : ProtocolBase 
	{
		public const ushort PROTO_ID = 226;

		public List< BlackMarketItem > vecBlackMarketInfos = new List< BlackMarketItem >();

		
		public P_ZC_RefreshBlackMarketItemsAction_Ntf():base(226,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			// The byte cast limits the list to 255 entries; beyond that the count sent wraps, so
			// 256 entries would be sent as a count of 0.
			msg.Write(( byte )vecBlackMarketInfos.Count);
			for(int get = 0; get < vecBlackMarketInfos.Count; get++)
			{
				msg.Write(vecBlackMarketInfos[get]);
			}
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			// Clearing first keeps a reused instance from appending to entries left by an earlier
			// read.
			vecBlackMarketInfos.Clear();
			byte vecBlackMarketInfos_len = 0;
			msg.Read(ref vecBlackMarketInfos_len);
			for(int get = 0; get < vecBlackMarketInfos_len; get++)
			{
				BlackMarketItem tmp_vecBlackMarketInfos = new BlackMarketItem();
				msg.Read(ref tmp_vecBlackMarketInfos);
				vecBlackMarketInfos.Add(tmp_vecBlackMarketInfos);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_RefreshBlackMarketItemsAction_Ntf DeepClone()
		{
			P_ZC_RefreshBlackMarketItemsAction_Ntf ret = new P_ZC_RefreshBlackMarketItemsAction_Ntf();
			int vecBlackMarketInfos_len = vecBlackMarketInfos.Count;
			ret.vecBlackMarketInfos.Clear();
			for(int i = 0; i < vecBlackMarketInfos_len; i++)
			{
				ret.vecBlackMarketInfos.Add(vecBlackMarketInfos[i].DeepClone());
			}
			return ret;
		}
	}
}
