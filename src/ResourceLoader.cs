/*
 * A singleton maps resource names to asset bundles listed in DependencyConfig.txt. It opens each
 * bundle synchronously after its dependencies and caches the main asset it reads. A bundle with
 * MaxReference above 1 stays open in a list sorted by size until its reference count reaches
 * MaxReference, or until it is evicted because more than 192 such bundles are open. Init must run
 * before Load, FindDeps or UnloadAll, since they all index mResInfos. Reset rebuilds everything by
 * unloading all bundles and calling Init again.
 */
using System.Collections.Generic;
using System.IO;
using System;
using UnityEngine;
using inch.mobile.utils;

public class ResourceLoader
{
    /// <summary>
    /// One record per config entry. The first three fields come from the config; the rest are
    /// runtime state. TryUnloadAssetBundle closes the bundle once RefCount reaches MaxReference, so
    /// a MaxReference of 1 closes it right after its first load. ResDeps holds indices into
    /// mResInfos.
    /// </summary>
    private struct ResInfo
    {
        public int MaxReference;
        public string ResPath;
        public short[] ResDeps;

        public int BundleSize;
        /// <summary>
        /// Non-null only while the bundle sits in mSortedOpenBundles. LoadAssetBundle sets it, and
        /// UnloadAssetBundle and UnloadAll clear it.
        /// </summary>
        public LinkedListNode<short> ListNode;
        public int RefCount;
        public AssetBundle Bundle;
        public UnityEngine.Object Resource;
    }

    /// <summary>
    /// Load evicts from the front of mSortedOpenBundles while it holds more than this many nodes.
    /// Only bundles with MaxReference above 1 ever enter that list, so others don't count toward
    /// the limit.
    /// </summary>
    private const int MaxOpenAssetBundle = 192;
    /// <summary>
    /// Init puts this segment between the root and the bundle name, and FindDepsRecursive cuts
    /// everything up to and including it.
    /// </summary>
    private const string findExcludeHead = "/Bundles/";

    public enum ResType
    {
        prefab = 0,
        pngTex = 1,
        tgaTex = 2,
        psdTex = 3,
        bmpTex = 4,
        exrTex = 5,
        material = 6,
        text = 7,
        wavAudio = 8,
        mp3Audio = 9,
        animation = 10,
        font = 11,
    }
    /// <summary>
    /// Indexed by (int)ResType, so the order must follow the enum values 0..11. A new ResType needs
    /// its extension at the matching position.
    /// </summary>
    string[] mExtensions = new string[] {
        ".prefab",
        ".png",
        ".tga",
        ".psd",
        ".bmp",
        ".exr",
        ".mat",
        ".txt",
        ".wav",
        ".mp3",
        ".anim",
        ".ttf"
    };

    /// <summary>
    /// Holds the lines of DatLocationCfg.txt, refilled by each ResetDatLoc call.
    /// </summary>
    HashSet<string> mDatLoc;

    string mResRoot;

    /// <summary>
    /// Key is the config path in the form CombineExtension builds, such as "Resources/X.prefab";
    /// value is the index into mResInfos. Dictionary.Add throws on a duplicate key, which is why
    /// Reset clears this map before Init.
    /// </summary>
    Dictionary<string, short> mResIndexMap;

    /// <summary>
    /// Open bundles with MaxReference above 1, in ascending BundleSize. mNodeBuffer is a pool of
    /// detached nodes that LoadAssetBundle reuses instead of allocating.
    /// </summary>
    LinkedList<short> mSortedOpenBundles;
    LinkedList<short> mNodeBuffer;

    ResInfo[] mResInfos;

    AssetBundle mBuildInRes;
    Dictionary<string, Shader> mShaderMap = new Dictionary<string, Shader>();
    AssetBundle mScripts;
    AssetBundle mShaders;

    static ResourceLoader smThis;

    bool shaderMapInited = false;

    private ResourceLoader() 
    {
        mDatLoc = new HashSet<string>();
        mResIndexMap = new Dictionary<string, short>();
        mSortedOpenBundles = new LinkedList<short>();
        mNodeBuffer = new LinkedList<short>();
    }

    public bool HasDatBeenUpdated(string datFile)
    {
        return mDatLoc.Contains(datFile);
    }

    /// <summary>
    /// 获取 ResourceLoader 单例
    /// </summary>
    /// <returns></returns>
    public static ResourceLoader getInstance() {
        if (smThis == null) {
            smThis = new ResourceLoader();
        }
        return smThis;
    }

