/*
 * Carries message 724: a code, followed by a reward list only when code is 0. The reward list is
 * sent as a one-byte count plus each RewardContentInfo entry. WriteToMsg and ReadFromMsg apply the
 * same code test, so both sides agree on whether the list is present. A successful read then hands
 * the instance to the command factory. DeepClone copies the code and every reward entry through
 * their own DeepClone methods.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 把元宝换成盟会血战的“招兵符（蓝色）”/“炼丹炉（紫色）”/“宝石鉴定卷轴”,#define MsgID MSG_UseConfraternityTreasureMap_Ack 724
    /// </summary>
    public class P_ZC_UseConfraternityTreasureMap_Ack : ProtocolBase
    {
        public P_ZC_UseConfraternityTreasureMap_Ack() : base(PROTO_ID, false)
        {
        }

        public WORD code = new WORD();

        public List<RewardContentInfo> reward = new List<RewardContentInfo>();

        public const ushort PROTO_ID = 724;

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(code);
            // A nonzero code sends only the code. When code is 0, the list follows with at most
            // 255 entries for its one-byte count to match.
            if (code.GetValue() == 0)
            {
                msg.Write((byte) (reward.Count));
                for (int i = 0; i < reward.Count; i++)
                {
                    msg.Write(reward[i]);
                }
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read(ref code);
            // With a nonzero code the reward list is neither cleared nor read, so it keeps
            // whatever this instance held before.
            if (code.GetValue() == 0)
            {
                reward.Clear();
                byte count = 0;
                msg.Read(ref count);
                for (int i = 0; i< count; ++i)
                {
                    RewardContentInfo o = new RewardContentInfo();
                    msg.Read(ref o);
                    reward.Add(o);
                }
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_UseConfraternityTreasureMap_Ack DeepClone()
        {
            var cloneObj = new P_ZC_UseConfraternityTreasureMap_Ack();
            cloneObj.code = this.code.DeepClone();

            // Rewards are copied whatever the code, so a clone can hold entries that a nonzero
            // code would keep off the wire.
            int count = this.reward.Count;
            cloneObj.reward.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.reward.Add(this.reward[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
