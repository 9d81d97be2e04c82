/*
 * Sends or receives achievement IDs as a one-byte count followed by each AchievementID in turn.
 * Reading happens only after base.ReadFromMsg succeeds and ends by passing the message to
 * CommandFactory's UpdateProcessCmd. DeepClone copies every entry into a new instance.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_LoadAchievementWaittingLogBody_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 534;
	public List<AchievementID> infos = new List<AchievementID>();
	public P_ZC_LoadAchievementWaittingLogBody_Ntf() : base( P_ZC_LoadAchievementWaittingLogBody_Ntf.PROTO_ID, false)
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
        // Cleared first so entries from an earlier read on the same instance do not remain. With a
        // byte count, a message holds between 0 and 255 IDs, and 0 yields an empty list.
        infos.Clear();
        byte count = 0;
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            AchievementID temp = new global::inch.dramevo.AchievementID();
            msg.Read(ref temp);
            infos.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_LoadAchievementWaittingLogBody_Ntf DeepClone()
    {
    	P_ZC_LoadAchievementWaittingLogBody_Ntf temp = new P_ZC_LoadAchievementWaittingLogBody_Ntf();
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
