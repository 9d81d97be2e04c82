/*
 * Assigns the message's confraternityCharacterContribute to the alliance info's ContributionInfo,
 * replacing whatever was stored there; no UI event is raised.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_CharacterContribute_Ntf : Process_Base
{
    public Process_P_MC_CharacterContribute_Ntf()
        : base(717, false)
    {
        new P_MC_CharacterContribute_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_CharacterContribute_Ntf message = (P_MC_CharacterContribute_Ntf)NetMsg;
        GameManager.UserInfoMgr.GetUserAllianceInfo().ContributionInfo = message.confraternityCharacterContribute;
    }
}
