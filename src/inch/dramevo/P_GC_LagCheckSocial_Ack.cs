/*
 * Packet with PROTO_ID 976 made of an ErrorType code and a LagCheckStatus. The LagCheckStatus is
 * on the wire only for code value 0, and WriteToMsg and ReadFromMsg apply the same rule.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,9,P_GC_LagCheckSocial_Ack,Gate,A,976
	//WORD,code,,,1
	//LagCheckStatus,checkResult,,,2
	///////////////////////////////////////////////////////
	public class P_GC_LagCheckSocial_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 976;
		public	ErrorType		code = new ErrorType();
		public	LagCheckStatus		checkResult = new LagCheckStatus();

		public P_GC_LagCheckSocial_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		// The writer and the reader must test the same condition. If only one side did, the bytes
		// after a zero code would be misparsed.
		if( code.GetValue() == 0)
		{
			msg.Write(checkResult);
		}
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref code);
		if( code.GetValue() == 0)
		{
			msg.Read(ref checkResult);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_GC_LagCheckSocial_Ack DeepClone()
		{
			P_GC_LagCheckSocial_Ack ret_value = new P_GC_LagCheckSocial_Ack();

			ret_value.code		= code.DeepClone();
			ret_value.checkResult		= checkResult.DeepClone();

			return ret_value;
		}
	}
}