    public void ResetDatLoc()
    {
        // A patched install reads configs and listed bundles from the local data root; otherwise
        // it reads them from streaming assets. Init relies on mResRoot being set here.
        if (Patcher.HasBeenUpdated)
        {
			mResRoot = Patcher.localDataRoot;
		}
		else
			mResRoot = Application.streamingAssetsPath;

		ReadLocCfg(mDatLoc, mResRoot + "/DatLocationCfg.txt");
    }
    /// <summary>
    /// 初始化 Loader
    /// </summary>
	public void Init() {

        ResetDatLoc();
		
		// The config has two sections, each ended by a ":" line. The first has "path,maxRef,size"
		// lines; voProcessed counts them. The second has one dependency line per resource, in the
		// same order. Example: "a.prefab,2,100", "b.mat,1,10", ":", "1", "" gives voProcessed 2
		// and four cfgLines. Resource 0 depends on 1, and resource 1 has no dependencies because
		// its line is empty.
		List<string> cfgLines = new List<string>();
		string cfgFile = mResRoot + "/DependencyConfig.txt";
		bool flagCount = false;			
		int voProcessed = 0;
		// A jar: URL can't be opened through File, so it is read with WWW, waiting until the
		// request finishes. On a WWW error cfgLines stays empty and no resources are registered.
		if (cfgFile.StartsWith("jar:"))
		{
			WWW taskwww = new WWW(cfgFile);
			while (!taskwww.isDone) ;
			if (string.IsNullOrEmpty(taskwww.error))
			{
				StringReader sr = new StringReader(taskwww.text);
				while (true) {
					string line = sr.ReadLine();
					if (line == ":")
					{
						if (flagCount)
							break;
						flagCount = true;
					}
					else if (line == null)
						break;
					else
					{
						if (!flagCount) voProcessed++;
						cfgLines.Add(line);
					}
				}
			}
			taskwww.Dispose();
		}
		else
		{
			StreamReader sr = File.OpenText(cfgFile);
			while (!sr.EndOfStream){
				string line = sr.ReadLine();
				if (line == ":")
				{
					if (flagCount)
						break;
					flagCount = true;
				}
				else
				{
					if (!flagCount) voProcessed++;
					cfgLines.Add(line);
				}
			}
			sr.Close();
		}
        
		int i = 0;
        int val;
        mResInfos = new ResInfo[voProcessed];
        for (; i < voProcessed; i++) {
            string[] conf = cfgLines[i].Split(new char[] { ',' });
            mResIndexMap.Add(conf[0], (short)i);
			mResInfos[i].ResPath = conf[0];
			// A MaxReference that doesn't parse falls back to 1, and a BundleSize that doesn't
			// parse falls back to 0.
			if (int.TryParse(conf[1], out val))
				mResInfos[i].MaxReference = val;
			else
				mResInfos[i].MaxReference = 1;
            if (int.TryParse(conf[2], out val))
                mResInfos[i].BundleSize = val;
            else
                mResInfos[i].BundleSize = 0;
			mResInfos[i].RefCount = 0;
			mResInfos[i].Bundle = null;
			mResInfos[i].Resource = null;
			mResInfos[i].ResDeps = null;
		}
        for (; i < cfgLines.Count; i++) {
            string line = cfgLines[i];
            if (!string.IsNullOrEmpty(line))
            {
                string[] dependencies = line.Split(new char[] { ',' });
                short[] depIndexes = new short[dependencies.Length];
                // Dependency line k belongs to resource k, so an index beyond mResInfos throws if
                // the second section has more lines than the first.
                mResInfos[i - voProcessed].ResDeps = depIndexes;

                int index = 0;
                foreach (string depStr in dependencies)
                {
                    short dep;
                    // An entry that doesn't parse keeps the array's default of 0.
                    if (short.TryParse(depStr, out dep))
                        depIndexes[index] = dep;
                    index++;
                }
            }
        }

		HashSet<string> locSet = new HashSet<string>();
		ReadLocCfg(locSet, mResRoot + "/ResLocationCfg.txt");
		for(i = 0; i < mResInfos.Length; i++)
		{
			string path = mResInfos[i].ResPath;
			
			// ResLocationCfg.txt lists the config paths whose bundles live under mResRoot; every
			// other bundle is read from streaming assets.
			string root = locSet.Contains (path) ? mResRoot : Application.streamingAssetsPath;
            // The string hash of the player's runtime (h = 31 * h + c): the same in every run, as the
            // bundle names need it; string.GetHashCode differs from one process to the next here.
            int pathHash = 0;
            foreach (char c in path)
            {
                pathHash = 31 * pathHash + c;
            }
            // Every config path must contain a '.', or Substring gets -1 and throws. For example,
            // "Resources/A.prefab" becomes root + "/Bundles/Resources/A_" + eight hex digits +
            // ".unity".
            int lastDot = path.LastIndexOf('.');
            path = path.Substring(0, lastDot);
            mResInfos[i].ResPath = root + findExcludeHead + path + "_" + pathHash.ToString("X8") + ".unity";   
		}

        // These three bundles load only when null, so after Reset nulls them, the next Init
        // reloads them. Bir always comes from streaming assets; Scripts and Shaders come from
        // mResRoot when ResLocationCfg lists them.
        if (mBuildInRes == null)
        {
                mBuildInRes = BlockLoad(Application.streamingAssetsPath + "/Bundles/Bir.unity");
        }
        if (mScripts == null)
        {
            if (locSet.Contains("Scripts"))
                mScripts = BlockLoad(mResRoot + "/Bundles/Scripts.unity");
            else
                mScripts = BlockLoad(Application.streamingAssetsPath + "/Bundles/Scripts.unity");
        }
        if (mShaders == null)
        {
            if (locSet.Contains("Shaders"))
                mShaders = BlockLoad(mResRoot + "/Bundles/Shaders.unity");
            else
                mShaders = BlockLoad(Application.streamingAssetsPath + "/Bundles/Shaders.unity");
        }
    }

