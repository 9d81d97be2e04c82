/*
 * Packet with PROTO_ID 297 whose only field is the BYTE pvpStamina, handled the same way by
 * WriteToMsg and ReadFromMsg.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_CZ_recoverpvpStamina_Req,Zone,Q,297
	//BYTE,pvpStamina,,,1
	///////////////////////////////////////////////////////
	public class P_CZ_recoverpvpStamina_Req : ProtocolBase
	{
		public const	ushort	PROTO_ID = 297;
		public	BYTE		pvpStamina = new BYTE();

		public P_CZ_recoverpvpStamina_Req():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(pvpStamina);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			// Filled only once base.ReadFromMsg succeeds. CommandFactory is called afterwards, so
			// it sees the decoded value.
			msg.Read(ref pvpStamina);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_CZ_recoverpvpStamina_Req DeepClone()
		{
			P_CZ_recoverpvpStamina_Req ret_value = new P_CZ_recoverpvpStamina_Req();

			ret_value.pvpStamina		= pvpStamina.DeepClone();

			return ret_value;
		}
	}
}
