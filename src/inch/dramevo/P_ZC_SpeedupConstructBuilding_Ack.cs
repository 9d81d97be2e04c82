/*
 * Encodes message 283, a reply with an ErrorType code and, only when that code is ERR_OK, an
 * instID. Both WriteToMsg and ReadFromMsg apply that condition so the layouts match. A decoded
 * object is handed to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_SpeedupConstructBuilding_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 283;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_SpeedupConstructBuilding_Ack() : base(283, false)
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
		// With any code other than ERR_OK, instID is absent from the stream and remains whatever
		// it held before this read.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_SpeedupConstructBuilding_Ack DeepClone()
	{
		var newObj = new P_ZC_SpeedupConstructBuilding_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