    /// <summary>
    /// Instantiates each object in the Bir bundle and copies every shader from its ShaderPack
    /// component into mShaderMap by name, then destroys the temporary object. Dictionary.Add throws
    /// if two shaders share a name. shaderMapInited is set only after the loop completes.
    /// </summary>
    private void InitShaderMap()
    {
        mShaderMap.Clear();
        if(mBuildInRes == null){
            mBuildInRes = BlockLoad(Application.streamingAssetsPath + "/Bundles/Bir.unity");
        }
		UnityEngine.Object[] arr = mBuildInRes.LoadAll();

        foreach (UnityEngine.Object itm in arr)
        {
            GameObject t_obj = GameObject.Instantiate(itm) as GameObject;
            if (t_obj != null)
            {
                ShaderPack ft = t_obj.GetComponent<ShaderPack>();
                if (ft != null)
                {
                    foreach (Shader shader in ft.Shaders)
                    {
                        mShaderMap.Add(shader.name, GameObject.Instantiate(shader) as Shader);
                    }
                }
            }
            GameObject.DestroyImmediate(t_obj);
        }
        shaderMapInited = true;
    }

    /// <summary>
    /// Find shader in the methode of readonly cache.
    /// </summary>
    /// <param name="shadername">shader name.</param>
    /// <returns></returns>
    public Shader FindShader(string shadername)
    {
        if (!shaderMapInited)
        {
            InitShaderMap();
        }
        if (!mShaderMap.ContainsKey(shadername))
        {
            return null;
        }
        else
            return mShaderMap[shadername];
    }
	
	/// <summary>
	/// Clears the set and then adds every line of the file. A missing local file or a WWW error
	/// leaves the set empty, and a null set or empty path leaves it untouched.
	/// </summary>
	void ReadLocCfg(HashSet<string> locSet, string cfgFile){
		if (locSet == null || string.IsNullOrEmpty(cfgFile))
		return;
		locSet.Clear();
		if (cfgFile.StartsWith("jar:"))
		{
			WWW taskwww = new WWW(cfgFile);
			while (!taskwww.isDone);
			if (string.IsNullOrEmpty(taskwww.error))
			{
				StringReader sr = new StringReader(taskwww.text);
				string name = null;
				while (true) {
					name = sr.ReadLine();
					if (name == null)
						break;
					locSet.Add(name);
				}
			}
			taskwww.Dispose();
		}
		else if (File.Exists(cfgFile))
		{
			StreamReader locationCfg = File.OpenText(cfgFile);
			while (!locationCfg.EndOfStream)
			{
				locSet.Add (locationCfg.ReadLine());
			}
			locationCfg.Close();
		}
	}

