/*
 * Encodes message 416, a reply made of an ErrorType code followed by instID. instID is present
 * only when the code equals ERR_OK. WriteToMsg and ReadFromMsg apply the same test, so both sides
 * agree on the layout. A decoded object goes to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
//cancel construct
public class P_ZC_CancelConstructBuilding_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 416;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_CancelConstructBuilding_Ack() : base(416, false)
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
		// When the code is not ERR_OK, the stream holds no instID, so it is skipped and keeps its
		// prior value, such as the default on a new object.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_CancelConstructBuilding_Ack DeepClone()
	{
		var newObj = new P_ZC_CancelConstructBuilding_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
