/*
 * Serializes message 495 carrying instID, unitIndex and addNum. WriteToMsg writes them in
 * declaration order. ReadFromMsg first requires base.ReadFromMsg to succeed, then reads the fields
 * back in that same order and hands the object to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_AddUnitStock_Req : ProtocolBase
{
	public const ushort PROTO_ID = 495;

	public DWORD instID = new DWORD();
	public WORD unitIndex = new WORD();
	public WORD addNum = new WORD();
	public P_CZ_AddUnitStock_Req() : base(495, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(instID);
		msg.Write(unitIndex);
		msg.Write(addNum);
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// The order here must match WriteToMsg exactly, because swapping two Read calls would
		// shift every later value.
		msg.Read(ref instID);
		msg.Read(ref unitIndex);
		msg.Read(ref addNum);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_AddUnitStock_Req DeepClone()
	{
		var newObj = new P_CZ_AddUnitStock_Req();
		newObj.instID = this.instID.DeepClone();
		newObj.unitIndex = this.unitIndex.DeepClone();
		newObj.addNum = this.addNum.DeepClone();
		return newObj;
	}
}

}
