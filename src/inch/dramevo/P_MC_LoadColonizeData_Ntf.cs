/*
 * Carries a colonized flag, a ColonizedInfo that is on the wire only when that flag is nonzero,
 * and a ColonizeInfo list sent as a one-byte count plus its entries. ReadFromMsg mirrors both
 * rules before dispatching this.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_MC_LoadColonizeData_Ntf : ProtocolBase
	{
		public const ushort PROTO_ID = 187;
		public BYTE colonized = new BYTE (); 
		public ColonizedInfo colonizedInfo = new ColonizedInfo (); 
		public List<ColonizeInfo> infos = new List<ColonizeInfo> (); 
		
		public P_MC_LoadColonizeData_Ntf()
			:base (187, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (colonized);
			if (colonized.GetValue () != 0) {
				msg.Write (colonizedInfo);
			}
			
			// The count is one byte, so keep infos at 255 entries or fewer; three entries send 3
			// and then three items.
			msg.Write ((byte)infos.Count);
			for (int i=0;i<infos.Count;i++) {
				msg.Write (infos [i]);
			}
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref colonized);
			// A zero flag skips this read, leaving colonizedInfo as it was.
			if (colonized.GetValue () != 0) {
				msg.Read (ref colonizedInfo);
			}
			
			// Cleared so that a reused object does not keep earlier entries.
			infos.Clear ();
			byte infoSize = 0;
			msg.Read (ref infoSize);
			for (int i=0;i<infoSize;i++) {
				ColonizeInfo info = new ColonizeInfo ();
				msg.Read (ref info);
				infos.Add (info);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_MC_LoadColonizeData_Ntf DeepClone()
		{
			P_MC_LoadColonizeData_Ntf newObj = new P_MC_LoadColonizeData_Ntf ();
			newObj.colonized = this.colonized.DeepClone();
			newObj.colonizedInfo = this.colonizedInfo.DeepClone();
			int infosCount = this.infos.Count;
			newObj.infos.Clear ();
			for (int i=0; i<infosCount; i++) {
				newObj.infos.Add (this.infos [i].DeepClone());
			}
			return newObj;
		}
	}

}
