// Stand-in of the Unity engine: UnityEngine.YieldInstruction, the base of what a coroutine yields.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
