/*
 * Handles the server's logout notice, where only the already-logged-in code leads to action. That
 * code flags a repeat login, turns off automatic reconnection, shows the repeat-login window,
 * leaves any loading scene and resets the send/receive state. Success and every other code are
 * only logged.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_GC_UserLogout_Ntf : Process_Base
    {
        public Process_P_GC_UserLogout_Ntf()
            : base(P_GC_UserLogout_Ntf.PROTO_ID, false)
        {
            new P_GC_UserLogout_Ntf();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_GC_UserLogout_Ntf recMsg = NetMsg as P_GC_UserLogout_Ntf;

            MyDebug.FmLogW("Process_Login.P_GC_UserLogout_Ntf====>{0}", recMsg.code.GetValue());

            if (recMsg.code != (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                if (recMsg.code == (ushort)Proto_Error_Enum.PEE_FAIL_ALREADY_LOGGED_IN)
                {
                    GameManager.NetMgr.isRepeatLogin = true;
                    GameManager.NetMgr.SetIsAutoReconnectSrv(false);
                    GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_RepeatLogin, GameStateEnum.GameState_None);
                    // The loading exit runs only while a scene is loading; the state reset below
                    // runs in either case.
                    if (GameManager.isInLoadingScene)
                    {
                        GameManager._GMgr.TryForceExitLoading();
                    }
                    GameManager.NetMgr.Reset_SendRevMsgState();
                }
            }
        }

    }
}
