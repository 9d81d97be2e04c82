/*
 * Adds the secret-ruins entries from this notification through AppendSecretRuins. The count for
 * that list is set by the list Ack handler via SetSecretRuinsCount.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ListConfraternitySecretRuins_Ntf : Process_Base
{
    public Process_P_MC_ListConfraternitySecretRuins_Ntf()
        : base(707, false)
    {
        new P_MC_ListConfraternitySecretRuins_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ListConfraternitySecretRuins_Ntf message = (P_MC_ListConfraternitySecretRuins_Ntf)NetMsg;
        GameManager.UserInfoMgr.AppendSecretRuins(message.infos);
    }
}
