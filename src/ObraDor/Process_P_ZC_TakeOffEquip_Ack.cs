/*
 * Handles the reply to an unequip request. A successful reply forwards the request parameter saved
 * when the request was made to the equipment page, and every reply, successful or not, clears that
 * saved parameter.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_TakeOffEquip_Ack : Process_Base
    {
        public Process_P_ZC_TakeOffEquip_Ack()
            : base(300, false)
        {
            new P_ZC_TakeOffEquip_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_TakeOffEquip_Ack message = (P_ZC_TakeOffEquip_Ack)NetMsg;

            if (message.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnEquipPageAck", Message.Message_Equipment.UnloadEquipReqParam);
            }
            else
            {
                // Failures are only logged.
                UnityEngine.Debug.LogError(string.Format("Process_P_ZC_TakeOffEquip_Ack ,{0}====>", message.code.GetValue()));
            }
            // Cleared after both branches, so a later reply never reuses this request's parameter.
            Message.Message_Equipment.UnloadEquipReqParam = null;
        }
    }
}
