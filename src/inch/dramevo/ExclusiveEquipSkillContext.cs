/*
 * Carries a DWORD skillID and a WORD level as a protocol record. Both serialization methods use
 * the order skillID then level, and DeepClone copies each field.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class ExclusiveEquipSkillContext : ProtocolBase
    {

        public DWORD skillID = new DWORD();

        public WORD level = new WORD();

        public ExclusiveEquipSkillContext()
        {
        }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(skillID);
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // The order must match WriteToMsg, because nothing in the stream marks which field is
            // which.
            msg.Read(ref skillID);
            msg.Read(ref level);
            return true;
        }

        public ExclusiveEquipSkillContext DeepClone()
        {
            return new ExclusiveEquipSkillContext
            {
                skillID = skillID.DeepClone(),
                level = level.DeepClone(),
            };
        }
    };
}
