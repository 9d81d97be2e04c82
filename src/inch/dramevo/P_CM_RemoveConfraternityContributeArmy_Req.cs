/*
 * Carries message 669, a list of army indexes sent as a one-byte count followed by each index in
 * order. ReadFromMsg runs the base reader, rebuilds the list from that same layout, and then
 * passes the instance to the command factory. DeepClone copies each index through its own
 * DeepClone.
 */
namespace inch.dramevo
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 请求回退军队 #define MsgID MSG_RemoveConfraternityContributeArmy_Req 669
    /// </summary>
    public class P_CM_RemoveConfraternityContributeArmy_Req : ProtocolBase
    {
        public P_CM_RemoveConfraternityContributeArmy_Req() : base(PROTO_ID, false)
        {
        }

        public List<BYTE> armyIndexs = new List<BYTE>();

        public const ushort PROTO_ID = 669;

        public override void WriteToMsg(NetMsg msg)
        {
            // The count goes out as one byte, so the list must hold at most 255 entries. In the
            // default unchecked context, 300 entries would be announced as 44 while all 300 are
            // still written.
            msg.Write((byte) (armyIndexs.Count));
            for (int i = 0; i < armyIndexs.Count; i++)
            {
                msg.Write(armyIndexs[i]);
            }
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            if (!base.ReadFromMsg(msg))
            {
                return false;
            }
            // Clearing first keeps entries from an earlier read of the same instance out of the
            // result. A count of 0 leaves the list empty.
            armyIndexs.Clear();
            byte count = 0;
            msg.Read(ref count);
            for (int i = 0; i< count; ++i)
            {
                BYTE o = new BYTE();
                msg.Read(ref o);
                armyIndexs.Add(o);
            }

            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CM_RemoveConfraternityContributeArmy_Req DeepClone()
        {
            var cloneObj = new P_CM_RemoveConfraternityContributeArmy_Req();

            int count = this.armyIndexs.Count;
            cloneObj.armyIndexs.Clear();
            for (int i = 0; i < count;++i)
            {
                cloneObj.armyIndexs.Add(this.armyIndexs[i].DeepClone());
            }
            return cloneObj;
        }

    }
}
