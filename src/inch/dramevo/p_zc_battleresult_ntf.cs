/*
 * Carries a BYTE isWin followed by a list of ArmyInfo, sent as a one-byte count and then that many
 * entries. ReadFromMsg reads them in the same order, clearing deadArmy before refilling it, then
 * passes the object to CommandFactory. DeepClone copies isWin and clones each list entry.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_ZC_BattleResult_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 23;

        public BYTE isWin = new BYTE();

        public List<ArmyInfo> deadArmy = new List<ArmyInfo>();

        public P_ZC_BattleResult_Ntf() : base(23, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<BYTE>(isWin);
            // The count is written as one byte, so deadArmy must stay within 255 entries for the
            // reader's loop to match the entries that follow.
            msg.Write((byte)deadArmy.Count);
            for (int i = 0; i < deadArmy.Count; ++i)
            {
                msg.Write<ArmyInfo>(deadArmy[i]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            msg.Read<BYTE>(ref isWin);
            // Clearing first means a reused instance ends up holding only the entries from this
            // message, and a count of 0 leaves the list empty.
            deadArmy.Clear();
            byte count_deadArmy = 0;
            msg.Read(ref count_deadArmy);
            for (int i = 0; i < count_deadArmy; ++i)
            {
                ArmyInfo info_deadArmy = new ArmyInfo();
                msg.Read<ArmyInfo>(ref info_deadArmy);
                deadArmy.Add(info_deadArmy);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_BattleResult_Ntf DeepClone()
        {
            P_ZC_BattleResult_Ntf clone = new P_ZC_BattleResult_Ntf();
            clone.isWin = isWin.DeepClone();
            int deadArmy_count = deadArmy.Count;
            clone.deadArmy.Clear();
            for (int i = 0; i < deadArmy_count; ++i)
            {
                clone.deadArmy.Add(deadArmy[i].DeepClone());
            }
            return clone;
        }
    }
}
