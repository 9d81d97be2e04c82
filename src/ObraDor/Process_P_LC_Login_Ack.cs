/*
 * Handles the reply to a username/password login, closing the connecting dialog first in every
 * case. Code zero stores the user ID and zone list and opens the server list. Code five shows the
 * wrong-credentials dialog. Any other code shows a generic error dialog that names the code's enum
 * value.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_Login_Ack : Process_Base
	{
		public Process_P_LC_Login_Ack()
			:	base(2454,true)
		{
			ProtocolBase NetMsg = new P_LC_Login_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_Login_Ack ack = (P_LC_Login_Ack)NetMsg;
			GameManager._GMgr.ClsMsgConnectDlg();
			
			Debug.FmLogW("Process_NewLogin.P_LC_Login_Ack====>({0}){1}",
			             ack.code.GetValue(),(Proto_Error_NL_Enum)(ack.code.GetValue()));
			
			// Code 5 is tested before the catch-all branch so that it gets its own dialog instead
			// of the generic one.
			if(ack.code.GetValue() == 0) 
			{
				GameManager.NetMgr.Set_SendRevMsgState(2454, true);
				GameManager.UserInfoMgr.UserID = ack.userID.GetValue();
				Debug.FmLogW("P_LC_Login_Ack OK:userID:{0},zones({1}):[1]:", 
				             ack.userID.GetValue(),ack.zones.Count);
				GameLogin.gameZoneInfoList = ack.zones;
				
				GameLogin.isShowGameZoneList = true;
				// During automatic re-login, the zone list is still stored and flagged for
				// display, but the screen is not switched.
				if(GameManager.NetMgr.isAutoReLogin == false) 
					GameLogin._gLogin.ChangeToServerList(false);
			}
			else if(ack.code.GetValue() == 5) 
			{
				GameManager.NetMgr.Reset_SendRevMsgState(2453, true);
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_ErrorUserOrPass, GameStateEnum.GameState_None);
			}
			else
			{
				GameManager.NetMgr.Reset_SendRevMsgState(2453, true);
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_CommonErrorDlg, GameStateEnum.GameState_None, 
				                                    ((Proto_Error_NL_Enum)(ack.code.GetValue())).ToString());
			}
		}
	}
}
