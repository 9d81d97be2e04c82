// Stand-in of the Unity engine: UnityEngine.AssetBundle. A bundle is a plain JSON file in the
// stand-in's own format (README.md, "Bundle format"; read by BundleReader): its assets are a text
// asset, a blank texture or sound, a shader, a material, or a GameObject tree with its components
// and their field values; the first asset is mainAsset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public sealed class AssetBundle : Object
	{
		private List<Object> m_Assets = new List<Object>();

		private Object m_MainAsset;

		internal AssetBundle(List<Object> assets, Object mainAsset)
		{
			this.m_Assets = assets;
			this.m_MainAsset = mainAsset;
		}

		public Object mainAsset
		{
			get { return this.m_MainAsset; }
		}

		public static AssetBundle CreateFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Couldn't open file " + path);
				return null;
			}
			return AssetBundle.CreateFromMemoryImmediate(File.ReadAllBytes(path));
		}

		public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
		{
			try
			{
				return BundleReader.Read(binary);
			}
			catch (Exception e)
			{
				Debug.LogError("Error while loading AssetBundle: " + e.Message);
				return null;
			}
		}

		public Object[] LoadAll()
		{
			return this.LoadAll(typeof(Object));
		}

		public Object[] LoadAll(Type type)
		{
			List<Object> list = new List<Object>();
			foreach (Object o in this.m_Assets)
			{
				if (Object.IsAlive(o) && type.IsInstanceOfType(o))
				{
					list.Add(o);
				}
			}
			return list.ToArray();
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				foreach (Object o in this.m_Assets)
				{
					if (Object.IsAlive(o))
					{
						PlayerLoop.DestroyNow(o);
					}
				}
			}
			this.m_Assets = new List<Object>();
			this.m_MainAsset = null;
			PlayerLoop.DestroyNow(this);
		}
	}
}
