/*
 * Builds the login-stage requests (account login, zone selection, game server login, character
 * selection, registration and platform login) plus two log notifications. Each sender fills a
 * request from its arguments or from GameManager.UserInfoMgr and sends it through NetMgr. Most
 * senders also open the connect dialog via TryShowConnectDlg and write a line to the system file
 * log. The methods are static and independent; callers decide the order of the login steps.
 */
using ObraDor;
using inch.dramevo;

namespace Message
{
    public class Message_Login
    {
        public Message_Login() { }
        /// <summary>
        /// When useMd5 is true, the password is replaced by GameHelper.GetMd5Hash(pwdStr) before
        /// sending. Otherwise pwdStr goes out unchanged, and the username is never transformed.
        /// </summary>
        public static void Send_CL_Login_Req(string usrName, string pwdStr, bool useMd5)
        {
            P_CL_Login_Req req = new P_CL_Login_Req();
            req.username.SetValue(usrName);
            string psdstring = pwdStr;
            if (useMd5)
            {
                psdstring = GameHelper.GetMd5Hash(pwdStr);
            }
            req.password.SetValue(psdstring);
            // Every P_CL_ request here passes true as the second SendNetMessage argument. The
            // other requests call it with one argument.
            GameManager.NetMgr.SendNetMessage(req,true);
            GameManager._GMgr.TryShowConnectDlg(true, false, 15000);
            FileLogDebug.WriteLog(FLTEnum.SysLog, "[NetLog]Send_CL_Login_Req");
        }

		/**
		  请求连接服务器
		 */
        public static void Send_CL_SelectZone_Req(GameZoneInfo zInfo)
        {
            P_CL_SelectZone_Req req = new P_CL_SelectZone_Req();
            // Handle, serial and zone id are copied unchanged from the chosen GameZoneInfo.
            req.managerHandle.SetValue(zInfo.managerHandle.GetValue());
            req.managerSerial.SetValue(zInfo.managerSerial.GetValue());
            req.zone.SetValue(zInfo.zoneID.GetValue());
            GameManager.NetMgr.SendNetMessage(req, true);
            FileLogDebug.WriteLog(FLTEnum.SysLog, "[NetLog]Send_CL_SelectZone_Req");
        }

        /// <summary>
        /// Logs into the game server using the username, user id and stored password string from
        /// UserInfoMgr, so those fields must already be filled.
        /// </summary>
        public static void Send_CG_Login_Req()
        { 
            // Fixed client version value written into the request.
            uint curVersion = 7008u;
            P_CG_Login_Req req = new P_CG_Login_Req();
            req.username.SetValue(GameManager.UserInfoMgr.usernameStr);
            req.userID.SetValue(GameManager.UserInfoMgr.UserID);
            req.version.SetValue(curVersion);
            req.password.SetValue(GameManager.UserInfoMgr.pwdMd5Str);
            // The mac field is filled with a fixed literal, not read from the device.
            req.mac.SetValue("192.168.0.129");
            GameManager.NetMgr.SendNetMessage(req);
			FileLogDebug.WriteLog(FLTEnum.SysLog, "[NetLog]Send_CG_Login_Req");
            // This sender opens the dialog after writing its log line and passes true as the
            // second argument, unlike the other login senders.
            GameManager._GMgr.TryShowConnectDlg(true,true,15000);
        }

        /// <summary>
        /// Selects a character by id and writes no log line.
        /// </summary>
        public static void Send_SelectChar_Req(uint charID)
        {
            P_CM_SelectChar_Req req = new P_CM_SelectChar_Req();
            req.charID.SetValue(charID);
            GameManager.NetMgr.SendNetMessage(req);
            GameManager._GMgr.TryShowConnectDlg(true, false, 15000);
        }

