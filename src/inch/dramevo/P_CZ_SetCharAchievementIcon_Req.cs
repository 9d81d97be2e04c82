/*
 * Carries a single DWORD achievementID. WriteToMsg writes it, and ReadFromMsg reads it after
 * base.ReadFromMsg succeeds, then hands the message to CommandFactory's UpdateProcessCmd.
 * DeepClone builds a new instance with a DeepClone of the ID.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CZ_SetCharAchievementIcon_Req : ProtocolBase
{
	public const ushort PROTO_ID = 44;
	public DWORD achievementID = new DWORD();
	public P_CZ_SetCharAchievementIcon_Req() : base( P_CZ_SetCharAchievementIcon_Req.PROTO_ID, false)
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
    
    public P_CZ_SetCharAchievementIcon_Req DeepClone()
    {
    	P_CZ_SetCharAchievementIcon_Req temp = new P_CZ_SetCharAchievementIcon_Req();
		temp.achievementID = achievementID.DeepClone();
        return temp;
    }
}
}
