/*
 * Packet with PROTO_ID 484 that declares no fields. Encoding writes nothing, and decoding only
 * runs the base read before passing the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_SpeedRecoverPvpStamina_Req,Zone,Q,484
	///////////////////////////////////////////////////////
	public class P_CZ_SpeedRecoverPvpStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 484;

		public P_CZ_SpeedRecoverPvpStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// On a failed base read the method returns false and the packet is not dispatched.
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_SpeedRecoverPvpStamina_Req DeepClone()
		{
			P_CZ_SpeedRecoverPvpStamina_Req ret_value = new P_CZ_SpeedRecoverPvpStamina_Req();


			return ret_value;
		}
	}
}
