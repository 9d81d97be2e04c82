/*
 * Encodes message 200 as an ErrorType code, followed by instID only when the code equals ERR_OK.
 * Writer and reader apply the same test. After base.ReadFromMsg succeeds and the fields are
 * decoded, the object goes to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_PopItemFromQueue_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 200;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_PopItemFromQueue_Ack() : base(200, false)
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
		// A non-OK code ends the payload, so instID is skipped and keeps its earlier value, such
		// as the default on a new object.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_PopItemFromQueue_Ack DeepClone()
	{
		var newObj = new P_ZC_PopItemFromQueue_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
