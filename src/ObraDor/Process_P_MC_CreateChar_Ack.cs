/*
 * Handles the create-character reply. On success it stores the new character id, sends the
 * select-character request for that character and shows the connect dialog. It also flags this
 * login as a new character's and reports creation events through FCSDK. On failure it closes the
 * connect dialog and resets the send/receive state.
 */
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_MC_CreateChar_Ack : Process_Base
    {

        public Process_P_MC_CreateChar_Ack()
            : base(P_MC_CreateChar_Ack.PROTO_ID, false)
        {
            new P_MC_CreateChar_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            P_MC_CreateChar_Ack recMsg = NetMsg as P_MC_CreateChar_Ack;

            MyDebug.FmLogW("Process_Login.P_MC_CreateChar_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());

            if (recMsg.code == (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                GameManager.UserInfoMgr.MyCharID = recMsg.charID.GetValue();
                // The reply to this request goes to the select-character handler, the same handler
                // used when an existing character logs in.
                Message.Message_Login.Send_SelectChar_Req(recMsg.charID.GetValue());
                GameManager._GMgr.TryShowConnectDlg(true, false, 15000);

                GameManager.UserInfoMgr.FlagNewCharLogin = true;
                FCSDK.Instance.TrackCreateCharacter();
                FCSDK.Instance.LogEvent("registration", "registration");
            }
            else
            {
                GameManager._GMgr.ClsMsgConnectDlg();
                GameManager.NetMgr.Reset_SendRevMsgState();
            }
        }

    }
}
