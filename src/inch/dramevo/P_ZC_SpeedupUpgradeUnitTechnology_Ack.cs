/*
 * Encodes message 407, a reply made of an ErrorType code and, only when that code equals ERR_OK,
 * an instID. WriteToMsg and ReadFromMsg test the same condition so the layouts match. A decoded
 * object is handed to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_SpeedupUpgradeUnitTechnology_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 407;

	public ErrorType code = new ErrorType();
	public DWORD instID = new DWORD();
	public P_ZC_SpeedupUpgradeUnitTechnology_Ack() : base(407, false)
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
		// This mirrors the check in WriteToMsg. On an error code, instID is not on the wire and
		// stays at its prior value.
		if (code.GetValue() == (int)ERROR_FLAG.ERR_OK)
		{
			msg.Read(ref instID);

		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_SpeedupUpgradeUnitTechnology_Ack DeepClone()
	{
		var newObj = new P_ZC_SpeedupUpgradeUnitTechnology_Ack();
		newObj.code = this.code.DeepClone();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
