/*
 * Carries a DWORD unitType and a WORD level for a protocol record. Both methods use that order,
 * and DeepClone copies each field.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class UnitSkillContext : ProtocolBase
    {

        public DWORD unitType = new DWORD();

        public WORD level = new WORD();

        public UnitSkillContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(unitType);
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Same two-field layout as UnitBattleContext, but the second value goes into level;
            // the order must match WriteToMsg.
            msg.Read(ref unitType);
            msg.Read(ref level);
            return true;
        }

        public UnitSkillContext DeepClone()
        {
            return new UnitSkillContext
            {
                unitType = unitType.DeepClone(),
                level = level.DeepClone(),
            };
        }
    };
}
