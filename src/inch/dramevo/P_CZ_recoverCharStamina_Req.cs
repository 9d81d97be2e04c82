/*
 * Packet with PROTO_ID 499 carrying a single BYTE, CharStamina, as its only payload field. The
 * field is written and read before the decoded packet is handed to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_recoverCharStamina_Req,Zone,Q,499
	//BYTE,CharStamina,,,1
	///////////////////////////////////////////////////////
	public class P_CZ_recoverCharStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 499;
		public	BYTE		CharStamina = new BYTE();

		public P_CZ_recoverCharStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(CharStamina);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// Reached only after a successful base read. On failure, CharStamina keeps whatever
			// value it already had.
			msg.Read(ref CharStamina);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_recoverCharStamina_Req DeepClone()
		{
			P_CZ_recoverCharStamina_Req ret_value = new P_CZ_recoverCharStamina_Req();

			ret_value.CharStamina		= CharStamina.DeepClone();

			return ret_value;
		}
	}
}
