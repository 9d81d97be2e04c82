/*
 * Encodes message 423 as an ErrorType code, followed by instID only when the code equals ERR_OK.
 * The writer and reader use the same test to stay aligned. A decoded object is passed to
 * CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_SpeedupProduceItem_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 423;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_SpeedupProduceItem_Ack() : base(423, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(code);
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Write(instID);

		}
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read(ref code);
		// Any error code means the stream ends after code, so instID stays at whatever value it
		// had before.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_SpeedupProduceItem_Ack DeepClone()
	{
		var newObj = new P_ZC_SpeedupProduceItem_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
