/*
 * Packet with PROTO_ID 256 consisting only of an ErrorType code, serialized by WriteToMsg and
 * restored by ReadFromMsg once the base read succeeds.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,23,P_ZC_SpeedRecoverPvpStamina_Ack,Zone,A,256
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_SpeedRecoverPvpStamina_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 256;
		public	ErrorType		code = new ErrorType();

		public P_ZC_SpeedRecoverPvpStamina_Ack():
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
		// Dispatch happens after code is read, so CommandFactory receives the packet with its code
		// filled in.
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_SpeedRecoverPvpStamina_Ack DeepClone()
		{
			P_ZC_SpeedRecoverPvpStamina_Ack ret_value = new P_ZC_SpeedRecoverPvpStamina_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
