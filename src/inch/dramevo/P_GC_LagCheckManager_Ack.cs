/*
 * Packet with PROTO_ID 1000 holding an ErrorType code and a LagCheckStatus. checkResult is written
 * and read only when the code's value is 0, so a nonzero code makes the packet carry the code
 * alone.
 */
namespace inch.dramevo
{
	///////////////////////////////////////////////////////
	///可视化
	//Visible,9,P_GC_LagCheckManager_Ack,Gate,A,1000
	//WORD,code,,,1
	//LagCheckStatus,checkResult,,,2
	///////////////////////////////////////////////////////
	public class P_GC_LagCheckManager_Ack : ProtocolBase
	{
		public const	ushort	PROTO_ID = 1000;
		public	ErrorType		code = new ErrorType();
		public	LagCheckStatus		checkResult = new LagCheckStatus();

		public P_GC_LagCheckManager_Ack():
		base( PROTO_ID , false)
		{
		}

		public override void WriteToMsg( NetMsg msg )
		{
			msg.Write(code);
		if( code.GetValue() == 0)
		{
			msg.Write(checkResult);
		}
		}

		public override bool ReadFromMsg( NetMsg msg )
		{
			if( !base.ReadFromMsg( msg ) ) return false;
			
			msg.Read(ref code);
		// When the code is nonzero, checkResult is not read and keeps its earlier value, which for
		// a fresh instance is a new LagCheckStatus. DeepClone still copies it.
		if( code.GetValue() == 0)
		{
			msg.Read(ref checkResult);
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

			return true;
		}

		public P_GC_LagCheckManager_Ack DeepClone()
		{
			P_GC_LagCheckManager_Ack ret_value = new P_GC_LagCheckManager_Ack();

			ret_value.code		= code.DeepClone();
			ret_value.checkResult		= checkResult.DeepClone();

			return ret_value;
		}
	}
}
