/*
 * Packet with PROTO_ID 304 carrying only an ErrorType code. The code is written as is and read
 * after a successful base read, after which the packet goes to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_buyStamina_Ack,Zone,A,304
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_buyStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 304;
		public	ErrorType		code = new ErrorType();

		public P_ZC_buyStamina_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			// Returning false here skips both the code read and the dispatch.
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_buyStamina_Ack DeepClone()
		{
			P_ZC_buyStamina_Ack ret_value = new P_ZC_buyStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
