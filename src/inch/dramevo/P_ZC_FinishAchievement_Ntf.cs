/*
 * Carries one AchievementID. WriteToMsg writes it, and ReadFromMsg reads it after base.ReadFromMsg
 * succeeds, then passes the message to CommandFactory's UpdateProcessCmd and returns true.
 * DeepClone builds a new instance with a DeepClone of the ID.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_FinishAchievement_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 375;
	public AchievementID achievementID = new AchievementID();
	public P_ZC_FinishAchievement_Ntf() : base( P_ZC_FinishAchievement_Ntf.PROTO_ID, false)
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
    
    public P_ZC_FinishAchievement_Ntf DeepClone()
    {
    	P_ZC_FinishAchievement_Ntf temp = new P_ZC_FinishAchievement_Ntf();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
