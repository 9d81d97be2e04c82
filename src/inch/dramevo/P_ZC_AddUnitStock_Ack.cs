/*
 * Encodes message 490, a reply whose only field is an ErrorType code. The code is written
 * unconditionally and read back after base.ReadFromMsg succeeds, then the object goes to
 * CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_AddUnitStock_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 490;

	public ErrorType code = new ErrorType();
	public P_ZC_AddUnitStock_Ack() : base(490, false)
	{
	}

	//-------------------------------------------
	public override void WriteToMsg( NetMsg msg )
	{
		msg.Write(code);
	}


	//-------------------------------------------
	public override bool ReadFromMsg( NetMsg msg )
	{
		if(!base.ReadFromMsg(msg))
		{
			return false;
		}
		// The code is read whatever its value, since nothing follows it in this message.
		msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_AddUnitStock_Ack DeepClone()
	{
		var newObj = new P_ZC_AddUnitStock_Ack();
		newObj.code = this.code.DeepClone();
		return newObj;
	}
}

}
