/*
 * Carries a WORD aitivityID followed by a WORD result code, written and read in that order. The
 * code does not change what is read. After reading, the message goes to CommandFactory's
 * UpdateProcessCmd, while DeepClone copies both fields.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_JoinActivity_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 572;
	public WORD aitivityID = new WORD();
	public WORD code = new WORD();
	public P_ZC_JoinActivity_Ack() : base( P_ZC_JoinActivity_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(aitivityID);
		msg.Write(code);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref aitivityID);
		msg.Read(ref code);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_JoinActivity_Ack DeepClone()
    {
    	P_ZC_JoinActivity_Ack temp = new P_ZC_JoinActivity_Ack();
		temp.aitivityID = aitivityID.DeepClone();
		temp.code = code.DeepClone();
        return temp;
    }
}
}
