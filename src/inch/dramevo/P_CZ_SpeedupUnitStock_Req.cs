/*
 * Encodes message 491 as instID, unitIndex and costDiamond in that order. ReadFromMsg reads them
 * in the same sequence after base.ReadFromMsg succeeds, then passes the object to CommandFactory's
 * UpdateProcessCmd. DeepClone copies all three fields.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_SpeedupUnitStock_Req : ProtocolBase
{
	public const ushort PROTO_ID = 491;

	public DWORD instID = new DWORD();
	public WORD unitIndex = new WORD();
	public WORD costDiamond = new WORD();
	public P_CZ_SpeedupUnitStock_Req() : base(491, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(instID);
		msg.Write(unitIndex);
		msg.Write(costDiamond);
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// Reads must follow the write order (DWORD, WORD, WORD); a mismatch would misplace every
		// later value.
		msg.Read(ref instID);
		msg.Read(ref unitIndex);
		msg.Read(ref costDiamond);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_SpeedupUnitStock_Req DeepClone()
	{
		var newObj = new P_CZ_SpeedupUnitStock_Req();
		// Each field is cloned through its own DeepClone rather than by reassigning the reference.
		newObj.instID = this.instID.DeepClone();
		newObj.unitIndex = this.unitIndex.DeepClone();
		newObj.costDiamond = this.costDiamond.DeepClone();
		return newObj;
	}
}

}
