/*
 * Sends equip and unequip requests, allowing only one of each kind at a time. Each method returns
 * without sending while its static slot holds a parameter; otherwise it stores the caller's
 * parameter in the slot and sends. Nothing here clears the slots, so until other code sets one
 * back to null, further requests of that kind are dropped. The two slots are independent of each
 * other.
 */
using inch.dramevo;
namespace Message
{
    
    public struct Message_Equipment
    {
        public static UI_Hero_Data.HeroDetailInfoParam UnloadEquipReqParam = null;
        public static UI_Hero_Data.HeroDetailInfoParam WearEquipReqParam = null;

        public static void SendWearEquip(uint instId, ushort pos, UI_Hero_Data.HeroDetailInfoParam reqParam)
        {
            if (WearEquipReqParam != null)
            {
                return;
            }

            P_CZ_WearEquip_Req obj = new P_CZ_WearEquip_Req();
            obj.heroID.SetValue(instId);
            obj.srcPos.SetValue(pos);
            // A null reqParam leaves the slot empty, so the next call is not blocked.
            WearEquipReqParam = reqParam;
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }

        public static void SendTakeOffEquip(uint instId, ushort pos, UI_Hero_Data.HeroDetailInfoParam reqParam)
        {
            if (UnloadEquipReqParam != null)
            {
                return;
            }

            P_CZ_TakeOffEquip_Req obj = new P_CZ_TakeOffEquip_Req();
            obj.heroID.SetValue(instId);
            obj.equipPos.SetValue(pos);
            UnloadEquipReqParam = reqParam;
            GameManager.NetMgr.SendNetMessage(obj, false, false);
        }
    }
}
