/*
 * Carries lottery rewards as a one-byte count followed by that many RewardContentInfo entries.
 * ReadFromMsg rebuilds LotteryRewardVec after a successful base.ReadFromMsg, then passes the
 * message to CommandFactory's UpdateProcessCmd. DeepClone copies each reward into a new instance.
 */
using System.Collections.Generic;
using inch.dramevo;
namespace inch.dramevo
{
public class P_ZC_LotteryReward_Ntf : ProtocolBase
{
	public const ushort PROTO_ID = 580;
	public List<RewardContentInfo> LotteryRewardVec = new List<RewardContentInfo>();
	public P_ZC_LotteryReward_Ntf() : base( P_ZC_LotteryReward_Ntf.PROTO_ID, false)
	{
	}
    
	public override void WriteToMsg(NetMsg msg)
    {
        msg.Write((byte)LotteryRewardVec.Count);
        for (int i = 0; i < LotteryRewardVec.Count; i++)
        {
            msg.Write(LotteryRewardVec[i]);
        }


	}
    
    public override bool ReadFromMsg(NetMsg msg)
    {
        if (!base.ReadFromMsg(msg))
        {
            return false;
        }
        // Emptied before reading so the list holds only this message's rewards. A count of 0 gives
        // an empty list, and at most 255 entries fit the byte count.
        LotteryRewardVec.Clear();
        byte count = 0;
        msg.Read(ref count);
        for (int i = 0; i < count; i++)
        {
            RewardContentInfo temp = new RewardContentInfo();
            msg.Read(ref temp);
            LotteryRewardVec.Add(temp);
        }

    	CommandFactory.getInstance().UpdateProcessCmd(this);
    	return true;
    }    
    
    public P_ZC_LotteryReward_Ntf DeepClone()
    {
    	P_ZC_LotteryReward_Ntf temp = new P_ZC_LotteryReward_Ntf();
        int len = LotteryRewardVec.Count;
        temp.LotteryRewardVec.Clear();
        for (int i = 0; i < len; i++)
        {
            temp.LotteryRewardVec.Add(LotteryRewardVec[i].DeepClone());
        }
        return temp;
    }
}
}
