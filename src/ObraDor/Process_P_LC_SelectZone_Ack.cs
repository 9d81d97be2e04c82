/*
 * Handles the zone selection reply by picking one gate server at random and storing its address
 * and port for the next connection step. Success with at least one gate sets try2CGLoginMsg and
 * returns early. Success with no gates shows a maintenance dialog. That case and every failure
 * code fall through to closing the dialog and resetting the send/receive state.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_LC_SelectZone_Ack : Process_Base
	{
		public Process_P_LC_SelectZone_Ack()
			:	base(2465,true)
		{
			ProtocolBase NetMsg = new P_LC_SelectZone_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_LC_SelectZone_Ack ack = (P_LC_SelectZone_Ack)NetMsg;

			Debug.FmLogW("Process_NewLogin.P_LC_SelectZone_Ack====>"+ack.code.GetValue());
			if(ack.code.GetValue() == 0) 
			{
				GameManager.NetMgr.Set_SendRevMsgState(2465, true);
				GameLogin.gateSrvInfoList = ack.gates;
				
				if(GameLogin.gateSrvInfoList.Count > 0) 
				{
					// Dividing ticks by 10,000,000 gives whole seconds, so two replies within the
					// same second use the same seed and choose the same gate.
					long iRand = System.DateTime.UtcNow.Ticks/10000000L;
					System.Random ran = new System.Random((int)iRand);
					// Next's upper bound is exclusive: with 3 gates, iTemp is 0, 1 or 2.
					int iTemp = ran.Next(0,GameLogin.gateSrvInfoList.Count);
					if(iTemp <GameLogin.gateSrvInfoList.Count) 
					{
						GameLogin.CntInfo_Select.m_sIp = GameLogin.gateSrvInfoList[iTemp].ip.GetValue();
						GameLogin.CntInfo_Select.m_iPort = (ushort)GameLogin.gateSrvInfoList[iTemp].port.GetValue();
						Debug.FmLogW("CntInfo_Select====>{0}:{1}",GameLogin.CntInfo_Select.m_sIp,GameLogin.CntInfo_Select.m_iPort);
                        GameLogin.try2CGLoginMsg = true;
					}
					return;
				}
				else 
				{
					GameManager._GMgr.ShowMsgServerIsMaintainDlg();
					Debug.FmLogW("Process_P_LC_SelectZone_Ack Error:GameLogin.gateSrvInfoList is empty");
				}
			}
			
			GameManager._GMgr.ClsMsgConnectDlg();
			GameManager.NetMgr.Reset_SendRevMsgState(0, true);
		}
	}
}