    /// <summary>
    /// 完全重設ResourceLoader
    /// </summary>
    public void Reset()
    {
        // The map is cleared first because Init adds every key again. UnloadAll runs before Init
        // because it walks the mResInfos array built by the previous Init.
        mResIndexMap.Clear();
        UnloadAll(true);
        Init();
    }

    /// <summary>
    /// 卸载所有资源，注意：如果外部持有资源引用会导致无法卸载。
    /// </summary>
    public void UnloadAll(bool unloadDefault = false)
    {
        // Bir, Scripts and Shaders are unloaded only on request, with Unload(true), which also
        // destroys the objects loaded from them.
        if (unloadDefault)
        {
            if (mBuildInRes != null)
            {
                mBuildInRes.Unload(true);
                mBuildInRes = null;
            }
            if (mScripts != null)
            {
                mScripts.Unload(true);
                mScripts = null;
            }
            if (mShaders != null)
            {
                mShaders.Unload(true);
                mShaders = null;
            }
        }
        
		int bundleCount = mResInfos.Length;
		for (int i = 0; i < bundleCount; i++) {
			// Destroys each cached main asset, allowing asset destruction, and closes each bundle
			// with Unload(true).
			UnityEngine.Object.DestroyImmediate(mResInfos[i].Resource, true);
            mResInfos[i].Resource = null;
            mResInfos[i].RefCount = 0;
            if (mResInfos[i].Bundle != null) {
                mResInfos[i].Bundle.Unload(true);
                mResInfos[i].Bundle = null;
            }
            mResInfos[i].ListNode = null;
        }

        // Moves every node back to the pool; their ListNode fields were already cleared in the
        // loop above.
        while (mSortedOpenBundles.Count > 0) {
            LinkedListNode<short> node = mSortedOpenBundles.Last;
            mSortedOpenBundles.RemoveLast();
            mNodeBuffer.AddLast(node);
        }
    }

    /// <summary>
    /// Returns the cached main asset if it is still alive. Otherwise it opens the bundle chain,
    /// reads mainAsset and caches it, then lets TryUnloadAssetBundle close bundles whose count has
    /// reached MaxReference. It returns null for an unknown name or a failed bundle. A cache hit
    /// changes no counts, so with MaxReference 3 a bundle closes on the third uncached load.
    /// </summary>
    public UnityEngine.Object Load(string resName, ResourceLoader.ResType resType)
    {        
        UnityEngine.Object res = null;

        short index;
        string combinedName = CombineExtension(resName, resType);

        if(mResIndexMap.TryGetValue(combinedName, out index)){
            res = mResInfos[index].Resource;
            if (res == null) { // Nobody held this resource, we need load it.
                // 1. Make sure all dependent bundles are loaded
                // 3. Bundle may be already loaded but resource has no reference at this moment, we need to balance bundle life cycle

                LoadAssetBundle(index);
                if (mResInfos[index].Bundle != null) {
                    res = mResInfos[index].Resource = mResInfos[index].Bundle.mainAsset;
                }

                // UnloadAssetBundle uses Unload(false), so the asset cached above survives its
                // bundle closing.
                TryUnloadAssetBundle(index);
                // First is the smallest BundleSize, so the smallest open bundles are evicted
                // first.
                while (mSortedOpenBundles.Count > MaxOpenAssetBundle) { //too many bundles opened, close some bundle to avoid memory overload
                	LinkedListNode<short> first = mSortedOpenBundles.First;
					UnloadAssetBundle(first.Value);
                }
            }
        }
        return res;
    }

    /// <summary>
    /// 根据枚举组合文件后缀
    /// </summary>
    /// <returns>最终的文件后缀名</returns>
    /// <param name="resType">资源枚举类型</param>	
    private string CombineExtension(string resName, ResourceLoader.ResType resType)
    {
        // For example, ("UI/Panel", ResType.prefab) gives "Resources/UI/Panel.prefab".
        return "Resources/" + resName + mExtensions[(int)resType];
    }

