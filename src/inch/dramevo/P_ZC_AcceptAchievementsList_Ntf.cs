/*
 * Carries a list of achievement IDs, sent as a one-byte count followed by that many AchievementID
 * entries. ReadFromMsg rebuilds the list after base.ReadFromMsg succeeds and passes the message to
 * CommandFactory's UpdateProcessCmd. DeepClone copies each entry.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_AcceptAchievementsList_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 123;
	public List<inch.dramevo.AchievementID> achievementIDList = new List<AchievementID>();
	public P_ZC_AcceptAchievementsList_Ntf() : base( P_ZC_AcceptAchievementsList_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write((byte)achievementIDList.Count);
        for (int i = 0; i < achievementIDList.Count; i++)
        {
            msg.Write(achievementIDList[i]);
        }


	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
        // Cleared first so a reused instance holds only the entries of this message; a count of 0
        // leaves the list empty.
        achievementIDList.Clear();
        byte count = 0;
        // The count is a single byte, so at most 255 entries are read.
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            inch.dramevo.AchievementID temp = new inch.dramevo.AchievementID();
            msg.Read(ref temp);
            achievementIDList.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_AcceptAchievementsList_Ntf DeepClone()
    {
    	P_ZC_AcceptAchievementsList_Ntf temp = new P_ZC_AcceptAchievementsList_Ntf();
        int len = achievementIDList.Count;
        temp.achievementIDList.Clear();
        for (int i = 0; i < len; i++)
        {
            temp.achievementIDList.Add(achievementIDList[i].DeepClone());
        }
        return temp;
    }
}
}
