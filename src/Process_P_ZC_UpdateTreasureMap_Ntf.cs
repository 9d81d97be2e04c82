/*
 * Updates the alliance info's TreasureMapUsing from a server notification, the same assignment the
 * load reply makes. The null check skips the update when there is no alliance info object.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_ZC_UpdateTreasureMap_Ntf : Process_Base
{
    public Process_P_ZC_UpdateTreasureMap_Ntf()
        : base(267, false)
    {
        new P_ZC_UpdateTreasureMap_Ntf();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_UpdateTreasureMap_Ntf message = (P_ZC_UpdateTreasureMap_Ntf)NetMsg;
        UserInfoManager.UserAllianceInfo uaInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();
        if (uaInfo != null)
        {
            uaInfo.TreasureMapUsing = message.treasureMap;
        }
    }
}
