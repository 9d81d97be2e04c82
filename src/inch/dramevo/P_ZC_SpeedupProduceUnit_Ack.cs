/*
 * Encodes message 238, a reply of an ErrorType code and, only when that code is ERR_OK, an instID.
 * Both directions test the same condition. After base.ReadFromMsg succeeds and the fields are
 * read, the object goes to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_SpeedupProduceUnit_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 238;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_SpeedupProduceUnit_Ack() : base(238, false)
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
		// With a non-OK code, instID is absent from the stream and is left unchanged, such as the
		// default on a new object.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_SpeedupProduceUnit_Ack DeepClone()
	{
		var newObj = new P_ZC_SpeedupProduceUnit_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
