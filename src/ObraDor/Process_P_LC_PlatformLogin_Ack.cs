/*
 * Handles the reply to a platform login. On code zero it copies the user ID, zone list, username
 * and password field into the shared managers. Unless auto re-login is running, it then opens the
 * server list, passing true where the plain login passes false. Any other code only closes the
 * connecting dialog and logs.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_PlatformLogin_Ack: Process_Base
	{
		public Process_P_LC_PlatformLogin_Ack()
			:	base(2615,true)
		{
			ProtocolBase NetMsg = new P_LC_PlatformLogin_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_PlatformLogin_Ack ack = (P_LC_PlatformLogin_Ack)NetMsg;
			GameManager._GMgr.ClsMsgConnectDlg();
			
			UnityEngine.Debug.Log(string.Format("Process_NewLogin.P_LC_PlatformLogin_Ack====>({0}){1}",
                             (ack.code.GetValue()),(Proto_Error_Enum)(ack.code.GetValue())));
			
			if(ack.code.GetValue() == 0) 
			{
				GameManager.UserInfoMgr.UserID = ack.userID.GetValue();
				UnityEngine.Debug.Log(string.Format("P_LC_Login_Ack OK:userID:{0},zones({1}):[1]:",
				            ack.userID.GetValue(),ack.zones.Count));
				GameLogin.gameZoneInfoList = ack.zones;
				
				GameManager.UserInfoMgr.usernameStr = ack.username.GetValue();	
				
				UnityEngine.Debug.Log(string.Format("usernameStr: {0}",GameManager.UserInfoMgr.usernameStr));	
				
				GameManager.UserInfoMgr.pwdMd5Str = ack.password.GetValue();
				
				// Only a masked placeholder is printed, so the stored password value stays out of
				// the log.
				UnityEngine.Debug.Log("pwdMd5Str: ******");	
				
				GameLogin.isShowGameZoneList = true;
				if(GameManager.NetMgr.isAutoReLogin == false)
					GameLogin._gLogin.ChangeToServerList(true);
			}
			else
			{
			}
		}
	}
}
