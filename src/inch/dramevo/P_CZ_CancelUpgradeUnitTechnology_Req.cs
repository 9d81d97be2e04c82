/*
 * Encodes message 410, carrying only instID. ReadFromMsg reads instID once base.ReadFromMsg
 * succeeds, then forwards the object to CommandFactory.getInstance().UpdateProcessCmd. DeepClone
 * copies the single field.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_CancelUpgradeUnitTechnology_Req : ProtocolBase
{
	public const ushort PROTO_ID = 410;

	public DWORD instID = new DWORD();
	public P_CZ_CancelUpgradeUnitTechnology_Req() : base(410, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(instID);
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		msg.Read(ref instID);
		// This runs after instID has been filled in, so whatever the factory receives already
		// holds the decoded value.
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_CancelUpgradeUnitTechnology_Req DeepClone()
	{
		var newObj = new P_CZ_CancelUpgradeUnitTechnology_Req();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
