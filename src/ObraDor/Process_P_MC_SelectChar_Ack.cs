/*
 * Handles the select-character reply, which follows both the login reply and the create-character
 * reply. Success with at least one zone sends an enter-homeland request for the first zone's
 * session handle. An already-logged-in character triggers a kick request, and the kick reply then
 * sends the selection again. Other failures close the connect dialog and reset the send/receive
 * state. They then mark a lock by another player, show the being-attacked UI for a server lock, or
 * show a generic error window with the code.
 */
using inch.dramevo;
using UnityEngine;


namespace ObraDor
{
    public class Process_P_MC_SelectChar_Ack : Process_Base
    {

        public Process_P_MC_SelectChar_Ack()
            : base(P_MC_SelectChar_Ack.PROTO_ID, false)
        {
            new P_MC_SelectChar_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_SelectChar_Ack recMsg = NetMsg as P_MC_SelectChar_Ack;

            MyDebug.FmLogW("Process_Login.P_MC_SelectChar_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());
            // This is cleared before the code check, so the locked-by-other-player branch is the
            // only one that leaves it true.
            GameManager.UserInfoMgr.isBeingAttack = false;
            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                GameManager.NetMgr.Set_SendRevMsgState(P_MC_SelectChar_Ack.PROTO_ID);
                if (recMsg.zones.Count > 0)
                {
                    JokerConfig.ActivityDataControl.CheckVersion();     //活动数据检查更新

                  
                    P_CG_EnterHomeland_Req req = new P_CG_EnterHomeland_Req();
                    req.zoneHandle.SetValue(recMsg.zones[0].sessionHandle);    //选择第一个区域

                    GameManager.NetMgr.SendNetMessage(req, false, false);
                    GameManager._GMgr.TryShowConnectDlg(true, false, 15000);
                    MyDebug.FmLog("Enterhomeland req send");
                }
                else
                {
                    // Success with an empty zone list is handled like a failure: the dialog is
                    // closed and the state is reset.
                    GameManager._GMgr.ClsMsgConnectDlg();
                    GameManager.NetMgr.Reset_SendRevMsgState();
                    MyDebug.FmLogE("P_MC_SelectChar_Ack Error:zones is empty!");
                }

                // PS_serialNo is reset on every success code, including the empty-zone case.
                GameManager.UserInfoMgr.PS_serialNo = 0;
            }
            else if (recMsg.code == (ushort)Proto_Error_Enum.PEE_CHAR_ALREADY_LOGGED_IN)
            {
                // The state is set here as it is on success, so this code does not reset the
                // send/receive state the way other failures do.
                GameManager.NetMgr.Set_SendRevMsgState(P_MC_SelectChar_Ack.PROTO_ID);
                //顶号功能
                P_CM_KickChar_Req req = new P_CM_KickChar_Req();
                // MyCharID was set by the login or create-character reply, and the kick reply
                // reads the same field to select again.
                req.charID.SetValue(GameManager.UserInfoMgr.MyCharID);
                GameManager.NetMgr.SendNetMessage(req, false, false);
                GameManager._GMgr.TryShowConnectDlg(true, false, 15000);
            }
            else
            {
                GameManager._GMgr.ClsMsgConnectDlg();
                GameManager.NetMgr.Reset_SendRevMsgState();

                if (recMsg.code == (ushort)Proto_Error_Enum.PEE_CHAR_HAS_BEEN_LOCKED_BY_OTHER_PLAYER)
                {
                    GameManager.UserInfoMgr.isBeingAttack = true;
                    GameManager.UserInfoMgr.BegingAtkOver = false;
                }
                else if (recMsg.code == (ushort)Proto_Error_Enum.PEE_CHAR_HAS_BEEN_LOCKED_BY_SERVER)
                {
                    HomelandUIMnger.Push(UI_Manager.UI_ObjectType.ResObject_BeingAttackMessage, UIOpenOption.None);
                }
                else
                {
                    GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_CommonErrorMsg, GameStateEnum.GameState_None, string.Format("P_MC_SelectChar_Ack Error:{0}", recMsg.code.GetValue()));
                }
            }
        }

    }
}
