// Stand-in of the Unity engine: UnityEngine.WaitForSeconds, resumes a coroutine after the given
// scaled time (Time.time) has passed.
namespace UnityEngine
{
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			this.m_Seconds = seconds;
		}
	}
}
