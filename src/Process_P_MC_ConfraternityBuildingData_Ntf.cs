/*
 * Replaces the alliance info's buildings with the confraternityBuildings value from the
 * notification, discarding the previous value; no UI event is raised.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_MC_ConfraternityBuildingData_Ntf : Process_Base
{
    public Process_P_MC_ConfraternityBuildingData_Ntf()
        : base(702, false)
    {
        new P_MC_ConfraternityBuildingData_Ntf();
    }
    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_MC_ConfraternityBuildingData_Ntf message = (P_MC_ConfraternityBuildingData_Ntf)NetMsg;
        GameManager.UserInfoMgr.GetUserAllianceInfo().buildings = message.confraternityBuildings;
    }
}
