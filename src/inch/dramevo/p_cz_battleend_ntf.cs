/*
 * Carries two lists of ArmyInfo, deadAttackers and then aliveDefenders, each sent as a one-byte
 * count followed by that many entries. ReadFromMsg clears each list before refilling it, so
 * reading into a reused instance replaces its contents rather than appending to them. DeepClone
 * builds the new instance's lists from cloned entries.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_CZ_BattleEnd_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 159;

        public List<ArmyInfo> deadAttackers = new List<ArmyInfo>();

        public List<ArmyInfo> aliveDefenders = new List<ArmyInfo>();

        public P_CZ_BattleEnd_Ntf() : base(159, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            // The count goes out as a single byte, so each list must stay within 0 to 255 entries
            // for the reader's loop to match the number of entries written.
            msg.Write((byte)deadAttackers.Count);
            for (int i = 0; i < deadAttackers.Count; ++i)
            {
                msg.Write<ArmyInfo>(deadAttackers[i]);
            }
            msg.Write((byte)aliveDefenders.Count);
            for (int i = 0; i < aliveDefenders.Count; ++i)
            {
                msg.Write<ArmyInfo>(aliveDefenders[i]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            deadAttackers.Clear();
            byte count_deadAttackers = 0;
            // The loop runs exactly count times, so a count of 0 leaves deadAttackers empty and
            // reading moves straight on to the aliveDefenders count.
            msg.Read(ref count_deadAttackers);
            for (int i = 0; i < count_deadAttackers; ++i)
            {
                ArmyInfo info_deadAttackers = new ArmyInfo();
                msg.Read<ArmyInfo>(ref info_deadAttackers);
                deadAttackers.Add(info_deadAttackers);
            }
            aliveDefenders.Clear();
            byte count_aliveDefenders = 0;
            msg.Read(ref count_aliveDefenders);
            for (int i = 0; i < count_aliveDefenders; ++i)
            {
                ArmyInfo info_aliveDefenders = new ArmyInfo();
                msg.Read<ArmyInfo>(ref info_aliveDefenders);
                aliveDefenders.Add(info_aliveDefenders);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_BattleEnd_Ntf DeepClone()
        {
            P_CZ_BattleEnd_Ntf clone = new P_CZ_BattleEnd_Ntf();
            // The clone's lists hold the results of ArmyInfo.DeepClone rather than the original
            // references, for both deadAttackers and aliveDefenders.
            int deadAttackers_count = deadAttackers.Count;
            clone.deadAttackers.Clear();
            for (int i = 0; i < deadAttackers_count; ++i)
            {
                clone.deadAttackers.Add(deadAttackers[i].DeepClone());
            }
            int aliveDefenders_count = aliveDefenders.Count;
            clone.aliveDefenders.Clear();
            for (int i = 0; i < aliveDefenders_count; ++i)
            {
                clone.aliveDefenders.Add(aliveDefenders[i].DeepClone());
            }
            return clone;
        }
    }
}
