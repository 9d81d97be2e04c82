// Stand-in of the Unity engine: UnityEngine.AssetBundleRequest (done at once).
namespace UnityEngine
{
	public sealed class AssetBundleRequest : AsyncOperation
	{
		private Object m_Asset;

		internal AssetBundleRequest(Object asset)
		{
			this.m_Asset = asset;
			this.m_IsDone = true;
		}

		public Object asset
		{
			get { return this.m_Asset; }
		}
	}
}
