/*
 * Carries two WORD values, buildingType and then slotIndex, written and read in that order. The
 * object is handed to CommandFactory after a successful read, and DeepClone copies both fields.
 */
namespace inch.dramevo
{
    public class P_CZ_ConstructBuilding_Req : ProtocolBase
    {
        public const ushort PROTO_ID = 119;

        public WORD buildingType = new WORD();

        public WORD slotIndex = new WORD();

        public P_CZ_ConstructBuilding_Req() : base(119, false)
        {
        }
        public override void WriteToMsg(NetMsg msg)
        {
            msg.Write<WORD>(buildingType);
            msg.Write<WORD>(slotIndex);
        }
        public override bool ReadFromMsg(NetMsg msg)
        {
            if (false == base.ReadFromMsg(msg))
            {
                return false;
            }
            // Both fields are WORDs, so reading them in the wrong order would raise no error but
            // would swap the building type and the slot.
            msg.Read<WORD>(ref buildingType);
            msg.Read<WORD>(ref slotIndex);
            CommandFactory.getInstance().UpdateProcessCmd(this);
            return true;
        }

        public P_CZ_ConstructBuilding_Req DeepClone()
        {
            P_CZ_ConstructBuilding_Req clone = new P_CZ_ConstructBuilding_Req();
            clone.buildingType = buildingType.DeepClone();
            clone.slotIndex = slotIndex.DeepClone();
            return clone;
        }
    }
}
