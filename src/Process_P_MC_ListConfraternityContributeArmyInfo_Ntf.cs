/*
 * Appends the entries in this notification to ConfraternityArmyContanier through AppendInfo. The
 * list Ack handler is the one that calls Init on the same container with the total count and the
 * ready event.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ListConfraternityContributeArmyInfo_Ntf : Process_Base
{
    public Process_P_MC_ListConfraternityContributeArmyInfo_Ntf()
        : base(667, false)
    {
        P_MC_ListConfraternityContributeArmyInfo_Ntf NetMsg = new P_MC_ListConfraternityContributeArmyInfo_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternityContributeArmyInfo_Ntf message = (P_MC_ListConfraternityContributeArmyInfo_Ntf)NetMsg;
        AllianceWaitFinList.ConfraternityArmyContanier.AppendInfo(message.infos);
    }
}
