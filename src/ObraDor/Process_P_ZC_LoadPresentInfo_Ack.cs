/*
 * Replaces the shared present list with the presents from a successful load reply, wrapping each
 * in a PresentClient, then clears the loading flag.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_LoadPresentInfo_Ack : Process_Base
	{
		public Process_P_ZC_LoadPresentInfo_Ack()
			:base((ushort)352, false)
		{
			ProtocolBase NetMsg = new P_ZC_LoadPresentInfo_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_LoadPresentInfo_Ack msg = (P_ZC_LoadPresentInfo_Ack) NetMsg;
			
			if(( ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				UserInfoManager.PresentDataHolder.Clear();
				foreach(PresentData data in msg.presents)
				{
					UserInfoManager.PresentClient presentTmp = new UserInfoManager.PresentClient(data);
					UserInfoManager.PresentDataHolder.Add(presentTmp);		
				}
				// Only this success path clears the flag, so after a failure code it stays set.
				UserInfoManager.IsLoadingPresentInfo = false;
			}
			else
			{
				
			}
		}
	}
}
