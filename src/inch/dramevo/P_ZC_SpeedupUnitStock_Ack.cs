/*
 * Encodes message 492, a reply containing only an ErrorType code. The code is written without
 * condition and read back after base.ReadFromMsg succeeds, then the object is passed to
 * CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;


namespace inch.dramevo
{
public class P_ZC_SpeedupUnitStock_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 492;

	public ErrorType code = new ErrorType();
	public P_ZC_SpeedupUnitStock_Ack() : base(492, false)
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
		// The code is read regardless of its value, since no field follows it in this message.
		msg.Read(ref code);
		CommandFactory.getInstance().UpdateProcessCmd(this);

		return true;
	}

	public P_ZC_SpeedupUnitStock_Ack DeepClone()
	{
		var newObj = new P_ZC_SpeedupUnitStock_Ack();
		newObj.code = this.code.DeepClone();
		return newObj;
	}
}

}