        /// <summary>
        /// The password is sent exactly as passed. Unlike Send_CL_Login_Req, there is no hashing
        /// option.
        /// </summary>
        public static void Send_RegistMember_Req(string nameStr, string pwdStr)
        {
            P_CL_RegistMember_Req req = new P_CL_RegistMember_Req();
            req.username.SetValue(nameStr);
            req.password.SetValue(pwdStr);
            GameManager.NetMgr.SendNetMessage(req,true);
            GameManager._GMgr.TryShowConnectDlg(false, false, 15000);
            FileLogDebug.WriteLog(FLTEnum.SysLog, "[NetLog]Send_RegistMember_Req");
        }

        /// <summary>
        /// Only the body branch matching pt is filled; any type other than FC portal or Facebook
        /// uses the selrivik body.
        /// </summary>
        public static void Send_CL_PlatformLogin_Req(string uid, string token, PlatformType pt)
        {
			P_CL_PlatformLogin_Req req = new P_CL_PlatformLogin_Req();
            // platformType is set for every branch, including the default one, as the byte value
            // of pt.
            req.validateInfo.platformType.SetValue((byte)pt);
            switch (pt)
            {
                case PlatformType.PT_FC_PORTAL:
                    req.validateInfo.body.fcportal = new PlatformValidateInfo.BODY.FCPortal();
                    req.validateInfo.body.fcportal.username.SetValue(uid);
                    req.validateInfo.body.fcportal.token.SetValue(token);
                    break;
                case PlatformType.PT_FACEBOOK:
                    req.validateInfo.body.facebook = new PlatformValidateInfo.BODY.FaceBook();
                    req.validateInfo.body.facebook.userId.SetValue(uid);
                    req.validateInfo.body.facebook.token.SetValue(token);
                    break;
                default:
                    req.validateInfo.body.selrivik = new PlatformValidateInfo.BODY.Fangun();
                    req.validateInfo.body.selrivik.Uin.SetValue(uid);
                    req.validateInfo.body.selrivik.SessionId.SetValue(token);
                    break;
            }  
            GameManager.NetMgr.SendNetMessage(req, true);
            GameManager._GMgr.TryShowConnectDlg(true, false, 15000);
            FileLogDebug.WriteLog(FLTEnum.SysLog, "[NetLog]P_CL_PlatformLogin_Req");
        }

        #region 日志通知

        /// <summary>
        /// Reports activation with the current time from TimeMgr.GetNowTime.
        /// </summary>
        public static void Send_Log_Activation_Ntf()
        {
            P_CZ_LogActivation_Ntf msg = new P_CZ_LogActivation_Ntf();
            msg.active_time.SetValue(GameManager.TimeMgr.GetNowTime());
            GameManager.NetMgr.SendNetMessage(msg);
        }


        /// <summary>
        /// Copies the eight device and app strings into logBaseData one to one and echoes them to
        /// the Unity console before sending.
        /// </summary>
        public static void Send_Log_Data_Ntf(string ip, string deviceModel, string osName, string osVersion, string macAddress, string udid, string appChannel, string appVersion)
        {
            P_CZ_LogData_Ntf msg = new P_CZ_LogData_Ntf();
            msg.logBaseData.ip.SetValue(ip);
            msg.logBaseData.device_model.SetValue(deviceModel);
            msg.logBaseData.os_name.SetValue(osName);
            msg.logBaseData.os_ver.SetValue(osVersion);
            msg.logBaseData.mac_addr.SetValue(macAddress);
            msg.logBaseData.udid.SetValue(udid);
            msg.logBaseData.app_channel.SetValue(appChannel);
            msg.logBaseData.app_ver.SetValue(appVersion);
            UnityEngine.Debug.Log(string.Format("Send_Log_Data : ip {0} device_mode {1} os_name {2} os_ver {3} mac_addr {4} udid {5} app_channel {6} app_ver {7}", ip, deviceModel, osName, osVersion, macAddress, udid, appChannel, appVersion));
            GameManager.NetMgr.SendNetMessage(msg);
        }

        #endregion 
    }
}
