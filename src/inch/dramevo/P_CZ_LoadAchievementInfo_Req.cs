/*
 * Request with an empty body. WriteToMsg adds nothing, and ReadFromMsg fails only if
 * base.ReadFromMsg fails; otherwise it hands the message to CommandFactory's UpdateProcessCmd.
 * DeepClone returns a new, equally empty instance.
 */
using inch.dramevo;
namespace inch.dramevo
{
public class P_CZ_LoadAchievementInfo_Req : ProtocolBase
{
	public const ushort PROTO_ID = 379;
	public P_CZ_LoadAchievementInfo_Req() : base( P_CZ_LoadAchievementInfo_Req.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {

	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_CZ_LoadAchievementInfo_Req DeepClone()
    {
    	P_CZ_LoadAchievementInfo_Req temp = new P_CZ_LoadAchievementInfo_Req();
        return temp;
    }
}
}
