/*
 * Copies the deadline in this notification into the user's alliance info as NextContributeTime,
 * replacing the previous value; no UI event is raised.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_CharacterContributeArmyData_Ntf : Process_Base
{
    public Process_P_MC_CharacterContributeArmyData_Ntf()
        : base(539, false)
    {
        new P_MC_CharacterContributeArmyData_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_CharacterContributeArmyData_Ntf message = (P_MC_CharacterContributeArmyData_Ntf)NetMsg;
        UserInfoManager.UserAllianceInfo uaInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();
        uaInfo.NextContributeTime = message.deadline.GetValue();
    }
}
