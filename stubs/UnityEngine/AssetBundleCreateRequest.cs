// Stand-in of the Unity engine: UnityEngine.AssetBundleCreateRequest (done at once).
namespace UnityEngine
{
	public sealed class AssetBundleCreateRequest : AsyncOperation
	{
		private AssetBundle m_AssetBundle;

		internal AssetBundleCreateRequest(AssetBundle bundle)
		{
			this.m_AssetBundle = bundle;
			this.m_IsDone = true;
		}

		public AssetBundle assetBundle
		{
			get { return this.m_AssetBundle; }
		}
	}
}
