/*
 * Carries an attacker list of ArmyInfo followed by a defender list of ArmyDefendInfo, each sent as
 * a one-byte count and then its entries. ReadFromMsg must consume the lists in the same order,
 * clearing each before refilling it, and hands the object to CommandFactory afterwards. DeepClone
 * rebuilds both lists from cloned entries.
 */
using System;
using System.Collections.Generic;

namespace inch.dramevo
{
    public class P_ZC_BattleStart_Ntf : ProtocolBase
    {
        public const ushort PROTO_ID = 166;

        public List<ArmyInfo> attacker = new List<ArmyInfo>();

        public List<ArmyDefendInfo> defender = new List<ArmyDefendInfo>();

        public P_ZC_BattleStart_Ntf() : base(166, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write((byte)attacker.Count);
            for (int i = 0; i < attacker.Count; ++i)
            {
                msg.Write<ArmyInfo>(attacker[i]);
            }
            // The defender count comes directly after the last attacker entry, so a reader that
            // takes the wrong number of attacker entries will misread everything after them. Both
            // counts must fit in one byte, 0 to 255.
            msg.Write((byte)defender.Count);
            for (int i = 0; i < defender.Count; ++i)
            {
                msg.Write<ArmyDefendInfo>(defender[i]);
            }
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            // The list is cleared before each read, so reading into a reused instance replaces its
            // entries. For example, two earlier attackers plus an incoming count of 3 leaves 3
            // entries, not 5.
            attacker.Clear();
            byte count_attacker = 0;
            msg.Read(ref count_attacker);
            for (int i = 0; i < count_attacker; ++i)
            {
                ArmyInfo info_attacker = new ArmyInfo();
                msg.Read<ArmyInfo>(ref info_attacker);
                attacker.Add(info_attacker);
            }
            defender.Clear();
            byte count_defender = 0;
            msg.Read(ref count_defender);
            for (int i = 0; i < count_defender; ++i)
            {
                ArmyDefendInfo info_defender = new ArmyDefendInfo();
                msg.Read<ArmyDefendInfo>(ref info_defender);
                defender.Add(info_defender);
            }
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_ZC_BattleStart_Ntf DeepClone()
        {
            P_ZC_BattleStart_Ntf clone = new P_ZC_BattleStart_Ntf();
            int attacker_count = attacker.Count;
            clone.attacker.Clear();
            for (int i = 0; i < attacker_count; ++i)
            {
                clone.attacker.Add(attacker[i].DeepClone());
            }
            int defender_count = defender.Count;
            clone.defender.Clear();
            for (int i = 0; i < defender_count; ++i)
            {
                clone.defender.Add(defender[i].DeepClone());
            }
            return clone;
        }
    }
}
