/*
 * Carries a DWORD unitType and a WORD count. Both are written and read in that order and copied by
 * DeepClone.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class UnitBattleContext : ProtocolBase
    {

        public DWORD unitType = new DWORD();

        public WORD count = new WORD();

        public UnitBattleContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitType);
            msg.Write(count);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Reads unitType first, then count, matching WriteToMsg; no range check is applied to
            // either value.
            msg.Read(ref unitType);
            msg.Read(ref count);
            return true;
        }

        public UnitBattleContext DeepClone()
        {
            return new UnitBattleContext
            {
                unitType = unitType.DeepClone(),
                count = count.DeepClone(),
            };
        }
    };
}
