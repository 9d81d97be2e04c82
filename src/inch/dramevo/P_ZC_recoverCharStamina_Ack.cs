/*
 * Packet with PROTO_ID 356 whose payload is one ErrorType code, serialized unconditionally in both
 * directions. A successful read forwards the packet to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,32,P_ZC_recoverCharStamina_Ack,Zone,A,356
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_recoverCharStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 356;
		public	ErrorType		code = new ErrorType();

		public P_ZC_recoverCharStamina_Ack():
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
			
			// Only reached after base.ReadFromMsg returns true, so code is left untouched on a
			// failed read.
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_recoverCharStamina_Ack DeepClone()
		{
			P_ZC_recoverCharStamina_Ack ret_value = new P_ZC_recoverCharStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
