/*
 * Handles the army power query reply with an empty OnProcessSerMsg, so the message is accepted but
 * none of its contents are read.
 */
using UnityEngine;

namespace ObraDor
{
    public class Process_P_ZC_QueryArmyPower_Ack : Process_Base
    {
		public Process_P_ZC_QueryArmyPower_Ack():base(581,false)
		{
			inch.dramevo.P_ZC_QueryArmyPower_Ack value = new inch.dramevo.P_ZC_QueryArmyPower_Ack ();
		}
		
		#region implemented abstract members of Process_Base
		
		public override void OnProcessSerMsg (inch.dramevo.ProtocolBase NetMsg)
		{
		}
		
		#endregion
    }
}
