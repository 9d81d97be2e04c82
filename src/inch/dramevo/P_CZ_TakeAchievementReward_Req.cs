/*
 * Carries one AchievementID structure. WriteToMsg writes it, and ReadFromMsg reads it into the
 * field once base.ReadFromMsg succeeds, then passes the message to CommandFactory's
 * UpdateProcessCmd and returns true. DeepClone returns a new instance holding the ID's DeepClone.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CZ_TakeAchievementReward_Req : ProtocolBase
{
	public const ushort PROTO_ID = 523;
	public AchievementID achievementID = new AchievementID();
	public P_CZ_TakeAchievementReward_Req() : base( P_CZ_TakeAchievementReward_Req.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
		msg.Write(achievementID);

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
		msg.Read(ref achievementID);

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CZ_TakeAchievementReward_Req DeepClone()
    {
    	P_CZ_TakeAchievementReward_Req temp = new P_CZ_TakeAchievementReward_Req();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
