/*
 * Message 285 carries a list of GamblingItem entries as a one-byte count followed by the entries,
 * with no code guarding them.
 */
using UnityEngine;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_ZC_RefreshGamblingItemsAction_Ntf : ProtocolBase 
	{
		public const ushort PROTO_ID = 285;

		public List< GamblingItem > vecGamblingInfos = new List< GamblingItem >();

		
		public P_ZC_RefreshGamblingItemsAction_Ntf():base(285,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			// This byte can count at most 255 entries; 257 entries would be announced as 1.
			msg.Write(( byte )vecGamblingInfos.Count);
			for(int get = 0; get < vecGamblingInfos.Count; get++)
			{
				msg.Write(vecGamblingInfos[get]);
			}
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			vecGamblingInfos.Clear();
			byte vecGamblingInfos_len = 0;
			msg.Read(ref vecGamblingInfos_len);
			// Each entry is read into its own new GamblingItem before it is added to the list.
			for(int get = 0; get < vecGamblingInfos_len; get++)
			{
				GamblingItem tmp_vecGamblingInfos = new GamblingItem();
				msg.Read(ref tmp_vecGamblingInfos);
				vecGamblingInfos.Add(tmp_vecGamblingInfos);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_RefreshGamblingItemsAction_Ntf DeepClone()
		{
			P_ZC_RefreshGamblingItemsAction_Ntf ret = new P_ZC_RefreshGamblingItemsAction_Ntf();
			int vecGamblingInfos_len = vecGamblingInfos.Count;
			ret.vecGamblingInfos.Clear();
			for(int i = 0; i < vecGamblingInfos_len; i++)
			{
				// The clone's list receives each entry's DeepClone in the same order.
				ret.vecGamblingInfos.Add(vecGamblingInfos[i].DeepClone());
			}
			return ret;
		}
	}
}
