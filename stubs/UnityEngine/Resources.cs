// Stand-in of the Unity engine: UnityEngine.Resources. There is no built-in resource folder here.
namespace UnityEngine
{
	public sealed class Resources
	{
		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			op.m_IsDone = true;
			return op;
		}
	}
}
