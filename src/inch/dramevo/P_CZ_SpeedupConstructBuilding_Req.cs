/*
 * Encodes message 421 whose single field is instID. ReadFromMsg reads it after base.ReadFromMsg
 * succeeds and then forwards this object to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_SpeedupConstructBuilding_Req : ProtocolBase
{
	public const ushort PROTO_ID = 421;

	public DWORD instID = new DWORD();
	public P_CZ_SpeedupConstructBuilding_Req() : base(421, false)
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
			// On a failed base read, instID keeps its previous value and the factory is not
			// notified.
			return false;
		}
		msg.Read(ref instID);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_SpeedupConstructBuilding_Req DeepClone()
	{
		var newObj = new P_CZ_SpeedupConstructBuilding_Req();
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
