// Stand-in of the Unity engine: UnityEngine.WaitForFixedUpdate, resumes a coroutine after the next
// fixed step.
namespace UnityEngine
{
	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}
}
