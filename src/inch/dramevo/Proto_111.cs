/*
 * Defines a request with no fields and a reply whose body follows a fixed layout. The request's
 * ReadFromMsg only runs the base read before dispatching to CommandFactory. The reply carries an
 * ErrorType code, a BYTE lastCombatTemplateID and an ArmyTemplateInfo list sent as a one-byte
 * count plus entries, and it reads them back in that order before dispatching.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
	public class P_CZ_LoadCombatArmyTemplate_Req : ProtocolBase
	{
		public const ushort PROTO_ID = 111;
		
		public P_CZ_LoadCombatArmyTemplate_Req()
			:base (111, false)
		{
		}
		
		/// <summary>
		/// Writes nothing, because the class has no fields.
		/// </summary>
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
		
		public P_CZ_LoadCombatArmyTemplate_Req DeepClone()
		{
			P_CZ_LoadCombatArmyTemplate_Req newObj = new P_CZ_LoadCombatArmyTemplate_Req ();
			return newObj;
		}
	}

	public class P_ZC_LoadCombatArmyTemplate_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 92;
		public ErrorType code = new ErrorType (); 
		public BYTE lastCombatTemplateID = new BYTE (); 
		public List<ArmyTemplateInfo> vecArmyTemplateInfo = new List<ArmyTemplateInfo> (); 
		
		public P_ZC_LoadCombatArmyTemplate_Ack()
			:base (92, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (code);
			msg.Write (lastCombatTemplateID);
			
			// The count is cast to one byte, so keep the list at 255 entries or fewer; two entries
			// send 2 and then two ArmyTemplateInfo values.
			msg.Write ((byte)vecArmyTemplateInfo.Count);
			for (int i=0;i<vecArmyTemplateInfo.Count;i++) {
				msg.Write (vecArmyTemplateInfo [i]);
			}
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// Neither field depends on code here; both are read before the list, matching
			// WriteToMsg.
			msg.Read (ref code);
			msg.Read (ref lastCombatTemplateID);
			
			// Cleared first so that entries on a reused object do not pile up with the new ones.
			vecArmyTemplateInfo.Clear ();
			byte vecArmyTemplateInfoSize = 0;
			msg.Read (ref vecArmyTemplateInfoSize);
			for (int i=0;i<vecArmyTemplateInfoSize;i++) {
				ArmyTemplateInfo templateInfo = new ArmyTemplateInfo ();
				msg.Read (ref templateInfo);
				this.vecArmyTemplateInfo.Add (templateInfo);
			}
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_ZC_LoadCombatArmyTemplate_Ack DeepClone()
		{
			P_ZC_LoadCombatArmyTemplate_Ack newObj = new P_ZC_LoadCombatArmyTemplate_Ack ();
			newObj.code = this.code.DeepClone();
			newObj.lastCombatTemplateID = this.lastCombatTemplateID.DeepClone();
			// Each entry is cloned one by one into the new object's list, which is emptied first.
			int vecArmyTemplateInfoCount = this.vecArmyTemplateInfo.Count;
			newObj.vecArmyTemplateInfo.Clear ();
			for (int i=0; i<vecArmyTemplateInfoCount; i++) {
				newObj.vecArmyTemplateInfo.Add (this.vecArmyTemplateInfo [i].DeepClone());
			}
			return newObj;
		}
	}

}
