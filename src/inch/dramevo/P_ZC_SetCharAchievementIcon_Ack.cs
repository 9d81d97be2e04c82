/*
 * Carries only an ErrorType result code. WriteToMsg writes it, and ReadFromMsg reads it after
 * base.ReadFromMsg succeeds and passes the message to CommandFactory's UpdateProcessCmd. DeepClone
 * returns a new instance with the code's DeepClone.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_SetCharAchievementIcon_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 45;
	public ErrorType code = new ErrorType();
	public P_ZC_SetCharAchievementIcon_Ack() : base( P_ZC_SetCharAchievementIcon_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(code);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref code);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_SetCharAchievementIcon_Ack DeepClone()
    {
    	P_ZC_SetCharAchievementIcon_Ack temp = new P_ZC_SetCharAchievementIcon_Ack();
		temp.code = code.DeepClone();
        return temp;
    }
}
}
