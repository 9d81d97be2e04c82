/*
 * Handles the reply to a reconnect attempt. Success and the invalid-parameter code change nothing.
 * Any other failure either forces the loading screen to exit, if a scene is loading, or closes the
 * connection, returns to the login scene and resets the send/receive state.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_GC_Reconnect_Ack : Process_Base
    {

        public Process_P_GC_Reconnect_Ack()
            : base(P_GC_Reconnect_Ack.PROTO_ID, false)
        {
            new P_GC_Reconnect_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_GC_Reconnect_Ack recMsg = NetMsg as P_GC_Reconnect_Ack;

            MyDebug.FmLogW("Process_Login.P_GC_Reconnect_Ack====>Reconnecting....({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());

            // The invalid-parameter code takes no action and is kept out of the failure branch
            // below.
            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_FAIL_INVALID_PARAM)
            {

            }
            else if (recMsg.code != (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                if (GameManager.isInLoadingScene)
                {
                    GameManager._GMgr.TryForceExitLoading();
                }
                else
                {
                    GameManager.NetMgr.NetForceClose(true);
                    GameManager.ChangeScene(GameStateEnum.GameState_GameLogin, LoadingUITypeEnum.Normal, false);
                    GameManager.NetMgr.Reset_SendRevMsgState();
                }
            }
        }

    }
}
