/*
 * Stores the treasure map sent with the load reply as the alliance info's TreasureMapUsing; when
 * GetUserAllianceInfo returns null, the map is dropped and nothing else happens.
 */
using ObraDor;
using inch.dramevo;

public class Process_P_ZC_TreasureMapLoad_Ack : Process_Base
{
    public Process_P_ZC_TreasureMapLoad_Ack()
        : base(266, false)
    {
        new P_ZC_TreasureMapLoad_Ack();
    }

    public override void OnProcessSerMsg(ProtocolBase NetMsg)
    {
        P_ZC_TreasureMapLoad_Ack message = (P_ZC_TreasureMapLoad_Ack)NetMsg;
        UserInfoManager.UserAllianceInfo uaInfo = GameManager.UserInfoMgr.GetUserAllianceInfo();
        if (uaInfo != null)
        {
            uaInfo.TreasureMapUsing = message.treasureMap;
        }

    }
}
