/*
 * Encodes message 404 as an ErrorType code, followed by instID only when the code equals ERR_OK.
 * Writer and reader share this condition, so the layout matches on both sides. The decoded object
 * is passed to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_CancelConstructHero_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 404;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_CancelConstructHero_Ack() : base(404, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(code);
		// On any non-OK code the message ends after code, so writing instID anyway would leave
		// bytes the reader never consumes.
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
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_CancelConstructHero_Ack DeepClone()
	{
		var newObj = new P_ZC_CancelConstructHero_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
