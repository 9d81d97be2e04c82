/*
 * Packet with PROTO_ID 1008 carrying an ErrorType code and, only when that code is 0, a
 * LagCheckStatus result.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,9,P_GC_LagCheckZone_Ack,Zone,A,1008
	//WORD,code,,,1
	//LagCheckStatus,checkResult,,,2
	///////////////////////////////////////////////////////
	public class P_GC_LagCheckZone_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 1008;
		public	ErrorType		code = new ErrorType();
		public	LagCheckStatus		checkResult = new LagCheckStatus();

		public P_GC_LagCheckZone_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		// For example, code 0 sends the code plus checkResult, while code 5 sends only the code.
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
			// For a nonzero code nothing follows the code, so checkResult is left unchanged.
			// DeepClone still copies it whatever the code is.
			msg.Read(ref checkResult);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_GC_LagCheckZone_Ack DeepClone()
		{
			P_GC_LagCheckZone_Ack ret_value = new P_GC_LagCheckZone_Ack();

			ret_value.code		= code.DeepClone();
			ret_value.checkResult		= checkResult.DeepClone();

			return ret_value;
		}
	}
}
