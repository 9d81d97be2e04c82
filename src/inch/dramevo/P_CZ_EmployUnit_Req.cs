/*
 * Encodes message 493 as instID, unitIndex and costResouce in that order. ReadFromMsg reads them
 * in the same order once base.ReadFromMsg succeeds, then passes the object to CommandFactory's
 * UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_EmployUnit_Req : ProtocolBase
{
	public const ushort PROTO_ID = 493;

	public DWORD instID = new DWORD();
	public WORD unitIndex = new WORD();
	public DWORD costResouce = new DWORD();
	public P_CZ_EmployUnit_Req() : base(493, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(instID);
		msg.Write(unitIndex);
		msg.Write(costResouce);
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// Field order is the wire layout, so any field added to WriteToMsg needs a matching Read
		// at the same position.
		msg.Read(ref instID);
		msg.Read(ref unitIndex);
		msg.Read(ref costResouce);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_EmployUnit_Req DeepClone()
	{
		var newObj = new P_CZ_EmployUnit_Req();
		newObj.instID = this.instID.DeepClone();
		newObj.unitIndex = this.unitIndex.DeepClone();
		newObj.costResouce = this.costResouce.DeepClone();
		return newObj;
	}
}

}
