/*
 * Finishes an army contribution request using the parameter kept in Message.Message_Confraternity.
 * Success sends that parameter to OnConfraternityContributeArmyOK, and failure sends the result
 * code to OnConfraternityContributeArmyFaild.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_ZC_ConfraternityContributeArmy_Ack : Process_Base
{
    public Process_P_ZC_ConfraternityContributeArmy_Ack()
        : base(675, false)
    {
        P_ZC_ConfraternityContributeArmy_Ack NetMsg = new P_ZC_ConfraternityContributeArmy_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_ConfraternityContributeArmy_Ack message = (P_ZC_ConfraternityContributeArmy_Ack)NetMsg;
        // Read before the branch so the value is still available after the reset at the end.
        object obj = Message.Message_Confraternity.ConfraternityContributeArmyAckParam;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnConfraternityContributeArmyOK", obj);
        }
        else
        {
            HomelandUIMnger.BroadCast("OnConfraternityContributeArmyFaild", message.code.GetValue());
        }

        // Cleared on both paths, so no later reply sees this request's parameter.
        Message.Message_Confraternity.ConfraternityContributeArmyAckParam = null;
    }
}
