/*
 * Handles the server replies for loading building info, starting construction and completing
 * construction. Every handler logs the numeric code together with its Proto_Error_Enum name
 * through MyDebug.FmLogW and treats code 0 as success. Only the load reply changes state. On
 * success it stores the building and upgrade lists in GameManager.UserInfoMgr. When the homeland
 * is the current or the next game state, it also raises two flags for other code to read. The two
 * construct replies only write to the Unity log.
 */
using inch.dramevo;

namespace ObraDor
{
    public class Process_P_ZC_LoadBuildingInfo_Ack : Process_Base
    {
        public Process_P_ZC_LoadBuildingInfo_Ack()
            : base((ushort)422L, false)
        {
            new P_ZC_LoadBuildingInfo_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_LoadBuildingInfo_Ack pZCLoadBuildingInfoAck = (P_ZC_LoadBuildingInfo_Ack)NetMsg;
            MyDebug.FmLogW("Process_Homeland.P_ZC_LoadBuildingInfo_Ack====>({0}){1}", new object[]{
                pZCLoadBuildingInfoAck.code.GetValue(),
                (Proto_Error_Enum)pZCLoadBuildingInfoAck.code.GetValue()});
            // A nonzero code skips every assignment below, so whatever building data was stored
            // earlier stays in place.
            if (pZCLoadBuildingInfoAck.code.GetValue() == 0)
            {
                // Both fields are replaced outright with the reply's lists rather than merged with
                // earlier data, so a reply with an empty list empties the stored info.
                GameManager.UserInfoMgr.MyBuildInfo = pZCLoadBuildingInfoAck.vecBuildingInfo;
                GameManager.UserInfoMgr.MyBuildUpgradeInfo = pZCLoadBuildingInfoAck.vecBuildingUpgradeInfo;
                // Marks that building info has arrived at least once. The flag is only ever set to
                // true here, never cleared.
                if (!GameManager.UserInfoMgr.FlagFirstGetBuildInfo)
                {
                    GameManager.UserInfoMgr.FlagFirstGetBuildInfo = true;
                }
                // Testing loadNextGameState as well raises the flags when the homeland is the
                // state being loaded, not only when it is already current. In any other state the
                // lists are still stored, but neither flag is set.
                if (GameManager.GameState == GameStateEnum.GameState_GameHomeLand || GameManager.loadNextGameState == GameStateEnum.GameState_GameHomeLand)
                {
                    GameManager.UserInfoMgr.NeedUpdateMyBuildInfo = true;
                    GameManager.UserInfoMgr.Recv_UpdateHomelandInfo_Ack = true;
                }
            }
        }
    }
    public class Process_P_ZC_ConstructBuilding_Ack : Process_Base
    {
        public Process_P_ZC_ConstructBuilding_Ack()
            : base((ushort)107L, false)
        {
            new P_ZC_ConstructBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_ConstructBuilding_Ack pZCConstructBuildingAck = (P_ZC_ConstructBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_ConstructBuilding_Ack====>({0}){1}", new object[]{
                pZCConstructBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCConstructBuildingAck.code.GetValue()});
            // Neither branch changes local state; the two outcomes differ only in the Unity log
            // line.
            if (pZCConstructBuildingAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("-------construct building ack-----------");
            }
            else
            {
                UnityEngine.Debug.Log("construct building error: " + pZCConstructBuildingAck.code.GetValue());
            }
        }
    }
    public class Process_P_ZC_CompleteConstructBuilding_Ack : Process_Base
    {
        public Process_P_ZC_CompleteConstructBuilding_Ack()
            : base((ushort)208L, false)
        {
            new P_ZC_CompleteConstructBuilding_Ack();
        }
        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_ZC_CompleteConstructBuilding_Ack pZCCompleteConstructBuildingAck = (P_ZC_CompleteConstructBuilding_Ack)NetMsg;
            MyDebug.FmLogW("Process_Building.P_ZC_CompleteConstructBuilding_Ack====>({0}){1}", new object[]{
                pZCCompleteConstructBuildingAck.code.GetValue(),
                (Proto_Error_Enum)pZCCompleteConstructBuildingAck.code.GetValue()});
            // Like the construct reply, a nonzero code is logged as its raw number and nothing
            // else happens.
            if (pZCCompleteConstructBuildingAck.code.GetValue() == 0)
            {
                UnityEngine.Debug.Log("------complete construct ack-----------");
            }
            else
            {
                UnityEngine.Debug.Log("complete construct error: " + pZCCompleteConstructBuildingAck.code.GetValue());
            }
        }
    }
}
