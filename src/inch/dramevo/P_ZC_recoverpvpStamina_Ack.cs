/*
 * Packet with PROTO_ID 270 that carries only an ErrorType code. WriteToMsg writes it and
 * ReadFromMsg reads it back before the CommandFactory dispatch.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_recoverpvpStamina_Ack,Zone,A,270
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_recoverpvpStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 270;
		public	ErrorType		code = new ErrorType();

		public P_ZC_recoverpvpStamina_Ack():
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
			
			// No success check follows: whatever the code's value, the method returns true once
			// the code has been read.
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_recoverpvpStamina_Ack DeepClone()
		{
			P_ZC_recoverpvpStamina_Ack ret_value = new P_ZC_recoverpvpStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
