/*
 * Encodes message 330, which has no payload. WriteToMsg writes nothing, and ReadFromMsg only
 * checks base.ReadFromMsg before passing the object to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_LoadBuildingMaxBuildInfo_Req : ProtocolBase
{
	public const ushort PROTO_ID = 330;

	public P_CZ_LoadBuildingMaxBuildInfo_Req() : base(330, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_LoadBuildingMaxBuildInfo_Req DeepClone()
	{
		// With no fields there is nothing to copy beyond the new instance.
		var newObj = new P_CZ_LoadBuildingMaxBuildInfo_Req();

		return newObj;
	}
}

}
