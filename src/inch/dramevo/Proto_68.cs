/*
 * Defines a request with no fields and a reply whose body depends on its ErrorType code. A zero
 * code is followed by a DWORD matchCost and a MatchDefendEnemy list sent as a one-byte count plus
 * entries. A nonzero code sends the code alone, and ReadFromMsg applies the same test before
 * dispatching.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_CZ_MatchDefendEnemy_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 68;
		
		public P_CZ_MatchDefendEnemy_Req()
			:base (68, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_MatchDefendEnemy_Req DeepClone()
		{
			P_CZ_MatchDefendEnemy_Req newObj = new P_CZ_MatchDefendEnemy_Req ();
			return newObj;
		}
	}

	public class P_ZC_MatchDefendEnemy_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 69;
		public ErrorType code = new ErrorType (); 
		public DWORD matchCost = new DWORD (); 
		public List<MatchDefendEnemy> defendEnemyList = new List<MatchDefendEnemy> (); 
		
		public P_ZC_MatchDefendEnemy_Ack()
			:base (69, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (code);
			if (code.GetValue () == 0) {
				msg.Write (matchCost);
			}
			
			// The count is cast to one byte, so keep the list at 255 entries or fewer; for
			// example, four enemies send 4 and then four entries.
			if (code.GetValue () == 0) {			
				msg.Write ((byte)defendEnemyList.Count);
				for (int i=0;i<defendEnemyList.Count;i++) {
					msg.Write (defendEnemyList [i]);
				}
			}
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref code);
			// A nonzero code skips matchCost and the list, so both keep their previous values; the
			// list is not cleared in that case.
			if (code.GetValue () == 0) {
				msg.Read (ref matchCost);
			}
			
			if (code.GetValue () == 0) {
				defendEnemyList.Clear ();
				byte defendEnemyListSize = 0;
				msg.Read (ref defendEnemyListSize);
				for (int i=0;i<defendEnemyListSize;i++) {
					MatchDefendEnemy defendEnemy = new MatchDefendEnemy ();
					msg.Read (ref defendEnemy);
					defendEnemyList.Add (defendEnemy);
				}
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_MatchDefendEnemy_Ack DeepClone()
		{
			P_ZC_MatchDefendEnemy_Ack newObj = new P_ZC_MatchDefendEnemy_Ack ();
			newObj.code = this.code.DeepClone();
			// Cloned whatever the code is, even though WriteToMsg omits it for a nonzero code.
			newObj.matchCost = this.matchCost.DeepClone();
			int defendEnemyListCount = this.defendEnemyList.Count;
			newObj.defendEnemyList.Clear ();
			for (int i=0; i<defendEnemyListCount; i++) {
				newObj.defendEnemyList.Add (this.defendEnemyList [i].DeepClone());
			}
			return newObj;
		}
	}

}
