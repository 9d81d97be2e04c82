/*
 * Handles the reply to the kick-character request, which the select-character handler sends when
 * the character is already logged in. On success it schedules a select-character request for the
 * stored character id through the system timer. On failure it closes the connect dialog and resets
 * the send/receive state.
 */
using inch.dramevo;
using UnityEngine;

namespace ObraDor
{
    public class Process_P_MC_KickChar_Ack : Process_Base
    {
        public Process_P_MC_KickChar_Ack()
            : base(P_MC_KickChar_Ack.PROTO_ID, false)
        {
            new P_MC_KickChar_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_KickChar_Ack recMsg = NetMsg as P_MC_KickChar_Ack;

            MyDebug.FmLogW("Process_Login.P_MC_KickChar_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());

            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                MyDebug.FmLogW("P_MC_KickChar_Ack startTime:{0}",Time.realtimeSinceStartup);
                // When SysTimer is null nothing is scheduled, so this handler never sends the
                // select request.
                if (GameManager._GMgr.SysTimer != null)
                {
                    GameManager._GMgr.SysTimer.CreateTimer(1000, true, Send_SelectChar_Req);
                }
            }
            else
            {
                GameManager._GMgr.ClsMsgConnectDlg();
                GameManager.NetMgr.Reset_SendRevMsgState();
            }
        }


        /// <summary>
        /// Timer callback. It ignores its arguments and reads MyCharID when the timer fires, not
        /// when the timer was created.
        /// </summary>
        void Send_SelectChar_Req(params object[] args)
        {
            Message.Message_Login.Send_SelectChar_Req(GameManager.UserInfoMgr.MyCharID);
            MyDebug.FmLogW("P_MC_KickChar_Ack send Time:{0}", Time.realtimeSinceStartup);
        }

    }
}
