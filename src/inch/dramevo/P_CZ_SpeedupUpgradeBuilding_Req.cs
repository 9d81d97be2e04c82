/*
 * Encodes message 409 whose only payload is instID. ReadFromMsg reads it after base.ReadFromMsg
 * succeeds and then forwards the object to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_SpeedupUpgradeBuilding_Req : ProtocolBase
{
	public const ushort PROTO_ID = 409;

	public DWORD instID = new DWORD();
	public P_CZ_SpeedupUpgradeBuilding_Req() : base(409, false)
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
			// If the base read fails, instID is left untouched and the factory is not called.
			return false;
		}
		msg.Read(ref instID);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_SpeedupUpgradeBuilding_Req DeepClone()
	{
		var newObj = new P_CZ_SpeedupUpgradeBuilding_Req();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
