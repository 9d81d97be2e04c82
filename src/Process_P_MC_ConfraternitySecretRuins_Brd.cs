/*
 * Passes the secret-ruins info carried by this broadcast straight to
 * UserInfoManager.UpdateSecretRuins; no result code is checked and no UI event is raised here.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternitySecretRuins_Brd : Process_Base
{
    public Process_P_MC_ConfraternitySecretRuins_Brd()
        : base(710, false)
    {
        new P_MC_ConfraternitySecretRuins_Brd();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternitySecretRuins_Brd message = (P_MC_ConfraternitySecretRuins_Brd)NetMsg;
        GameManager.UserInfoMgr.UpdateSecretRuins(message.info);
    }
}
