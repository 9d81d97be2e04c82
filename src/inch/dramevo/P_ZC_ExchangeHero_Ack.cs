/*
 * Packet with PROTO_ID 487 whose only payload is an ErrorType code, written and read
 * unconditionally before the packet is passed to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,22,P_ZC_ExchangeHero_Ack,Zone,A,487
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_ExchangeHero_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 487;
		public	ErrorType		code = new ErrorType();

		public P_ZC_ExchangeHero_Ack():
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
			
			// Reached only after a successful base read. Otherwise the method returns false and
			// code keeps its old value.
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_ExchangeHero_Ack DeepClone()
		{
			P_ZC_ExchangeHero_Ack ret_value = new P_ZC_ExchangeHero_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
