/*
 * Event for placing all units; its args hold no data.
 */
using UnityEngine;
namespace JokerEvent
{
	public class PutAllUnitsEvt : JEvent
	{
		public PutAllUnitsEvt():base(Joker_Event_Type.PutAllUnits)
		{
			arg = new PutAllUnitsEvtArgs();
		}
	}
	public class PutAllUnitsEvtArgs : EventArgs
	{
		public PutAllUnitsEvtArgs()
		{
		}
	}
}