    /// <summary>
    /// Opens dependencies depth first before the bundle itself. Every call adds 1 to RefCount, even
    /// if the bundle was already open, so a dependency reached by two paths counts twice.
    /// </summary>
    void LoadAssetBundle(short index) {
        short[] deps = mResInfos[index].ResDeps;
        if (deps != null) {
            foreach (short d in deps) {
                LoadAssetBundle(d);
            }
        }
        if (mResInfos[index].Bundle == null) {
            mResInfos[index].Bundle = BlockLoad(mResInfos[index].ResPath);
            // The ListNode check keeps a bundle from entering the list twice.
            if (mResInfos[index].MaxReference > 1 && mResInfos[index].ListNode == null) {//need other bundle reference, put it to monitor queue , high priority bundle put to front
                LinkedListNode<short> node;
                if (mNodeBuffer.Count == 0) {
                    node = new LinkedListNode<short>(index);
                }
                else {
                    node = mNodeBuffer.Last;
                    mNodeBuffer.RemoveLast();
                    node.Value = index;
                }
                mResInfos[index].ListNode = node;
                int size = mResInfos[index].BundleSize;
                LinkedListNode<short> oele = mSortedOpenBundles.First;
                // Stops at the first node with a strictly larger size, so a new bundle goes after
                // existing ones of equal size. With sizes 10, 20, 20, 30, a new 20 lands before
                // the 30.
                for (; oele != null; oele = oele.Next)
                {
                    if (mResInfos[oele.Value].BundleSize > size)
                        break;
                }
                if (oele == null)
                    mSortedOpenBundles.AddLast(node);
                else
                    mSortedOpenBundles.AddBefore(oele, node);
            }
        }
        mResInfos[index].RefCount += 1;
    }

    void UnloadAssetBundle(short index) {
        // Resets the count, removes the bundle from the size list and returns its node to the
        // pool.
        mResInfos[index].RefCount = 0;
        if (mResInfos[index].ListNode != null) {
            LinkedListNode<short> node = mResInfos[index].ListNode;
            mSortedOpenBundles.Remove(node);
            mNodeBuffer.AddLast(node);
            mResInfos[index].ListNode = null;
        }
        if (mResInfos[index].Bundle != null) {
            mResInfos[index].Bundle.Unload(false);
            mResInfos[index].Bundle = null;
        }
    }

    void TryUnloadAssetBundle(short index) {
        // Checks the bundle itself and then walks the same dependency tree as LoadAssetBundle, so
        // every count raised by a load is checked.
        if (mResInfos[index].RefCount >= mResInfos[index].MaxReference) {
            UnloadAssetBundle(index);
        }
        short[] deps = mResInfos[index].ResDeps;
        if (deps != null) {
            foreach (short d in deps) {
                TryUnloadAssetBundle(d);
            }
        }
    }

    /// <summary>
    /// Waits until download progress reaches 1 and returns null if the request reported an error.
    /// </summary>
    AssetBundle WWWBlockLoad(string path) {
        AssetBundle bundle = null;
        WWW www = new WWW(path);
        while (www.progress < 1.0f);
        if (string.IsNullOrEmpty(www.error)) {
            bundle = www.assetBundle;
        }
        return bundle;
    }

    AssetBundle BlockLoad(string path) {
		
		if (path.StartsWith("jar:"))
		{
			int split = path.IndexOf("assets");
			if (split >= 0)
			{
				string innerAssetPath = path.Substring(split + 7);
				byte[] assetData = FCUtils.Instance.GetAssetsData(innerAssetPath);
				if (assetData != null)
					return AssetBundle.CreateFromMemoryImmediate(assetData);
			}
		}
		else
			return AssetBundle.CreateFromFile(path);
        return null;
    }

    /// <summary>
    /// 查找资源所依赖的AssetBundle文件名
    /// </summary>
    /// <param name="resName">资源名，不包含任何扩展字符 </param>
    /// <param name="resType">资源类型</param>
    /// <returns>存储于目标AssetBundle文件中的资源名列表</returns>
    public List<string> FindDeps(string resName, ResourceLoader.ResType resType) 
    {
        List<string> res = new List<string>();
        UnityEngine.Object obj = null;

        short index;
        string combinedName = CombineExtension(resName, resType);

        if(mResIndexMap.TryGetValue(combinedName, out index)){
            obj = mResInfos[index].Resource;
            if (obj == null) {
                FindDepsRecursive(index, res);
            }
        }
        return res;
    }

    void FindDepsRecursive(short index, List<string> result) 
    {
        short[] deps = mResInfos[index].ResDeps;
        string p = mResInfos[index].ResPath;
        // For example, ".../Bundles/Resources/A_0000ABCD.unity" becomes
        // "Resources/A_0000ABCD.unity".
        int portIndex = p.IndexOf(findExcludeHead) + findExcludeHead.Length;
        p = p.Substring(portIndex, p.Length - portIndex);
        result.Add(p);
        if (deps != null) {
            foreach (short d in deps) {
                FindDepsRecursive(d, result);
            }
        }
    }
}
