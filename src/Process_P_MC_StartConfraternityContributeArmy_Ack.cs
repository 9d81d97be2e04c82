/*
 * Reports the outcome of starting an army contribution to the UI as a bool that is true exactly
 * when the result code is zero, so listeners handle success and failure through one event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_StartConfraternityContributeArmy_Ack : Process_Base
{
    public Process_P_MC_StartConfraternityContributeArmy_Ack()
        : base(672, false)
    {
        P_MC_StartConfraternityContributeArmy_Ack NetMsg = new P_MC_StartConfraternityContributeArmy_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_StartConfraternityContributeArmy_Ack message = (P_MC_StartConfraternityContributeArmy_Ack)NetMsg;

        HomelandUIMnger.BroadCast("OnStartConfraternityContributeArmyAck", message.code.GetValue() == 0);
    }
}
