/*
 * Carries an ErrorType result code and, only when that code is zero, an AchievementID. WriteToMsg
 * and ReadFromMsg test the code the same way, so both ends agree on the layout. After reading, the
 * message goes to CommandFactory's UpdateProcessCmd.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_TakeAchievementReward_Ack : ProtocolBase
{
	public const ushort PROTO_ID = 526;
	public ErrorType code = new ErrorType();
	public AchievementID achievementID = new AchievementID();
	public P_ZC_TakeAchievementReward_Ack() : base( P_ZC_TakeAchievementReward_Ack.PROTO_ID, false)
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
		// On a nonzero code, achievementID is not read and keeps its earlier value.
		if(code.GetValue() == (ushort)0)
		{
		msg.Read(ref achievementID);
		}

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_TakeAchievementReward_Ack DeepClone()
    {
    	P_ZC_TakeAchievementReward_Ack temp = new P_ZC_TakeAchievementReward_Ack();
		temp.code = code.DeepClone();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
