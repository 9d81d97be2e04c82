/*
 * Packet with PROTO_ID 355 whose only field is an ErrorType code. Encoding writes it; decoding
 * reads it after a successful base read and then dispatches.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,32,P_ZC_reduceCharStamina_Ack,Zone,A,355
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_reduceCharStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 355;
		public	ErrorType		code = new ErrorType();

		public P_ZC_reduceCharStamina_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// A failed base read returns false with no dispatch, leaving code as it was.
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_reduceCharStamina_Ack DeepClone()
		{
			P_ZC_reduceCharStamina_Ack ret_value = new P_ZC_reduceCharStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
