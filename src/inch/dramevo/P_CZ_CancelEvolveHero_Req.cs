/*
 * Encodes message 414, which carries just instID. ReadFromMsg reads instID after base.ReadFromMsg
 * succeeds and hands the object to CommandFactory's UpdateProcessCmd. DeepClone builds a fresh
 * instance.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_CZ_CancelEvolveHero_Req : ProtocolBase
{
	public const ushort PROTO_ID = 414;

	public DWORD instID = new DWORD();
	public P_CZ_CancelEvolveHero_Req() : base(414, false)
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
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_CZ_CancelEvolveHero_Req DeepClone()
	{
		var newObj = new P_CZ_CancelEvolveHero_Req();
		// The DWORD is cloned through its own DeepClone rather than by sharing this reference.
		newObj.instID = this.instID.DeepClone();
		return newObj;
	}
}

}
