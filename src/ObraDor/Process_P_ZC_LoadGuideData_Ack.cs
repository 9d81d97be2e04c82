/*
 * Handles the guide data load reply, which decides how the player enters the homeland. On success
 * with data, the bytes are parsed into the guide controller and the scene changes to the homeland.
 * On codes 92 or 1, the main guide script is loaded instead, unless IDONTNEEDIT is set, in which
 * case the homeland is entered directly.
 */
using UnityEngine;
using inch.dramevo;

using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_LoadGuideData_Ack : Process_Base
	{
		public Process_P_ZC_LoadGuideData_Ack() : base(347, false)
		{
			ProtocolBase NetMsg = new P_ZC_LoadGuideData_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_LoadGuideData_Ack msg = (P_ZC_LoadGuideData_Ack)NetMsg;
			
			if((ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None)
			{
				// A successful reply with missing data neither parses anything nor changes the
				// scene.
				if(msg.data != null && msg.data.GetValue()!=null){
					Guide_Controller.ParseGuideData(msg.data.GetValue().ToArray());
					// IsEnterHomeland is set before ChangeScene on both paths that lead to the
					// homeland.
					GameManager.UserInfoMgr.IsEnterHomeland = true;
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                }
			}
			else if ((ushort)(msg.code) == 92 ||
			         (ushort)(msg.code) == 1)
			{
				if(Guide_Controller.IDONTNEEDIT == false)
				{
					Guide_Controller.LoadCurrMainGuideScript();
				}
				else
				{
					GameManager.UserInfoMgr.IsEnterHomeland = true;
                    GameManager.ChangeScene(GameStateEnum.GameState_GameHomeLand, LoadingUITypeEnum.Normal, false);
                }
			}
			
			Debug.FmLogW("Process_Quest.P_ZC_LoadGuideData_Ack====>{0}",msg.code.GetValue());
			
		}
	}
}
