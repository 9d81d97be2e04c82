/*
 * Carries a DWORD itemType and a WORD level. WriteToMsg and ReadFromMsg handle them in that order,
 * itemType first, and DeepClone copies both into a new object.
 */
using UnityEngine;

namespace inch.dramevo
{
    public class ExclusiveEquipLevelContext : ProtocolBase
    {

        public DWORD itemType = new DWORD();

        public WORD level = new WORD();

        public ExclusiveEquipLevelContext() { }

        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write(itemType);
            msg.Write(level);
        }

        public override bool ReadFromMsg(NetMsg msg)
        {
            // Must mirror WriteToMsg: itemType, then level.
            msg.Read(ref itemType);
            msg.Read(ref level);
            return true;
        }

        public ExclusiveEquipLevelContext DeepClone()
        {
            return new ExclusiveEquipLevelContext
            {
                itemType = itemType.DeepClone(),
                level = level.DeepClone(),
            };
        }
    };
}
