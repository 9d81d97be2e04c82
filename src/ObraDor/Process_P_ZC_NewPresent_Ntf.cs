/*
 * Adds a newly received present, deep-copied and wrapped in a PresentClient, to the shared present
 * list, then updates the gift count, gift effect and tip in the homeland UI.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_NewPresent_Ntf : Process_Base
	{
		
		public Process_P_ZC_NewPresent_Ntf()
			: base(351, false)
		{
			ProtocolBase NetMsg = new P_ZC_NewPresent_Ntf();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_NewPresent_Ntf msg = (P_ZC_NewPresent_Ntf) NetMsg;	
			
			// A notice without info skips all of this and only writes the log line.
			if(msg.info != null)
			{
				UserInfoManager.PresentClient presentTmp = new UserInfoManager.PresentClient(msg.info.DeepClone());
				UserInfoManager.PresentDataHolder.Add(presentTmp);
				
				HomelandUIMnger.ShowGiftCounts(GameManager.UserInfoMgr.GiftCount);
				HomelandUIMnger.ShowGiftEffect(true);
                HomelandUIMnger.ShowGiftTip();
            }
			
			Debug.FmLogW("Process_Login.P_ZC_NewPresent_Ntf====>");			
		}
	}
}
