/*
 * Raises the OnUpgradeEquip UI event when an exclusive equipment upgrade reply carries result code
 * zero; any other code is dropped without a message or log entry.
 */
using ObraDor;
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_UpgradeExclusiveEquip_Ack : Process_Base
    {
        public Process_P_ZC_UpgradeExclusiveEquip_Ack()
            : base(185, false)
        {
            new P_ZC_UpgradeExclusiveEquip_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_UpgradeExclusiveEquip_Ack message = (P_ZC_UpgradeExclusiveEquip_Ack)NetMsg;
            if (message.code.GetValue() == 0)
            {
                HomelandUIMnger.BroadCast("OnUpgradeEquip");
            }
        }
    }
}
