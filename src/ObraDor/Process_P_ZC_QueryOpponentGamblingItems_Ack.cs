/*
 * Handles the reply to a query for another player's gambling items. On success it replaces the
 * static opponent list on CacinoBuilding with the returned entries. Otherwise it only logs the
 * error code.
 */
using UnityEngine;
using inch.dramevo;

namespace ObraDor
{
	public class Process_P_ZC_QueryOpponentGamblingItems_Ack:Process_Base
	{




		public Process_P_ZC_QueryOpponentGamblingItems_Ack():base(112,false)
		{
			P_ZC_QueryOpponentGamblingItems_Ack value = new P_ZC_QueryOpponentGamblingItems_Ack();
		}
		#region implemented abstract members of Process_Base
		public override void OnProcessSerMsg (ProtocolBase NetMsg)
		{
			P_ZC_QueryOpponentGamblingItems_Ack m = (P_ZC_QueryOpponentGamblingItems_Ack)NetMsg;

			if(m.code.GetValue()==(ushort)Proto_Error_Enum.Proto_Error_Enum_SUCCESS)
			{
				Debug.Log ("------ refresh other's casino ack ------");
					// Clearing before AddRange keeps old opponent items from mixing with the new
					// set.
					CacinoBuilding.OtherGamblingGoodList.Clear ();
				CacinoBuilding.OtherGamblingGoodList.AddRange (m.vecGamblingInfos);
			} else {
				Debug.Log ("refresh other's casino error: " + m.code.GetValue ());
			}
		}
		#endregion
	}
}
