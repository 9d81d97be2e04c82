/*
 * Packet with PROTO_ID 750 holding only an ErrorType code. Both directions move that one value,
 * and ReadFromMsg returns true whenever the base read succeeds.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,5,P_ZC_UpgradeExEquipPassiveSkill_Ack,Gate,A,750
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_UpgradeExEquipPassiveSkill_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 750;
		public	ErrorType		code = new ErrorType();

		public P_ZC_UpgradeExEquipPassiveSkill_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref code);
		// The packet is passed to CommandFactory only after both the base read and the code read
		// have run.
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_UpgradeExEquipPassiveSkill_Ack DeepClone()
		{
			P_ZC_UpgradeExEquipPassiveSkill_Ack ret_value = new P_ZC_UpgradeExEquipPassiveSkill_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
