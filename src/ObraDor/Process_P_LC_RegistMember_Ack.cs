/*
 * Handles the registration reply after closing the connecting dialog and logging the code. Success
 * switches from the register screen back to the login screen. Code 13 shows a user-exists dialog,
 * code 12 an invalid-username dialog, and any other code a generic error that names the enum
 * value.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_RegistMember_Ack : Process_Base
	{
		public Process_P_LC_RegistMember_Ack()
			:	base(2394,true)
		{
			ProtocolBase NetMsg = new P_LC_RegistMember_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_RegistMember_Ack ack = (P_LC_RegistMember_Ack)NetMsg;
			GameManager._GMgr.ClsMsgConnectDlg();
			
			Debug.FmLogW("Process_NewLogin.P_LC_RegistMember_Ack====>({0}){1}",
			             ack.code.GetValue(),(Proto_Error_NL_Enum)(ack.code.GetValue()));
			if(ack.code.GetValue() == 0) 
			{
				// The login UI may already be gone when the reply arrives; in that case the null
				// check skips the screen switch.
				if(GameLogin._gLogin != null)
					GameLogin._gLogin.RegisterUIToLoginUI();
				// Returning here keeps the error dialogs below from running on success.
				return;
			}
			
			if(ack.code.GetValue() == 13) 
			{
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_UserHasExist, GameStateEnum.GameState_GameLogin);
			}
			else if(ack.code.GetValue() == 12) 
			{
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_UserNameInVaild, GameStateEnum.GameState_GameLogin);
			}
			else
			{
				GameManager._GMgr.TryShowMessageWin(MsgDlgType_Enum.MsgDlgType_CommonErrorDlg, GameStateEnum.GameState_None, 
				                                    ((Proto_Error_NL_Enum)(ack.code.GetValue())).ToString());
			}
		}
	}
}
