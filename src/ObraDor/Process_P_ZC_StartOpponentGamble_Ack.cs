/*
 * Handles the result of gambling at another player's casino. After the code is logged, a success
 * packs the returned item's ID, count and type into a CacinoItemInfo and broadcasts it as
 * OnResultAppear.
 */
using UnityEngine;

namespace ObraDor
{
	public class Process_P_ZC_StartOpponentGamble_Ack:Process_Base
	{
		public Process_P_ZC_StartOpponentGamble_Ack():base(448,false)
		{
			inch.dramevo.P_ZC_StartOpponentGamble_Ack value = new inch.dramevo.P_ZC_StartOpponentGamble_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_StartOpponentGamble_Ack m = (inch.dramevo.P_ZC_StartOpponentGamble_Ack)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_StartGamble_Ack====>({0}){1}",m.code.GetValue(),(inch.dramevo.Proto_Error_Enum)m.code.GetValue());
			if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				return;
			}
			// The item is packed the same way as in the own-casino gamble reply and sent under the
			// same event name, so listeners get the same shape from either.
			CacinoItemInfo info;
			info = new CacinoItemInfo ();
			info.goodsId = (int)m.item.goodsID.GetValue ();
			info.goodNum = (int)m.item.goodsNum.GetValue ();
			info.goodType = m.item.goodsType.GetValue ();
			HomelandUIMnger.BroadCast("OnResultAppear", info);
			
		}
		#endregion
		
	}
}
