/*
 * Handles the gateway's login reply and picks the next login step. On failure it resets the
 * network manager's send/receive state and shows a message window for only two codes. On success
 * it records the login reply as the current send/receive state. It then either requests a new
 * character when the account has none, or adopts the first listed character and sends a
 * select-character request. The create-character and select-character reply handlers continue from
 * there.
 */
using System;
using inch.dramevo;


namespace ObraDor
{
    public class Process_P_GC_Login_Ack : Process_Base
    {

        public Process_P_GC_Login_Ack()
            : base(P_GC_Login_Ack.PROTO_ID, false)
        {
            new P_GC_Login_Ack();
        }

        public override void OnProcessSerMsg(ProtocolBase NetMsg)
        {
            // This runs before the code check, so the connect dialog is closed on every reply,
            // whether it reports success or failure.
            GameManager._GMgr.ClsMsgConnectDlg();
            P_GC_Login_Ack recMsg = NetMsg as P_GC_Login_Ack;

            MyDebug.FmLogW("Process_Login.P_GC_Login_Ack====>({0}){1}", recMsg.code.GetValue(), (Proto_Error_Enum)recMsg.code.GetValue());

            if (recMsg.code != (ushort)Proto_Error_Enum.PEE_SUCCESS)
            {
                // Every failure resets the send/receive state, including codes that the switch
                // below does not list.
                GameManager.NetMgr.Reset_SendRevMsgState();

                // Only an invalid token and a protocol mismatch show a message window, and both
                // target the login state. The other listed codes, and any unlisted code, end after
                // the reset.
                switch (recMsg.code.GetValue())
                {
                    case (ushort)Proto_Error_Enum.PEE_FAIL_ALREADY_LOGGED_IN:
                    case (ushort)Proto_Error_Enum.PEE_GATEWAY_FULL:
                        break;
                    case (ushort)Proto_Error_Enum.PEE_FAIL_INVALID_TOKEN:
                        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ErrorUserOrPass, GameStateEnum.GameState_GameLogin);
                        break;
                    case (ushort)Proto_Error_Enum.PEE_GATEWAY_BANNED:
                    case (ushort)Proto_Error_Enum.PEE_FAIL_LOGIN_COUNT_LIMIT:
                    case (ushort)Proto_Error_Enum.PEE_FAIL_ZONE_INCONSISTENT:
                    case (ushort)Proto_Error_Enum.PEE_FAIL_DEVICE_INCONSISTENT:
                    case (ushort)Proto_Error_Enum.PEE_FAIL:
                        break;
                    case (ushort)Proto_Error_Enum.PEE_FAIL_PROTOCOL:
                        GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ErrorVersion, GameStateEnum.GameState_GameLogin);
                        break;
                }
            }
            else
            {
                GameLogin.isShowGameZoneList = false;
                GameManager.NetMgr.Set_SendRevMsgState(P_GC_Login_Ack.PROTO_ID);
                // An empty character list means the account has no character yet, so one is
                // created instead of selected.
                if (recMsg.chars.Count == 0)
                {
                    P_CM_CreateChar_Req req = new P_CM_CreateChar_Req();
                    string defaultName = GameManager.UserInfoMgr.usernameStr;

                    // The default nickname is GameHelper.GetMd5HashFor16 of the username. It is
                    // stored locally, together with VIP level 0 and gender 0, before the server
                    // confirms the creation.
                    defaultName = GameHelper.GetMd5HashFor16(GameManager.UserInfoMgr.usernameStr);
                    req.nickname.SetValue(defaultName);
                    req.gender.SetValue((byte)UserGenderEnum.EN_UG_MALE);
                    GameManager.UserInfoMgr.MyNickName = defaultName;
                    GameManager.UserInfoMgr.VipLevel = 0;

                    GameManager.UserInfoMgr.MyGender = 0;
                    GameManager.NetMgr.SendNetMessage(req, false, false);
                    GameManager._GMgr.TryShowConnectDlg(true, false, 15000);

                }
                else
                {
                    // Only the first character is used; any further entries in chars are ignored.
                    CharBriefInfo charInfo = recMsg.chars[0];
                    MyDebug.FmLogW("count:{0},nickName:{1},userGender:{2},charID:{3}", recMsg.chars.Count, charInfo.nickname.GetValue(), charInfo.gender.GetValue(), charInfo.charID.GetValue());
                    GameManager.UserInfoMgr.MyNickName = charInfo.nickname.GetValue();
                    GameManager.UserInfoMgr.MyGender = charInfo.gender.GetValue();
                    GameManager.UserInfoMgr.MyCharID = charInfo.charID.GetValue();
                    GameManager.UserInfoMgr.VipLevel = charInfo.vipLevel.GetValue();
                    Message.Message_Login.Send_SelectChar_Req(charInfo.charID.GetValue());
                    FCSDK.Instance.LogEvent("login", "login");
                }
            }
        }

    }
}
