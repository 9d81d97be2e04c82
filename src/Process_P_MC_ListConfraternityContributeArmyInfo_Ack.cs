/*
 * Starts loading the alliance army-contribution list. The reply's total is given to
 * ConfraternityArmyContanier.Init together with HomelandUIMnger.BroadCast and the event name
 * OnConfraternityContributeArmyInfoReady, and the entries themselves arrive through the matching
 * Ntf handler's AppendInfo calls.
 */
using System;
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ListConfraternityContributeArmyInfo_Ack : Process_Base
{
    public Process_P_MC_ListConfraternityContributeArmyInfo_Ack()
        : base(670, false)
    {
        P_MC_ListConfraternityContributeArmyInfo_Ack NetMsg = new P_MC_ListConfraternityContributeArmyInfo_Ack();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternityContributeArmyInfo_Ack message = (P_MC_ListConfraternityContributeArmyInfo_Ack)NetMsg;
        int total = message.total.GetValue();
        AllianceWaitFinList.ConfraternityArmyContanier.Init(total, new Action<object>(HomelandUIMnger.BroadCast), "OnConfraternityContributeArmyInfoReady");
    }
}
