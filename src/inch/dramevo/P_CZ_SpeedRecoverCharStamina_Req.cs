/*
 * Packet with PROTO_ID 481 and no fields. WriteToMsg writes no bytes, and ReadFromMsg needs only a
 * successful base read before dispatching to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_SpeedRecoverCharStamina_Req,Zone,Q,481
	///////////////////////////////////////////////////////
	public class P_CZ_SpeedRecoverCharStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 481;

		public P_CZ_SpeedRecoverCharStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_SpeedRecoverCharStamina_Req DeepClone()
		{
			// The copy is just a fresh instance, since this class declares no fields to carry
			// over.
			P_CZ_SpeedRecoverCharStamina_Req ret_value = new P_CZ_SpeedRecoverCharStamina_Req();


			return ret_value;
		}
	}
}
