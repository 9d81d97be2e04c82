/*
 * Raises OnTakeConfraternityContributeArmyOK when the take-contribute-army reply carries result
 * code zero; a nonzero code raises no event, so listeners hear nothing of a failure.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_TakeConfraternityContributeArmy_Ack : Process_Base
{
    public Process_P_MC_TakeConfraternityContributeArmy_Ack()
        : base(676, false)
    {
        P_MC_TakeConfraternityContributeArmy_Ack NetMsg = new P_MC_TakeConfraternityContributeArmy_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_TakeConfraternityContributeArmy_Ack message = (P_MC_TakeConfraternityContributeArmy_Ack)NetMsg;
        if (message.code.GetValue() == 0)
        {
            HomelandUIMnger.BroadCast("OnTakeConfraternityContributeArmyOK");
        }
    }
}
