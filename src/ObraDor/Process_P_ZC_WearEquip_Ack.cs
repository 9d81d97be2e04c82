/*
 * Handles the reply to an equip request. On success it forwards the saved WearEquipReqParam to the
 * equipment page, and on failure it logs the code.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_WearEquip_Ack : Process_Base
    {
        public Process_P_ZC_WearEquip_Ack()
            : base(174, false)
        {
            new P_ZC_WearEquip_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_WearEquip_Ack message = (P_ZC_WearEquip_Ack)NetMsg;

            if (message.code.GetValue() == 0)
            {
                // Same pattern as take-off: the saved request parameter is sent, then cleared.
                HomelandUIMnger.BroadCast("OnEquipPageAck", Message.Message_Equipment.WearEquipReqParam);
            }
            else
            {
                // Failures are only logged.
                UnityEngine.Debug.LogError(string.Format("Process_Instance.P_ZC_WearEquip_Ack,{0}====>", message.code.GetValue()));
            }
            // Cleared on both paths, so the next equip request must store a fresh parameter before
            // its reply arrives.
            Message.Message_Equipment.WearEquipReqParam = null;
        }
    }
}
