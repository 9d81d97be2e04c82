/*
 * Packet with PROTO_ID 498 consisting solely of an ErrorType code. Both serialization methods move
 * it unconditionally, and the decoded packet is handed to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_reducepvpStamina_Ack,Zone,A,498
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_reducepvpStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 498;
		public	ErrorType		code = new ErrorType();

		public P_ZC_reducepvpStamina_Ack():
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
			
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_reducepvpStamina_Ack DeepClone()
		{
			// The clone is built with the parameterless constructor and then takes its code from
			// code.DeepClone.
			P_ZC_reducepvpStamina_Ack ret_value = new P_ZC_reducepvpStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
