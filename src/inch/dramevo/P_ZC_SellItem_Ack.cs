/*
 * Packet with PROTO_ID 257 carrying just an ErrorType code. WriteToMsg writes it, and ReadFromMsg
 * reads it after a successful base read, then dispatches to CommandFactory.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,21,P_ZC_SellItem_Ack,Gate,A,257
	//WORD,code,,,1
	///////////////////////////////////////////////////////
	public class P_ZC_SellItem_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 257;
		public	ErrorType		code = new ErrorType();

		public P_ZC_SellItem_Ack():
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
			
			// This single field is the whole payload, so nothing is read conditionally.
			msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_ZC_SellItem_Ack DeepClone()
		{
			P_ZC_SellItem_Ack ret_value = new P_ZC_SellItem_Ack();

			ret_value.code		= code.DeepClone();

			return ret_value;
		}
	}
}
