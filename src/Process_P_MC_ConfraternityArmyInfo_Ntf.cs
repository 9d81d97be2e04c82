/*
 * Hands a DeepClone of the message's ally army info to SetAllyArmyInfo, rather than the info
 * object held inside the received message.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityArmyInfo_Ntf : Process_Base
{
    public Process_P_MC_ConfraternityArmyInfo_Ntf()
        : base(684, false)
    {
        P_MC_ConfraternityArmyInfo_Ntf NetMsg = new P_MC_ConfraternityArmyInfo_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityArmyInfo_Ntf message = (P_MC_ConfraternityArmyInfo_Ntf)NetMsg;
        GameManager.UserInfoMgr.SetAllyArmyInfo(message.info.DeepClone());
    }
}
