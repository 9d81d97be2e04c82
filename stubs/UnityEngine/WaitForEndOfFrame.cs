// Stand-in of the Unity engine: UnityEngine.WaitForEndOfFrame, resumes a coroutine at the end of
// the frame (after LateUpdate and OnGUI).
namespace UnityEngine
{
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}
}
