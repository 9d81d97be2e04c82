/*
 * Carries one AchievementID. WriteToMsg writes it, and ReadFromMsg reads it after a successful
 * base.ReadFromMsg, then hands the message to CommandFactory's UpdateProcessCmd. DeepClone returns
 * a new instance with the ID's DeepClone.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_AcceptAchievement_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 525;
	public AchievementID achievementID = new AchievementID();
	public P_ZC_AcceptAchievement_Ntf() : base( P_ZC_AcceptAchievement_Ntf.PROTO_ID, false)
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
    
    public P_ZC_AcceptAchievement_Ntf DeepClone()
    {
    	P_ZC_AcceptAchievement_Ntf temp = new P_ZC_AcceptAchievement_Ntf();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
