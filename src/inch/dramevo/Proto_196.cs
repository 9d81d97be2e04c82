/*
 * Defines a request holding one BYTE templateID and a reply holding one ErrorType code. Each class
 * writes its single field, reads it back only after a successful base read, and then hands itself
 * to CommandFactory's UpdateProcessCmd. DeepClone clones the field.
 */
namespace inch.dramevo
{
	public class P_CZ_UseCombatArmyTemplate_Req : ProtocolBase
	{
		/// <summary>
		/// Equals the 196 passed to the base constructor; the reply below uses 197.
		/// </summary>
		public const ushort PROTO_ID = 196;
		public BYTE templateID = new BYTE (); 
		
		public P_CZ_UseCombatArmyTemplate_Req()
			:base (196, false)
		{
		}
		
		public override void WriteToMsg (NetMsg msg)
		{
			msg.Write (templateID);
		}
		
		public override bool ReadFromMsg (NetMsg msg)
		{
			if (!(base.ReadFromMsg (msg))) {
				return false;
			}
			
			// A false base read returns before templateID is touched, so templateID keeps its
			// prior value.
			msg.Read (ref templateID);
			
			CommandFactory.getInstance().UpdateProcessCmd(this);
			return true;
		}
		
		public P_CZ_UseCombatArmyTemplate_Req DeepClone()
		{
			P_CZ_UseCombatArmyTemplate_Req newObj = new P_CZ_UseCombatArmyTemplate_Req ();
			newObj.templateID = this.templateID.DeepClone();
			return newObj;
		}
	}

	public class P_ZC_UseCombatArmyTemplate_Ack : ProtocolBase
	{
		public const ushort PROTO_ID = 197;
		public ErrorType code = new ErrorType (); 
		
		public P_ZC_UseCombatArmyTemplate_Ack()
			:base (197, false)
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
		
		public P_ZC_UseCombatArmyTemplate_Ack DeepClone()
		{
			P_ZC_UseCombatArmyTemplate_Ack newObj = new P_ZC_UseCombatArmyTemplate_Ack ();
			newObj.code = this.code.DeepClone();
			return newObj;
		}
	}

}
