/*
 * Defines a request holding a BYTE templateID and an ArmyInfo list, and a reply holding one
 * ErrorType code. The request writes templateID, then a one-byte count and the entries.
 * ReadFromMsg reads them back in that order, replacing the list's contents, before dispatching
 * this to CommandFactory.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_CZ_SaveCombatArmyTemplate_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 91;
		public BYTE templateID = new BYTE (); 
		public List<ArmyInfo> vecArmyInfo = new List<ArmyInfo> (); 
		
		public P_CZ_SaveCombatArmyTemplate_Req()
			:base (91, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (templateID);
			
			// One-byte count: keep vecArmyInfo at 255 entries or fewer; five entries send 5
			// followed by five ArmyInfo values.
			msg.Write ((byte)vecArmyInfo.Count);
			for (int i=0;i<vecArmyInfo.Count;i++) {
				msg.Write (vecArmyInfo [i]);
			}
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref templateID);
			
			// Cleared before reading so that a reused object ends up with exactly the entries just
			// read.
			vecArmyInfo.Clear ();
			byte vecArmyInfoSize = 0;
			msg.Read (ref vecArmyInfoSize);
			for (int i=0;i<vecArmyInfoSize;i++) {
				ArmyInfo armyInfo = new ArmyInfo ();
				msg.Read (ref armyInfo);
				this.vecArmyInfo.Add (armyInfo);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_SaveCombatArmyTemplate_Req DeepClone()
		{
			P_CZ_SaveCombatArmyTemplate_Req newObj = new P_CZ_SaveCombatArmyTemplate_Req ();
			newObj.templateID = this.templateID.DeepClone();
			// Each ArmyInfo is cloned into the new list one by one.
			int vecArmyInfoCount = this.vecArmyInfo.Count;
			newObj.vecArmyInfo.Clear ();
			for (int i=0; i<vecArmyInfoCount; i++) {
				newObj.vecArmyInfo.Add (this.vecArmyInfo [i].DeepClone());
			}
			return newObj;
		}
	}

	public class P_ZC_SaveCombatArmyTemplate_Ack : ProtocolBase
	{
		/// <summary>
		/// Matches the 93 passed to the base constructor.
		/// </summary>
		public const ushort PROTO_ID = 93;
		public ErrorType code = new ErrorType (); 
		
		public P_ZC_SaveCombatArmyTemplate_Ack()
			:base (93, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (code);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			msg.Read (ref code);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_SaveCombatArmyTemplate_Ack DeepClone()
		{
			P_ZC_SaveCombatArmyTemplate_Ack newObj = new P_ZC_SaveCombatArmyTemplate_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
