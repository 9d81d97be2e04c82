/*
 * Raises OnTechUpgradeSuccess when a technology upgrade reply carries result code zero; on any
 * other code the UI receives no event and nothing is logged.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_ZC_UpgradeScience_Ack : Process_Base
{
    public Process_P_ZC_UpgradeScience_Ack()
        : base(726, false)
    {
        new P_ZC_UpgradeScience_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_UpgradeScience_Ack message = (P_ZC_UpgradeScience_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnTechUpgradeSuccess");
        }

    }
}
