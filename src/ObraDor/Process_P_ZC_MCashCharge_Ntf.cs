/*
 * Credits a cash charge notice: the count is added as diamonds (cast to int) and added to the VIP
 * total, then the homeland UI refreshes its resource display.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_MCashCharge_Ntf : Process_Base
	{
		public Process_P_ZC_MCashCharge_Ntf() : base(468, false)
		{
			ProtocolBase newPB = new P_ZC_MCashCharge_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_MCashCharge_Ntf msg = (P_ZC_MCashCharge_Ntf) NetMsg;

			UserInfoManager infoMgr = GameManager.UserInfoMgr;
			infoMgr.GainDiamond((int)(msg.count.GetValue()));
			infoMgr.AddInVipTotalCash(msg.count.GetValue());

			HomelandUIMnger.BroadCast("OnResourceUpdate");
		}
	}
}
