/*
 * Carries a list of achievement IDs as a one-byte count followed by that many AchievementID
 * entries. ReadFromMsg rebuilds infos after a successful base.ReadFromMsg, then passes the message
 * to CommandFactory's UpdateProcessCmd. DeepClone fills a new instance with a DeepClone of each
 * entry.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_LoadAchievementLogBody_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 527;
	public List<AchievementID> infos = new List<AchievementID>();
	public P_ZC_LoadAchievementLogBody_Ntf() : base( P_ZC_LoadAchievementLogBody_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write((byte)infos.Count);
        for (int i = 0; i < infos.Count; i++)
        {
            msg.Write(infos[i]);
        }


	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
        // Emptied before reading so only this message's entries remain; the byte count allows 0 to
        // 255 entries.
        infos.Clear();
        byte count = 0;
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            AchievementID temp = new AchievementID();
            msg.Read(ref temp);
            infos.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_LoadAchievementLogBody_Ntf DeepClone()
    {
    	P_ZC_LoadAchievementLogBody_Ntf temp = new P_ZC_LoadAchievementLogBody_Ntf();
        int len = infos.Count;
        temp.infos.Clear();
        for (int i = 0; i < len; i++)
        {
            temp.infos.Add(infos[i].DeepClone());
        }
        return temp;
    }
}
}
