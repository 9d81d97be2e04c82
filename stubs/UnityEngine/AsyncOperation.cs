// Stand-in of the Unity engine: UnityEngine.AsyncOperation, an operation that a coroutine can wait on.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone;

		public bool isDone { get { return this.m_IsDone; } }
	}
}
