/*
 * Packet with PROTO_ID 751 carrying a DWORD heroInstanceID followed by a BYTE slotID. Both
 * serialization methods use that order, and a successful read forwards the packet to
 * CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,5,P_CZ_UpgradeExEquipPassiveSkill_Req,Gate,Q,751
	//DWORD,heroInstanceID,,,1
	//BYTE,slotID,,,2
	///////////////////////////////////////////////////////
	public class P_CZ_UpgradeExEquipPassiveSkill_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 751;
		public	DWORD		heroInstanceID = new DWORD();
		public	BYTE		slotID = new BYTE();

		public P_CZ_UpgradeExEquipPassiveSkill_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(heroInstanceID);
			msg.Write(slotID);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// The DWORD is read before the BYTE to mirror WriteToMsg. Reading them the other way
			// round would misread both values.
			msg.Read(ref heroInstanceID);
			msg.Read(ref slotID);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_UpgradeExEquipPassiveSkill_Req DeepClone()
		{
			P_CZ_UpgradeExEquipPassiveSkill_Req ret_value = new P_CZ_UpgradeExEquipPassiveSkill_Req();

			ret_value.heroInstanceID		= heroInstanceID.DeepClone();
			ret_value.slotID		= slotID.DeepClone();

			return ret_value;
		}
	}
}
