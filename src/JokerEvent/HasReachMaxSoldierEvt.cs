/*
 * Event for reaching the soldier limit; its args hold no data.
 */
using UnityEngine;
namespace JokerEvent
{
	public class HasReachMaxSoldiersEvt : JEvent
	{
		public HasReachMaxSoldiersEvt():base(Joker_Event_Type.HasReachedMaxSoldier)
		{
			arg = new HasReachMaxSoldiersArgs();
		}
	}
	public class HasReachMaxSoldiersArgs : EventArgs
	{
		public HasReachMaxSoldiersArgs()
		{
		}
	}
}
