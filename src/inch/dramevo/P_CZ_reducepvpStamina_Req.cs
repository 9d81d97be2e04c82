/*
 * Packet with PROTO_ID 306 that carries no data of its own. Decoding runs the base read and, on
 * success, passes the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_reducepvpStamina_Req,Zone,Q,306
	///////////////////////////////////////////////////////
	public class P_CZ_reducepvpStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 306;

		public P_CZ_reducepvpStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// A false result here means the packet is never dispatched.
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_reducepvpStamina_Req DeepClone()
		{
			P_CZ_reducepvpStamina_Req ret_value = new P_CZ_reducepvpStamina_Req();


			return ret_value;
		}
	}
}
