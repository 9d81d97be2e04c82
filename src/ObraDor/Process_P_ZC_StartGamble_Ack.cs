/*
 * Handles the result of a gamble. After the code is logged, a success builds a CacinoItemInfo from
 * the returned item's ID, count and type and broadcasts it as OnResultAppear. A failure stops
 * after the log.
 */
using UnityEngine;

namespace ObraDor
{
	public class Process_P_ZC_StartGamble_Ack:Process_Base
	{
		public Process_P_ZC_StartGamble_Ack():base(201,false)
		{
			inch.dramevo.P_ZC_StartGamble_Ack value = new inch.dramevo.P_ZC_StartGamble_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
			inch.dramevo.P_ZC_StartGamble_Ack m = (inch.dramevo.P_ZC_StartGamble_Ack)NetMsg;
			MyDebug.FmLogW("Process_Building.P_ZC_StartGamble_Ack====>({0}){1}",m.code.GetValue(),(inch.dramevo.Proto_Error_Enum)m.code.GetValue());
			if(m.code.GetValue()!=(ushort)inch.dramevo.Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				return;
			}
			CacinoItemInfo info;
			info = new CacinoItemInfo ();
			// The ID and count are cast to int to fit CacinoItemInfo, while the type is copied as
			// its raw value.
			info.goodsId = (int)m.item.goodsID.GetValue ();
			info.goodNum = (int)m.item.goodsNum.GetValue ();
			info.goodType = m.item.goodsType.GetValue ();
			HomelandUIMnger.BroadCast("OnResultAppear", info);
			
		}
		#endregion

	}
}
