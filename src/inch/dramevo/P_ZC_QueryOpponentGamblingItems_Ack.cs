/*
 * Message 112 holds an ErrorType code and, when its value is 0, a list of GamblingItem entries
 * sent as a one-byte count followed by each entry. ReadFromMsg rebuilds the list from that count,
 * and DeepClone copies it entry by entry.
 */
using UnityEngine;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_ZC_QueryOpponentGamblingItems_Ack : ProtocolBase 
	{
		public const ushort PROTO_ID = 112;

		public ErrorType code = new ErrorType();
		public List< GamblingItem > vecGamblingInfos = new List< GamblingItem >();

		
		public P_ZC_QueryOpponentGamblingItems_Ack():base(112,false){}
		
		public override void WriteToMsg(NetMsg msg)
		{
			msg.Write(code);
			if(0 == this.code.GetValue()) 
			{
				// The count goes out as a byte, so the list must hold at most 255 entries for the
				// reader to see the same number. For example, 300 entries would be counted as 44
				// while all 300 are still written.
				msg.Write(( byte )vecGamblingInfos.Count);
				for(int get = 0; get < vecGamblingInfos.Count; get++)
				{
					msg.Write(vecGamblingInfos[get]);
				}
			}
		}
	
		public override bool ReadFromMsg(NetMsg msg)
		{
			if(!base.ReadFromMsg(msg))
			{
				return false;
			}
			msg.Read(ref code);
			if(0 == this.code.GetValue()) 
			{
				// The list is cleared only on a zero code, so a nonzero code leaves entries from
				// an earlier read in place. A count of 0 leaves the list empty.
				vecGamblingInfos.Clear();
				byte vecGamblingInfos_len = 0;
				msg.Read(ref vecGamblingInfos_len);
				for(int get = 0; get < vecGamblingInfos_len; get++)
				{
					GamblingItem tmp_vecGamblingInfos = new GamblingItem();
					msg.Read(ref tmp_vecGamblingInfos);
					vecGamblingInfos.Add(tmp_vecGamblingInfos);
				}
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
	
		public P_ZC_QueryOpponentGamblingItems_Ack DeepClone()
		{
			P_ZC_QueryOpponentGamblingItems_Ack ret = new P_ZC_QueryOpponentGamblingItems_Ack();
			ret.code = this.code.DeepClone();
			int vecGamblingInfos_len = vecGamblingInfos.Count;
			ret.vecGamblingInfos.Clear();
			for(int i = 0; i < vecGamblingInfos_len; i++)
			{
				ret.vecGamblingInfos.Add(vecGamblingInfos[i].DeepClone());
			}
			return ret;
		}
	}
}
