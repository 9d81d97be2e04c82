/*
 * Packet with PROTO_ID 294 and no payload. WriteToMsg is empty, and ReadFromMsg only performs the
 * base read and the CommandFactory dispatch.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_buyStamina_Req,Zone,Q,294
	///////////////////////////////////////////////////////
	public class P_CZ_buyStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 294;

		public P_CZ_buyStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// Stops with false, and without dispatch, when the base read fails.
			if( !base.ReadFromMsg( msg ) ) return false;
			
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_buyStamina_Req DeepClone()
		{
			P_CZ_buyStamina_Req ret_value = new P_CZ_buyStamina_Req();


			return ret_value;
		}
	}
}
