/*
 * Carries one AchievementID. WriteToMsg writes it, and ReadFromMsg reads it once base.ReadFromMsg
 * succeeds, then passes the message to CommandFactory's UpdateProcessCmd before returning true.
 * DeepClone builds a new instance holding the ID's DeepClone.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_WaitingFinishAchievement_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 532;
	public AchievementID achievementID = new AchievementID();
	public P_ZC_WaitingFinishAchievement_Ntf() : base( P_ZC_WaitingFinishAchievement_Ntf.PROTO_ID, false)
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
    
    public P_ZC_WaitingFinishAchievement_Ntf DeepClone()
    {
    	P_ZC_WaitingFinishAchievement_Ntf temp = new P_ZC_WaitingFinishAchievement_Ntf();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
