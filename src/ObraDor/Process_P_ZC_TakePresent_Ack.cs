/*
 * On a successful take-present reply, passes the taken present IDs to UserInfoManager.OnTakeReward
 * and then broadcasts them to the homeland UI; the result code is logged in every case.
 */
using UnityEngine;
using inch.dramevo;
using Debug = ObraDor.MyDebug;

namespace ObraDor
{
	public class Process_P_ZC_TakePresent_Ack : Process_Base
	{
		
		public Process_P_ZC_TakePresent_Ack()
			: base(368, false)
		{
			ProtocolBase NetMsg = new P_ZC_TakePresent_Ack();
		}
		
		public override void OnProcessSerMsg(ProtocolBase NetMsg)
		{
			P_ZC_TakePresent_Ack msg = (P_ZC_TakePresent_Ack) NetMsg;

			if(( ushort)(msg.code) == (ushort)Proto_Error_Enum.Proto_Error_None )
			{
				UserInfoManager.OnTakeReward(msg.vecPresentID);
				
				HomelandUIMnger.BroadCast("OnSuccessTakePresent",msg.vecPresentID );	
			}
			else
			{
				
			}
			
			Debug.FmLogW("Process_Login.P_ZC_TakePresent_Ack====>{0}",msg.code.GetValue());
		}
	}
}
