/*
 * Carries an ErrorType result code and an AchievementID that is present on the wire only when the
 * code is zero. Both serialization methods apply that test, and ReadFromMsg ends by passing the
 * message to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_UpdateAchievement_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 703;
	public ErrorType code = new ErrorType();
	public AchievementID achievementID = new AchievementID();
	public P_ZC_UpdateAchievement_Ack() : base( P_ZC_UpdateAchievement_Ack.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(code);
		if(code.GetValue() == (ushort)0)
		{
		msg.Write(achievementID);
		}

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref code);
		// With a nonzero code, only the code is read, so achievementID retains its prior value.
		if(code.GetValue() == (ushort)0)
		{
		msg.Read(ref achievementID);
		}

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_UpdateAchievement_Ack DeepClone()
    {
    	P_ZC_UpdateAchievement_Ack temp = new P_ZC_UpdateAchievement_Ack();
		temp.code = code.DeepClone();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
