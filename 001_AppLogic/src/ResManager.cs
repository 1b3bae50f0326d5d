/*
 * Runs a startup update pass for asset bundles and then serves assets from the bundles it has
 * cached. The Start coroutine reads the cached version file, compares it with the version shipped
 * in StreamingAssets, and on a newer shipped version unpacks the shipped bundles into the
 * persistent cache. It then checks the remote version file and downloads the bundles whose hash
 * changed. Both transfers go through a shared request queue that FixedUpdate pumps, and
 * decompression runs on thread-pool workers. The coroutine waits until totalSizeUpdated reaches
 * totalSize or the failure flag is set. LoadInit then loads the dependency manifest and sets
 * m_Init, which stops the queue and enables LoadAsset and the other loaders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Base;
using Data;
using LitJson;
using Network;
using UnityEngine;
using UnityEngine.Events;
using Debug = UnityEngine.Debug;
using Object = UnityEngine.Object;
using Time = UnityEngine.Time;

/// <summary>
/// Single scene-persistent component: reached through Instance, which creates it on first use so
/// that Unity starts the update coroutine, then queried through CurUpdateStep and CurUpdateResult
/// until the step is Finish.
/// </summary>
public class ResManager:MonoBehaviour
{
    #region define
    /// <summary>
    /// Chooses bundle handling in LoadAssetFromFile: Single unloads the bundle right after taking
    /// the asset, Multi keeps it in the bundle cache for further loads, and Scene only caches the
    /// bundle and returns no asset.
    /// </summary>
    public enum AssetLoadType
    {
        None,
        Single,
        Multi,
        Scene,
    }

    /// <summary>
    /// 目标平台
    /// </summary>
    public enum TargetPlatform {
        StandaloneWindows,
        Android,
        iOS,
        StandaloneOSXIntel
    }

    //物体加载完成回调函数
    public delegate void LoadResourceFinish(GameObject resObj, object[] param = null);        

    /// <summary>
    /// Progress reported by CurUpdateStep; Start moves through these roughly in order and always
    /// ends on Finish, whether the pass succeeded or failed.
    /// </summary>
    public enum UpdateStep
    {
        None,

        ReleaseRes,
        CheckVersion,
        GetFileList,
        CompareRes,
        DownloadRes,
        PrepareResources,
        Finish
    }

    /// <summary>
    /// Outcome left in CurUpdateResult once the step reaches Finish; each failure value names the
    /// file or phase that stopped the pass in Start or LoadInit.
    /// </summary>
    public enum UpdateResult
    {
        None,
        Success,

        GetVersionFileFail,
        GetVersionFileFormatFail,

        GetCacheDependFileFail,
        GetCacheUpdateFileFail, 

        GetLoacalDependFileFail,
        GetLoacalFileFail, 

        GetRemoteDependFileFail,
        GetRemoteUpdateFileFail, 
        DownloadFail,

        GenerateVersionFileFail,

        PrepareResourcesFail,

        //程序远程配置中的程序版本号和ab资源版本号 不一致
        CheckRemoteVersionNumNotConsistency,

        //更新App
        ForceUpdateAppVersion
    }
    #endregion define

    #region cache variable
    //已加载的非单例资源缓存列表
    readonly Dictionary<string, UnityEngine.Object> m_DicSingleAssetCache = new Dictionary<string, UnityEngine.Object>();

    //单例资源使用AssetBundle缓存i列表
    readonly Dictionary<string, AssetBundle> m_DicAssetBundleCache = new Dictionary<string, AssetBundle>();
    #endregion

    #region public variable

    //文本标识
    public static string updateInfoFileName = "UpdateInfo.txt";
    /// <summary>
    /// Holds a line of the form app version, tab, resource version, parsed by TryGetVersionNumber
    /// and written by UpdateLastVersion.
    /// </summary>
    public static string versionInfoFileName = "VersionInfo.txt";
    /// <summary>
    /// Named here but not read by any method in this class.
    /// </summary>
    public static string packageInfoFileName = "PackageInfo.txt";

    /// <summary>
    /// Appended to every bundle name by PathToAssetBundleName, and so part of each cache file name
    /// and manifest key.
    /// </summary>
    public static string bundleExtName = ".assetbundle";
    /// <summary>
    /// Compressed bundles are fetched as bundle name plus this suffix and stored decompressed
    /// without it.
    /// </summary>
    public static string zipExtName = ".z";
    //资源路径
    public static readonly string resDataFolder = "AssetBundle/";
	public static string versionConfigFolder = "VersionConfig/";
    public static readonly string abAssetFolder = "AB";
    public static string atlasPath = abAssetFolder + "/Textures/Atlas/";

    public static string assetbundlemanifestName = "assetbundlemanifest";
    public static string assetsFolder = "Assets";
    public static readonly string sceneAssetFolder = "Scenes";

    /// <summary>
    /// Separator between the app version and the resource version in the version file, e.g. "1.2.0"
    /// tab "15".
    /// </summary>
    public static char versionSplitChar = '\t';

    public static string abConfigName = "ABConfig";
    public static string debugABConfigName = "Debug_ABConfig";
    
    private string m_BinVersionNumberRemote = string.Empty;
    private string m_BinVersionNumberCache = string.Empty;
    /// <summary>
    /// Byte counters the Start wait loops compare; worker threads and ProcessingSucceed adjust
    /// totalSizeUpdated under m_lockObjTotalSizeUpdate.
    /// </summary>
    public int totalSizeUpdated = 0;
    public int totalSize = 0;
    #endregion public variable

    #region private variable

    private static ResManager m_instance;
    //加载资源完成的消息回调
    public static UnityAction onPrepareResources;

    //资源版本号
    private int m_ResVersionNumberRemote = 0;
    /// <summary>
    /// -1 means no usable cache, either no version file or a cache just wiped for unpacking;
    /// several branches in Start test for it.
    /// </summary>
    private int m_ResVersionNumberCache = 0;

    //资源更新列表
    private List<BundleUpdateInfo> m_UpdateInfoRemote = null;
    /// <summary>
    /// Last parsed update-info document; GetBundleUpdateInfo sets it as a side effect and
    /// UpdateLastVersion saves it as the cached update info.
    /// </summary>
    private VersionUpdateInfo m_VersionUpdateInfoRemote = null;
    private readonly Dictionary<string, BundleUpdateInfo> m_UpdateInfoRemoteDict = new Dictionary<string, BundleUpdateInfo>();

    //assetbundle资源依赖表
    private AssetBundleManifest m_Manifest = null;
    //资源下载文件
    private class WWWRequest
    {
        public string bundleName;
        public string url;
        /// <summary>
        /// Expected byte size from the update info; once the file is written its full value is
        /// credited to totalSizeUpdated.
        /// </summary>
        public int size;
        /// <summary>
        /// This request's share of totalSizeUpdated so far, so progress updates can replace its
        /// earlier contribution instead of adding twice.
        /// </summary>
        public int sizeUpdated;
        /// <summary>
        /// Incremented by each CreatWWW call, so it counts attempts, not retries.
        /// </summary>
        public int triedTimes;
        public WWW www = null;
        /// <summary>
        /// Expected MD5 hex string; empty for unpacking shipped files, which skips the hash check
        /// in ProcessingSucceed.
        /// </summary>
        public string fileMd5;

        public WWWRequest(string _bundleName, string _url, int _size)
        {
            bundleName = _bundleName;
            url = _url;
            size = _size;
            fileMd5 = string.Empty;
        }
        public WWWRequest(string _bundleName, string _url, int _size,string md5Value)
        {
            bundleName = _bundleName;
            url = _url;
            size = _size;
            fileMd5 = md5Value;
        }
        /// <summary>
        /// Starts a fresh transfer for the same URL; the retry path calls it again on the same
        /// request object.
        /// </summary>
        public void CreatWWW()
        {
            triedTimes++;
            www = new WWW(url);
        }
    }
    /// <summary>
    /// Requests with a live transfer, capped at downloadThreadsCount by FixedUpdate;
    /// m_WaitingRequests holds those not yet started.
    /// </summary>
    private readonly List<WWWRequest> m_ProcessingRequest = new List<WWWRequest>();
    private readonly List<WWWRequest> m_WaitingRequests = new List<WWWRequest>();

    private string m_DonwloadRootUrlOrigin;
    private string m_DownloadRootUrl = "http://res.example:9900/";
    private string m_DownloadRootUrlVersionFile;
    private string m_LocalRootUrl;
    private string m_LocalRootUrlVersionFile;
    /// <summary>
    /// Extra attempts after the first: with 2, a file gets at most three transfers before the whole
    /// pass fails.
    /// </summary>
    private int downloadRetryTime = 2;
    /// <summary>
    /// Number of transfers FixedUpdate keeps running at the same time.
    /// </summary>
    private int downloadThreadsCount = 3;
    private TargetPlatform m_CurPlatform;
    private bool m_Init;
    /// <summary>
    /// Set by a failed download, a path outside the cache root, or a failed decompression; it stops
    /// queue pumping and ends the Start wait loops, which then copy m_DecompressFaildError into the
    /// log.
    /// </summary>
    private bool m_DecompressFaild;
    private string m_DecompressFaildError = string.Empty;
    /// <summary>
    /// Guards totalSizeUpdated, which is changed both on the main thread and inside thread-pool
    /// callbacks.
    /// </summary>
    private object m_lockObjTotalSizeUpdate = new object();
    #endregion private variable
    

    /// <summary>
    /// Reuses a ResManager already in the scene, or creates one on a new GameObject kept across
    /// scene loads; adding the component is what triggers Start and so the whole update pass.
    /// </summary>
    public static ResManager Instance
    {
        get
        {
            if (null == m_instance)
            {
                m_instance = FindObjectOfType(typeof(ResManager)) as ResManager;
                if (null == m_instance)
                {
                    GameObject go = new GameObject("ResManager");
                    DontDestroyOnLoad(go);
                    m_instance = go.AddComponent<ResManager>();
                }
            }
            return m_instance;
        }
    }

    /// <summary>
    /// Touches Instance only for its side effect of creating the manager and starting the update.
    /// </summary>
    public static void Init()
    {
        var _ = Instance;
    }

    /// <summary>
    /// Prefixes the path with "AB/", so "UI/Panel" becomes "AB/UI/Panel"; the same wrapped string
    /// is the asset-cache key and, after PathToAssetBundleNameEx, the bundle name.
    /// </summary>
    public static T LoadAsset<T>(string path) where T : UnityEngine.Object
    {
        path = WrapAbPath(path);
        T obj = LoadAssetInternal<T>(path);
        return obj;
    }

    // 可以一次加载多个同名asset
    public static T LoadAssetMulti<T>(string path) where T : UnityEngine.Object
    {
        path = WrapAbPath(path);
        T obj = LoadAssetInternal<T>(path, AssetLoadType.Multi);
        return obj;
    }

    /// <summary>
    /// Prefixes with "Scenes/" and loads the scene bundle in Scene mode; true means that bundle is
    /// now held in the bundle cache.
    /// </summary>
    public static bool LoadAsssetScene(string path)
    {
        path = WrapSceneAbPath(path);
        return LoadAssetSceneInternal(path);
    }

    /// <summary>
    /// Takes the variable by ref so the caller's reference is set to null after the destroy call.
    /// </summary>
    public static void DestroyResource(ref GameObject obj, bool bImmediate = false)
    {
        if (null != obj)
        {
            if (!bImmediate)
            {
                Object.Destroy(obj);
            }
            else
            {
                Object.DestroyImmediate(obj);
            }
            obj = null;
        }
    }

    private static T LoadAssetInternal<T>(string path, AssetLoadType loadType = AssetLoadType.Single) where T : UnityEngine.Object
    {
        return Instance.LoadWWWAsset<T>(path, loadType);
    }

    /// <summary>
    /// Scene mode returns no asset, so success is judged by whether the bundle ended up in
    /// m_DicAssetBundleCache.
    /// </summary>
    private static bool LoadAssetSceneInternal(string path)
    {
        var scene = LoadAssetInternal<UnityEngine.Object>(path, AssetLoadType.Scene);
        return scene || Instance.LoadAssetBundleFromeCache(PathToAssetBundleNameEx(path));
    }
    

    /// <summary>
    /// Asset-cache hits skip every bundle lookup; a hit whose stored object is of another type
    /// comes back as null through the as cast.
    /// </summary>
    private T LoadWWWAsset<T>(string path, AssetLoadType loadType = AssetLoadType.Single) where T : UnityEngine.Object
    {
        if (m_DicSingleAssetCache.ContainsKey(path))
        {
            return m_DicSingleAssetCache[path] as T;
        }
        string shortPath = PathToAssetBundleNameEx(path);
        T obj = LoadAssetFromFile<T>(shortPath, path, loadType);
        return obj;
    }

    //从AssetBundle中加载资源
    private T LoadAssetFromFile<T>(string bundleName, string path, AssetLoadType loadType = AssetLoadType.Single) where T : UnityEngine.Object
    {
        // Every dependency is loaded from the persistent cache and kept in the bundle cache before
        // the requested bundle, so references inside it can resolve; the first dependency that
        // fails aborts the load with null.
        var dependList = GetDependList(bundleName);
        foreach (var depend in dependList)
        {
            if (!m_DicAssetBundleCache.ContainsKey(depend))
            {
                string cachePath = FormatResCachePath(depend);
                var dependIns = AssetBundle.LoadFromFile(cachePath);
                if (dependIns == null)
                {
                    LogModule.LogDebug("加载AssetBundle失败！" + cachePath);
                    return null;
                }
                m_DicAssetBundleCache.Add(depend, dependIns);
            }
        }

        // Bundles already cached (as a dependency or from an earlier Multi or Scene load) are
        // reused; otherwise the file is opened from the cache folder if present.
        AssetBundle ab = LoadAssetBundleFromeCache(bundleName);
        if (ab == null)
        {
            if (File.Exists(FormatResCachePath(bundleName)))
            {
                ab = AssetBundle.LoadFromFile(FormatResCachePath(bundleName));
            }

            if (ab == null)
            {
                string path1 = FormatResCachePath(bundleName);
                LogModule.LogDebug("加载AssetBundle失败！" + path1);
                return null;
            }
            // Only Multi and Scene loads keep the bundle; Single loads let it go right after
            // taking the asset.
            if (loadType != AssetLoadType.Single)
            {
                if (m_DicAssetBundleCache.ContainsKey(bundleName))
                {
                    LogModule.LogDebug("已经存在相同的Key了 " + bundleName);
                }
                m_DicAssetBundleCache.Add(bundleName, ab);
            }
        }
        // A scene bundle has no asset to take; the caller only needs it cached.
        if (loadType==AssetLoadType.Scene)
        {
            return null;
        }
        // Asset names inside bundles are project paths, so "AB/UI/Panel" is looked up as
        // "Assets/AB/UI/Panel".
        T obj = ab.LoadAsset<T>(WrapAssetPath(path));
        // Unload(false) drops the bundle's data but keeps objects already loaded from it, so obj
        // stays usable and goes into the asset cache below.
        if (loadType== AssetLoadType.Single)
        {
            ab.Unload(false);
        }
        if (null == obj)
        {
            LogModule.LogDebug("加载AssetBundle里资源失败！可能不存在资源 " + path);
            return null;
        }
        //一级缓存 UnityEngine.Object
        m_DicSingleAssetCache.Add(path, obj);
        return obj;
    }

    /// <summary>
    /// Rebuilds the project-relative asset path the bundle uses as asset name.
    /// </summary>
    private static string WrapAssetPath(string path)
    {
        return assetsFolder +"/" + path;
    }

    private static string WrapAbPath(string path)
    {
        return abAssetFolder+"/" + path;
    }

    private static string WrapSceneAbPath(string path)
    {
        return sceneAssetFolder +"/" + path;
    }

    //从AssetBundle缓存中获得指定名字的AB包
    private AssetBundle LoadAssetBundleFromeCache(string bundleName)
    {
        AssetBundle ab;
        m_DicAssetBundleCache.TryGetValue(bundleName, out ab);
        return ab;
    }

    /// <summary>
    /// Returns null when no manifest has been loaded yet, i.e. before LoadInit succeeds; callers
    /// treat that as "bundle data not ready".
    /// </summary>
    private List<string> GetDependList(string bundle)
    {
        if (null == m_Manifest)
        {
            return null;
        }
        var dependList = new List<string>();
        dependList.AddRange(m_Manifest.GetAllDependencies(bundle));
        return dependList;
    }

    /// <summary>
    /// Unloads the bundle with false, keeping its loaded objects alive, and forgets it so a later
    /// load reopens the file.
    /// </summary>
    public void ReleaseSingleAssetBundle(string path)
    {
        string bundleName = PathToAssetBundleNameEx(path);
        AssetBundle ab = LoadAssetBundleFromeCache(bundleName);
        if (ab)
        {
            ab.Unload(false);
            m_DicAssetBundleCache.Remove(bundleName);
        }
    }

    /// <summary>
    /// With a scene path, keeps that scene's bundle and its manifest dependencies and unloads every
    /// other cached bundle; without one, unloads all. Both ways the asset cache is cleared and
    /// unused assets are collected.
    /// </summary>
    public void ReleaseResources(string newScenePath = null)
    {
        if (!string.IsNullOrEmpty(newScenePath))//释放当前场景
        {
            string newSceneBundleName = PathToAssetBundleNameEx(WrapSceneAbPath(newScenePath));
            var needKeepAbList = GetDependList(newSceneBundleName);
            if (null == needKeepAbList)
            {//说明当前场景资源还没有加载出来，所以需要继续保留当前场景的资源，防止脚本对资源访问出错
                return;
            }
            needKeepAbList.Add(newSceneBundleName);
            

            // Keys are gathered first and removed in a second loop because a Dictionary cannot be
            // changed while it is being enumerated.
            var releaseBundles = new List<string>();
            foreach (var bundleExist in m_DicAssetBundleCache)
            {
                if (!needKeepAbList.Contains(bundleExist.Key))
                {
                    releaseBundles.Add(bundleExist.Key);
                    bundleExist.Value.Unload(false);
                }
            }
            foreach (var bundleName in releaseBundles)
            {
                m_DicAssetBundleCache.Remove(bundleName);
            }
        }
        else
        {
            // Loaded objects survive Unload(false); ReleaseGc below frees those no longer
            // referenced.
            foreach (var bundle in m_DicAssetBundleCache)
            {
                bundle.Value.Unload(false);
            }
            m_DicAssetBundleCache.Clear();
        }
        m_DicSingleAssetCache.Clear();

        ReleaseGc();
    }

    /// <summary>
    /// Unloads assets no scene object refers to, then forces a managed collection.
    /// </summary>
    public void ReleaseGc()
    {
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public UpdateStep CurUpdateStep
    {
        get;
        private set;
    }

    public UpdateResult CurUpdateResult
    {
        get;
        private set;
    }

    void Awake()
    {
    }
    
    /// <summary>
    /// Order: root URLs, cached version, shipped version and optional unpack, cached update info,
    /// remote version, optional download, then LoadInit; any early yield break leaves the step at
    /// Finish with the matching failure result.
    /// </summary>
    IEnumerator Start()
    {
        m_Init = false;
        CurUpdateResult = UpdateResult.None;
        CurUpdateStep = UpdateStep.CheckVersion;

        InitRootUrl();

        m_ResVersionNumberCache = -1;
        m_BinVersionNumberCache = string.Empty;

        // The current cache location is VersionConfig/ under the persistent path; an older layout
        // kept the file under AssetBundle/, which is used only if the new file is missing.
        string versionInfoCachePth = GetVersionInfoCachePath(versionInfoFileName);
        LogModule.LogDebug("本地缓存路径:{0}",versionInfoCachePth);
        if (!File.Exists(versionInfoCachePth))
        {//兼容旧的路径
            //Documents/AssetBundle
            versionInfoCachePth = Path.Combine(PahtUtils.PersistentDataPath(), "AssetBundle/" + versionInfoFileName);
            LogModule.LogDebug("Get Old Version Catch Path:{0}",versionInfoCachePth);
        }

        if (File.Exists(versionInfoCachePth))
        {
            LogModule.Info("读取缓存版本 " + versionInfoCachePth);
            if (!TryGetVersionNumber(File.ReadAllText(versionInfoCachePth), out m_BinVersionNumberCache, out m_ResVersionNumberCache))
            {
                LogModule.Warn("缓存Version.txt格式读取错误");
                CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
        }

        LogModule.Info("缓存版本程序版本号 {0}, 资源版本号 {1}",m_BinVersionNumberCache, m_ResVersionNumberCache);

        // Shipped version file in StreamingAssets, read through WWW because that folder may not be
        // a plain file path on every platform.
        string localVersionUrl = GetVersionInfoLocalUrl();
        using (WWW versionLocalWww = new WWW(localVersionUrl))
        {
            LogModule.Info("读取包内版本 " + localVersionUrl);
            yield return versionLocalWww;
            if (versionLocalWww.error != null)
            {
                LogModule.Warn("下载包内versionInfo.txt文件失败！" + versionLocalWww.error);
            }
            else
            {
                if (!TryGetVersionNumber(versionLocalWww.text, out m_BinVersionNumberRemote, out m_ResVersionNumberRemote))
                {
                    CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                    CurUpdateStep = UpdateStep.Finish;
                    yield break;
                }
                LogModule.Info("包内程序版本号 {0}, 资源版本号 {1}", m_BinVersionNumberRemote, m_ResVersionNumberRemote);
                // Shipped resources are no newer than the cache, so no unpack is needed; only a
                // newer shipped app version is adopted, e.g. cache "1.0.0" and shipped "1.1.0"
                // makes the cache app version "1.1.0".
                if (m_ResVersionNumberRemote <= m_ResVersionNumberCache)
                {
                    if (IsAppVersionUpdated(m_BinVersionNumberCache, m_BinVersionNumberRemote))
                    {
                        LogModule.Info("包内程序版本号 {0}, 资源版本号 {1}", m_BinVersionNumberRemote, m_ResVersionNumberRemote);
                        m_BinVersionNumberCache = m_BinVersionNumberRemote;
                    }
                }
                else 
                {
                    LogModule.Info("第一次运行，释放包内资源到缓存目录, 包内资源版本号 {0}, 缓存资源版本号 {1}!", m_ResVersionNumberRemote, m_ResVersionNumberCache);
                    CurUpdateStep = UpdateStep.ReleaseRes;
                    // An older cache exists, so both cache folders are deleted and recreated to
                    // avoid mixing old bundles with shipped ones.
                    if (m_ResVersionNumberCache != -1)
                    {
                        m_ResVersionNumberCache = -1;
                        FileUtils.DeleteFolder(FormatResCachePath(string.Empty));
                        Directory.CreateDirectory(FormatResCachePath(string.Empty));
                        FileUtils.DeleteFolder(GetVersionInfoCachePath(string.Empty));
                        Directory.CreateDirectory(GetVersionInfoCachePath(string.Empty));
                    }
                    // The shipped update info lists every bundle, so the unpack queue is built
                    // from the full list, not from hash differences.
                    string localUpdateUrl = FormatLocalUrl(updateInfoFileName);
                    using (WWW updateLocalWww = new WWW(localUpdateUrl))
                    {
                        LogModule.Info("读取包内信息文件 " + localUpdateUrl);
                        yield return updateLocalWww;
                        if (updateLocalWww.error != null)
                        {
                            LogModule.Warn("下载包内updateInfo.txt文件失败！" + updateLocalWww.error);
                        }
                        else
                        {
                            string remoteBinVersion = string.Empty;
                            int remoteResVersion = -1;
                            m_UpdateInfoRemote = GetBundleUpdateInfo(updateLocalWww.text, ref remoteBinVersion, ref remoteResVersion);
                            if(null == m_UpdateInfoRemote)
                            {
                                LogModule.Warn("UpdateInfo.txt解析出错");
                            }
                            else
                            {
                                updateLocalWww.Dispose();
                                totalSizeUpdated = 0;
                                totalSize = 0;
                                m_ProcessingRequest.Clear();
                                m_WaitingRequests.Clear();
                                for(int i =0; i<m_UpdateInfoRemote.Count; i++)
                                {
                                    BundleUpdateInfo bundle = m_UpdateInfoRemote[i];
                                    totalSize += bundle.size;
                                    // Files already in the cache count as done, so an interrupted
                                    // unpack resumes: with sizes 100, 200 and 300 and only the
                                    // first present, totalSize is 600 and totalSizeUpdated starts
                                    // at 100.
                                    if (File.Exists(FormatResCachePath(bundle.bundleName)))
                                    {
                                        totalSizeUpdated += bundle.size;
                                        continue;
                                    }
                                    m_WaitingRequests.Add(new WWWRequest(bundle.bundleName, FormatLocalUrl(bundle.bundleName + zipExtName), bundle.size));
                                }
                                LogModule.Info("准备释放包内资源文件到缓存, 共有文件 {0} 个", m_WaitingRequests.Count);

                                // FixedUpdate and the worker threads advance totalSizeUpdated;
                                // this loop only yields a frame at a time until the total is
                                // reached or a failure is flagged.
                                while (!m_DecompressFaild && totalSizeUpdated < totalSize)
                                {
                                    yield return null;
                                }
                                
                                m_ProcessingRequest.Clear();
                                m_WaitingRequests.Clear();

                                if (m_DecompressFaild)
                                {
                                    LogModule.Error(m_DecompressFaildError);
                                    CurUpdateResult = UpdateResult.GetLoacalFileFail;
                                    CurUpdateStep = UpdateStep.Finish;
                                    yield break;
                                }

                                // The manifest file is named after the platform, here "Android";
                                // it is copied as is, and LoadInit later opens it.
                                string mainfestUrl = FormatLocalUrl(m_CurPlatform.ToString());
                                using (WWW mainfestWww = new WWW(mainfestUrl))
                                {
                                    LogModule.Info("第一次解压完成， 读取本地依赖文件 " + mainfestUrl);
                                    yield return mainfestWww;
                                    if (mainfestWww.error != null)
                                    {
                                        LogModule.Warn("下载本地依赖文件失败！" + mainfestWww.error);
                                        CurUpdateResult = UpdateResult.GetLoacalDependFileFail;
                                        CurUpdateStep = UpdateStep.Finish;
                                        yield break;
                                    }
									
                                    // Writes the manifest before UpdateLastVersion, so the cache
                                    // is marked as the shipped version only after its bundles and
                                    // manifest are in place.
                                    File.WriteAllBytes(FormatResCachePath(m_CurPlatform.ToString()), mainfestWww.bytes);
                                    mainfestWww.Dispose();											

                                    LogModule.Info("第一次解压完成， 更新本地缓存版本信息" + mainfestUrl);
                                    UpdateLastVersion();
                                }
                            }
                        }
                    }
                }
            }
        }

        // After an unpack the cache number is still -1, so the version file just written by
        // UpdateLastVersion is read back to get the new cache numbers.
        versionInfoCachePth = GetVersionInfoCachePath(versionInfoFileName);
        if (-1 == m_ResVersionNumberCache && File.Exists(versionInfoCachePth))
        {
            LogModule.Info("再次读取缓存版本 " + versionInfoCachePth);
            if (!TryGetVersionNumber(File.ReadAllText(versionInfoCachePth), out m_BinVersionNumberCache, out m_ResVersionNumberCache))
            {
                CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }          
        }

        Dictionary<string, BundleUpdateInfo> updateInfoCacheDict = null;
        // A valid cache must carry its update info; its hashes are the baseline for deciding which
        // remote bundles to download.
        if (m_ResVersionNumberCache != -1)
        {
            string updateInfoCachePath = FormatResCachePath(updateInfoFileName);
            if (File.Exists(updateInfoCachePath))
            {
                LogModule.Info("读取缓存信息文件 " + updateInfoCachePath);
                string binVersion = string.Empty;
                int resVersion = -1;
                var bundleUpdateInfos = GetBundleUpdateInfo(File.ReadAllText(updateInfoCachePath), ref binVersion, ref resVersion);
                if (null != bundleUpdateInfos)
                {
                    updateInfoCacheDict = new Dictionary<string, BundleUpdateInfo>();
                    foreach (var bundleUpdateInfo in bundleUpdateInfos)
                    {
                        // The first entry for a duplicate bundle name wins; later ones are only
                        // logged.
                        if (!updateInfoCacheDict.ContainsKey(bundleUpdateInfo.bundleName))
                        {
                            updateInfoCacheDict.Add(bundleUpdateInfo.bundleName,bundleUpdateInfo);
                        }else
                        {
                            LogModule.Warn("updateInfoCache 含有相同bundleName: {0} 的项目",bundleUpdateInfo.bundleName);
                        }
                    }                   
                }
            }else
            {
                CurUpdateResult = UpdateResult.GetCacheUpdateFileFail;
                CurUpdateStep = UpdateStep.Finish;
                yield break;
            }
        }
        
        m_ResVersionNumberRemote = 0; // 强行清空，已保证下面的更新顺利进行
        m_BinVersionNumberRemote = string.Empty;

        {
            // Remote check: time out, download error or format error ends the pass here; a newer
            // app version stops with ForceUpdateAppVersion before any bundle download.
            CurUpdateStep = UpdateStep.CheckVersion;
            string remoteVersionUrl = GetVersionInfoUrl();
            using (WWW versionRemoteWww = new WWW(remoteVersionUrl))
            {
                LogModule.Info("读取远程版本 " + remoteVersionUrl);
                float fTimeBegin = Time.time;
                bool bDownloadVersionTimeOut = false;
                // Polls until the request is done or more than 10 seconds of Time.time have
                // passed; a timeout skips the rest of the remote branch and goes straight to
                // LoadInit.
                while (!versionRemoteWww.isDone)
                {
                    yield return 0.5f;
                    if (Time.time - fTimeBegin > 10f)
                    {//10秒内没有下载下来!认为下载失败!
                        LogModule.Warn("下载远程版本文件超时！");
                        CurUpdateResult = UpdateResult.GetVersionFileFail;
                        CurUpdateStep = UpdateStep.Finish;
                        bDownloadVersionTimeOut = true;
                        break;
                    }
                }

                if (!bDownloadVersionTimeOut)
                {
                    if (versionRemoteWww.error != null)
                    {
                        LogModule.Warn("下载远程版本文件失败！" + versionRemoteWww.error);
                        CurUpdateResult = UpdateResult.GetVersionFileFail;
                        CurUpdateStep = UpdateStep.Finish;
                        BuglyAgent.ReportException(new Exception("下载远程版本文件失败"), DateTime.Now.ToString() + " " + versionRemoteWww.error);
                    }
                    else
                    {
                        if (!TryGetVersionNumber(versionRemoteWww.text, out m_BinVersionNumberRemote, out m_ResVersionNumberRemote))
                        {
                            CurUpdateResult = UpdateResult.GetVersionFileFormatFail;
                            CurUpdateStep = UpdateStep.Finish;
                            yield break;
                        }
                        versionRemoteWww.Dispose();
                        LogModule.Info("远程程序版本号 {0}, 资源版本号 {1}",m_BinVersionNumberRemote, m_ResVersionNumberRemote);
                        // Compares app versions via IsAppVersionUpdated; LoadInit still runs so
                        // the existing cache stays loadable.
                        if (IsAppVersionUpdated(m_BinVersionNumberCache, m_BinVersionNumberRemote))
                        {
                            CurUpdateResult = UpdateResult.ForceUpdateAppVersion;
                            CurUpdateStep = UpdateStep.Finish;
                            LogModule.Info("程序版本需更新，本地缓存版本 {0}, 远程版本 {1}", m_BinVersionNumberCache, m_BinVersionNumberRemote);
                            yield return LoadInit();
                            yield break;
                        }

                        // A remote resource number equal to or below the cached one, e.g. 15
                        // against 15, means nothing is downloaded.
                        if (m_ResVersionNumberRemote <= m_ResVersionNumberCache)
                        {
                            LogModule.Info("无需更新资源, 本地缓存资源版本号 {0}, 远程资源版本号 {1}", m_ResVersionNumberCache, m_ResVersionNumberRemote);
                        }
                        else
                        {
                            CurUpdateStep = UpdateStep.GetFileList;
                            string remoteUpdateInfoUrl = FormatUrl(updateInfoFileName);
                            using (WWW updateRemoteWww = new WWW(remoteUpdateInfoUrl))
                            {
                                LogModule.Info("读取远程信息文件 " + remoteUpdateInfoUrl);
                                yield return updateRemoteWww;
                                if (updateRemoteWww.error != null)
                                {
                                    LogModule.Warn("下载远程信息文件失败！" + updateRemoteWww.error);
                                    CurUpdateResult = UpdateResult.GetRemoteUpdateFileFail;
                                    CurUpdateStep = UpdateStep.Finish;
                                    yield break;
                                }
                                else
                                {
                                    string remoteBinVersion = string.Empty;
                                    int remoteResVersion = -1;
                                    m_UpdateInfoRemote = GetBundleUpdateInfo(updateRemoteWww.text, ref remoteBinVersion, ref remoteResVersion);
                                    if (null != m_UpdateInfoRemote)
                                    {
                                        updateRemoteWww.Dispose();
                                        // The consistency check runs only when the update info
                                        // carries both numbers; a mismatch skips the download and
                                        // keeps the current cache.
                                        if (!string.IsNullOrEmpty(remoteBinVersion)&&remoteResVersion!=-1)
                                        {
                                            if (remoteBinVersion != m_BinVersionNumberRemote || remoteResVersion!= m_ResVersionNumberRemote)
                                            {
                                                LogModule.Warn("远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!");
                                                CurUpdateResult = UpdateResult.CheckRemoteVersionNumNotConsistency;
                                                BuglyAgent.ReportException(new Exception("远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!"), DateTime.Now.ToString());
                                                LogModule.Warn("BuglyAgent.ReportException: 远程updateInfo.txt和versinoInfo.txt中的版本号不一致，跳过此次更新!");
                                                yield return LoadInit();
                                                yield break;
                                            }
                                        }

                                        CurUpdateStep = UpdateStep.CompareRes;
                                        totalSizeUpdated = 0;
                                        totalSize = 0;
                                        m_ProcessingRequest.Clear();
                                        m_WaitingRequests.Clear();
                                        // Only bundles that are new or whose hash differs from the
                                        // cached update info are queued, and only their sizes go
                                        // into totalSize, e.g. two changed bundles of 50 and 70
                                        // give a total of 120.
                                        for (int i = 0; i < m_UpdateInfoRemote.Count; i++)
                                        {
                                            BundleUpdateInfo bundle = m_UpdateInfoRemote[i];
                                            if (null != updateInfoCacheDict && updateInfoCacheDict.ContainsKey(bundle.bundleName)
                                                    && updateInfoCacheDict[bundle.bundleName].hash == bundle.hash)
                                            {
                                                continue;
                                            }
                                            totalSize += bundle.size;
                                            m_WaitingRequests.Add(new WWWRequest(bundle.bundleName, FormatUrl(bundle.bundleName + zipExtName), bundle.size,bundle.hash));
                                        }
                                        if (m_WaitingRequests.Count == 0)
                                        {
                                            LogModule.Info("无需更新资源");
                                        }
                                        else
                                        {
                                            LogModule.Info("有资源需要更新，数量：" + m_WaitingRequests.Count);

                                            CurUpdateStep = UpdateStep.DownloadRes;

                                            // Same frame-by-frame wait as the unpack branch;
                                            // downloads here carry the bundle hash, so each file
                                            // is MD5-checked in ProcessingSucceed.
                                            while (!m_DecompressFaild && totalSizeUpdated < totalSize)
                                            {
                                                yield return null;
                                            }
                                            
                                            m_ProcessingRequest.Clear();
                                            m_WaitingRequests.Clear();

                                            if (m_DecompressFaild)
                                            {
                                                LogModule.Error(m_DecompressFaildError);
                                                CurUpdateResult = UpdateResult.DownloadFail;
                                                CurUpdateStep = UpdateStep.Finish;
                                                yield break;
                                            }											
											
                                            // The remote manifest replaces the cached one only
                                            // after all queued bundles are done, then
                                            // UpdateLastVersion records the remote numbers as the
                                            // cache version.
                                            string mainfestUrl = FormatUrl(m_CurPlatform.ToString());
                                            using (WWW mainfestWww = new WWW(mainfestUrl))
                                            {
                                                LogModule.Info("读取远程依赖文件 " + mainfestUrl);
                                                yield return mainfestWww;
                                                if (mainfestWww.error != null)
                                                {
                                                    LogModule.Warn("下载远程依赖文件失败！" + mainfestWww.error);
                                                    CurUpdateResult = UpdateResult.GetRemoteDependFileFail;
                                                    CurUpdateStep = UpdateStep.Finish;
                                                    yield break;
                                                }
                                                
                                                File.WriteAllBytes(FormatResCachePath(m_CurPlatform.ToString()), mainfestWww.bytes);
                                                mainfestWww.Dispose();
                                                UpdateLastVersion();
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        yield return LoadInit();
    }

    /// <summary>
    /// 判断整个app包是否需要更新（整包更新）
    /// </summary>
    /// <returns></returns>
    public bool IsAppVersionUpdated(string cachedVersionStr, string remoteVersionStr)
    {
        // Missing versions never count as an update.
        if (string.IsNullOrEmpty(cachedVersionStr) || string.IsNullOrEmpty(remoteVersionStr))
        {
            return false;
        }
        // Dots are removed and the rest read as one integer, so "1.2.3" becomes 123 and "1.3.0"
        // becomes 130, giving true.
        string cachedVersion = cachedVersionStr.Replace(".", "");
        string remoteVersion = remoteVersionStr.Replace(".", "");
        int cachedVersionInt = 0;
        int remoteVersionInt = 0;
        // If parsing throws, any value not yet parsed stays 0, so a non-numeric cached version
        // leaves both at 0 and the result is false.
        try
        {
            cachedVersionInt = int.Parse(cachedVersion);
            remoteVersionInt = int.Parse(remoteVersion);
        }
        catch (Exception)
        {
            LogModule.Warn("APP版本号非数字？！！！");
        }
        return remoteVersionInt > cachedVersionInt;
    }

    /// <summary>
    /// Needs the manifest file in the persistent cache; without it the pass ends with
    /// GetCacheDependFileFail and m_Init stays false.
    /// </summary>
    public IEnumerator LoadInit()
    {
        string mainfestCachePath = FormatResCachePath(m_CurPlatform.ToString());
        if (File.Exists(mainfestCachePath))
        {
            // The manifest bundle is unloaded with false so the AssetBundleManifest object taken
            // from it stays valid in m_Manifest.
            AssetBundle ab = AssetBundle.LoadFromFile(mainfestCachePath);
            m_Manifest = ab.LoadAsset<AssetBundleManifest>(assetbundlemanifestName);
            ab.Unload(false);
        }
        else
        {
            CurUpdateResult = UpdateResult.GetCacheDependFileFail;
            CurUpdateStep = UpdateStep.Finish;
            yield break;
        }

        // The callback must be registered before this point to run.
        CurUpdateStep = UpdateStep.PrepareResources;
        if (onPrepareResources != null)
        {
            onPrepareResources();
        }
        else
        {
            Base.RemoteLog.RemoteLog.Report("onPrepareResources is null");
        }

        CurUpdateResult = UpdateResult.Success;
        CurUpdateStep = UpdateStep.Finish;

        Resources.UnloadUnusedAssets();
        GC.Collect();

        // Setting m_Init stops FixedUpdate from pumping the request queue and lets
        // IsAppVersionNeedUpdate answer.
        m_Init = true;
        LogModule.Info("ResManagerUpdater init sucess.");
    }

    // get methods for outer
    /// <summary>
    /// App是否需要更新
    /// </summary>
    /// <returns></returns>
    public bool IsAppVersionNeedUpdate()
    {
        // Before the update pass finishes the remote version may still be unknown, so the answer
        // is false.
        if (!m_Init)
        {
            return false;
        }
        return IsAppVersionUpdated(m_BinVersionNumberCache, m_BinVersionNumberRemote);
    }
    /// <summary>
    /// 响应外部GetBinVersion
    /// </summary>
    /// <returns></returns>
    public string GetBinVersion()
    {
        // Before any cached version is read, or when none exists, the installed app's own version
        // is returned.
        if (string.IsNullOrEmpty(m_BinVersionNumberCache))
        {
            return Application.version;  // 返回本地包版本
        }
        return m_BinVersionNumberCache;
    }
    /// <summary>
    /// Returns the same field as GetResVersionRemote: the remote number after a successful check, 0
    /// if the remote file could not be read.
    /// </summary>
    public int GetResVersion()
    {
        return m_ResVersionNumberRemote;
    }

    public string GetBinVersionRemote()
    {
        return m_BinVersionNumberRemote;
    }

    public int GetResVersionRemote()
    {
        return m_ResVersionNumberRemote;
    }

    #region unity methods

    /// <summary>
    /// Pumps the shared request queue only during the update pass; a failure freezes it so no new
    /// transfers start.
    /// </summary>
    private void FixedUpdate()
    {
        if (m_Init)
        {
            return;
        }
        if (m_DecompressFaild)
        {
            return;
        }
        // ProcessingSucceed returns true for requests that are finished, dropped or fatal, which
        // removes them from the active list.
        m_ProcessingRequest.RemoveAll(ProcessingSucceed);

        int index = 0;
        // Starts waiting requests while fewer than downloadThreadsCount are active; each started
        // one is moved from the waiting list to the processing list, and CreatWWW counts the
        // attempt.
        while (m_ProcessingRequest.Count < downloadThreadsCount && index < m_WaitingRequests.Count)
        {
            WWWRequest req = m_WaitingRequests[index++];
            m_WaitingRequests.Remove(req);
            req.CreatWWW();
            m_ProcessingRequest.Add(req);
        }
    }

    /// <summary>
    /// Returns true when the request can leave the active list: after the global failure flag is
    /// set, after a fatal error, after a hash mismatch, or once decompression has been handed to a
    /// worker; false while it is still transferring or being retried.
    /// </summary>
    private bool ProcessingSucceed(WWWRequest request)
    {
        if (m_DecompressFaild)
        {
            return true;
        }
        if (request.www.error != null)
        {
            // After the first attempt triedTimes is 1, so 0 < 2 retries, then 1 < 2 retries, and
            // on the third error 2 < 2 fails the whole pass.
            if (request.triedTimes - 1 < downloadRetryTime)
            {
                request.CreatWWW();
            }
            else
            {
                m_DecompressFaildError = "下载文件失败！" + request.bundleName + " 原因：" + request.www.error;
                m_DecompressFaild = true;
                return true;
            }
        }

        else if (request.www.isDone)
        {
            // The downloaded bytes are still compressed; the MD5 is taken over these bytes, not
            // over the unpacked file.
            var inbuffer = request.www.bytes;
            if (!string.IsNullOrEmpty(request.fileMd5))
            {
                string remoteMd5 = GetFileMd5(inbuffer);
                // On a mismatch the file is not written, but its full size is credited so the wait
                // loop in Start can still reach totalSize.
                if (string.IsNullOrEmpty(remoteMd5)||(remoteMd5 != request.fileMd5))
                {
                    lock (m_lockObjTotalSizeUpdate)
                    {
                        totalSizeUpdated -= request.sizeUpdated;
                        totalSizeUpdated += request.size; 
                    }
                    LogModule.Warn("更新下载文件 {0}，MD5值不一致， 下载的 {1}, 远程配置的 {2}", request.bundleName,remoteMd5,request.fileMd5);
                    return true;
                }
                else
                {
                    LogModule.Info("更新下载文件 {0}，MD5值一致， 下载的 {1}, 远程配置的 {2}", request.bundleName, remoteMd5, request.fileMd5);
                }
            }

            // The target path is built from a name in the update info, so it is resolved and
            // checked to stay inside the cache folder before any write.
            string destPath = FormatResCachePath(request.bundleName);
            if (!IsInResCacheFolder(destPath))
            {
                m_DecompressFaildError = "下载文件路径无效！" + request.bundleName;
                m_DecompressFaild = true;
                return true;
            }
            // Decompression and the file write run on a worker thread to keep them off the main
            // thread; the request is removed from the active list right away, and completion is
            // seen only through totalSizeUpdated.
            ThreadPool.QueueUserWorkItem(
                (o) =>
                {
                    byte[] outBuffer = new byte[0];
                    int errorCode = lzma.decompressBuffer(inbuffer, ref outBuffer, true, 0);
                    if (errorCode != 0)
                    {
                        m_DecompressFaildError = "解压文件失败！" + request.bundleName + " 原因：" + errorCode;
                        m_DecompressFaild = true;
                        return;
                    }

                    // An existing file is replaced, which happens for changed bundles in the
                    // download branch.
                    if (File.Exists(destPath))
                    {
                        File.Delete(destPath);
                    }
                    FileUtils.EnsureDirectoryExists(destPath);

					File.WriteAllBytes(destPath, outBuffer);

                    // Swaps this request's partial progress for its full size, e.g. 400 of 1000
                    // already counted becomes 1000.
                    lock (m_lockObjTotalSizeUpdate)
                    {
                        totalSizeUpdated -= request.sizeUpdated;
                        totalSizeUpdated += request.size; 
                    }
                }
                );
            return true;
        }else
        {
            lock (m_lockObjTotalSizeUpdate)
            {
                totalSizeUpdated -= request.sizeUpdated;
                // Progress is scaled to bytes, e.g. progress 0.4 on a 1000-byte file gives 400,
                // and the previous contribution is removed first so the total never counts it
                // twice.
                request.sizeUpdated = (int)(request.www.progress * request.size);
                totalSizeUpdated += request.sizeUpdated;               
            }
        }

        return false;
    }

    #endregion unity methods
    
    /// <summary>
    /// Reads the JSON config from Resources, the debug variant when AppManager reports debug mode,
    /// and builds four roots: remote bundles, remote version files, and the same two under
    /// StreamingAssets, each under AssetBundle/ or VersionConfig/ plus the platform name.
    /// </summary>
    private void InitRootUrl()
    {
        m_CurPlatform = getRuntimePlatform();
        TextAsset bundleUrlTxt = null;
        // The text asset must exist; the code reads its text without checking for null.
        if (Singleton<AppManager>.Instance.IsDebug)
        {
            bundleUrlTxt = (TextAsset)Resources.Load(debugABConfigName);
        }
        else
        {
            bundleUrlTxt = (TextAsset)Resources.Load(abConfigName);
        }
        BundleUrlInfo bundleUrlCfg = JsonMapper.ToObject<BundleUrlInfo>(bundleUrlTxt.text);
        if (null != bundleUrlCfg)
        {
            m_DonwloadRootUrlOrigin = bundleUrlCfg.GetInterpretedDownloadUrl(this.m_CurPlatform);

            m_DownloadRootUrl = Path.Combine(m_DonwloadRootUrlOrigin, resDataFolder + m_CurPlatform.ToString());
            var uri = new Uri(m_DownloadRootUrl);
            m_DownloadRootUrl = uri.AbsoluteUri;

            m_DownloadRootUrlVersionFile = Path.Combine(m_DonwloadRootUrlOrigin, versionConfigFolder + m_CurPlatform.ToString());
            var uri2 = new Uri(m_DownloadRootUrlVersionFile);
            m_DownloadRootUrlVersionFile = uri2.AbsoluteUri;

            m_LocalRootUrl = Path.Combine(Application.streamingAssetsPath, resDataFolder + m_CurPlatform.ToString());
            var uri3 = new Uri(m_LocalRootUrl);
            m_LocalRootUrl = uri3.AbsoluteUri;

            m_LocalRootUrlVersionFile = Path.Combine(Application.streamingAssetsPath, versionConfigFolder + m_CurPlatform.ToString());
            var uri4 = new Uri(m_LocalRootUrlVersionFile);
            m_LocalRootUrlVersionFile = uri4.AbsoluteUri;

            LogModule.Info("远程资源AB路径 {0}, 远程版本配置文件路径 {1}, 本地资源AB路径 {2}, 本地版本配置文件路径 {3}", m_DownloadRootUrl, m_DownloadRootUrlVersionFile, m_LocalRootUrl, m_LocalRootUrlVersionFile);
        }
        else
        {
            LogModule.Error("找不到ABConfig.txt文件");
        }
    }

    /// <summary>
    /// Escapes the combined remote URL, so characters such as spaces in bundle names are
    /// percent-encoded.
    /// </summary>
    public string FormatUrl(string urlstr)
    {
        return Uri.EscapeUriString(Path.Combine(m_DownloadRootUrl, urlstr));
    }

    public string GetVersionInfoUrl()
    {
        return Uri.EscapeUriString(Path.Combine(m_DownloadRootUrlVersionFile, versionInfoFileName));
    }

    /// <summary>
    /// Local URLs are combined without escaping, unlike FormatUrl.
    /// </summary>
    private string FormatLocalUrl(string urlstr)
    {
        return Path.Combine(m_LocalRootUrl, urlstr);
    }

    private string GetVersionInfoLocalUrl()
    {
        return Path.Combine(m_LocalRootUrlVersionFile, versionInfoFileName);
    }

    /// <summary>
    /// Cache location for bundles, manifest and update info: AssetBundle/ under the persistent data
    /// path; an empty argument gives the folder itself.
    /// </summary>
    private string FormatResCachePath(string urlstr)
    {
        return Path.Combine(PahtUtils.PersistentDataPath(), resDataFolder + urlstr);
    }

    /// <summary>
    /// Both paths are resolved to full form and the root gets a trailing separator, so
    /// "…/AssetBundle/x" matches while "…/AssetBundleX/y" or a name with ".." that leaves the
    /// folder does not.
    /// </summary>
    private bool IsInResCacheFolder(string path)
    {
        string root = Path.GetFullPath(FormatResCachePath(string.Empty))
            .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(path);
        return full.StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Cache location for the version file: VersionConfig/ under the persistent data path.
    /// </summary>
    private string GetVersionInfoCachePath(string url)
    {
        return Path.Combine(PahtUtils.PersistentDataPath(), versionConfigFolder + url);
    }

    /// <summary>
    /// Returns the bundle list and outputs the document's app and resource versions; empty text, a
    /// null parse or a parse exception give null and leave the ref values as passed in.
    /// </summary>
    private List<BundleUpdateInfo> GetBundleUpdateInfo(string text, ref string binVersion, ref int resVersion)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }
        try
        {
            // Stored on the instance so UpdateLastVersion can later save exactly the document that
            // was applied.
            m_VersionUpdateInfoRemote = JsonMapper.ToObject<VersionUpdateInfo>(text);
            if (null != m_VersionUpdateInfoRemote)
            {
                binVersion = m_VersionUpdateInfoRemote.binVesion;
                int.TryParse(m_VersionUpdateInfoRemote.resVersion, out resVersion);
                return m_VersionUpdateInfoRemote.bundleUpdateInfo;
            }
            return null;

        }
        catch (Exception)
        {
            LogModule.Warn("updateInfo.txt解析失败!");
        }
        return null;
    }

    /// <summary>
    /// Writes the version line from the fields named Remote, which after an unpack hold the shipped
    /// numbers; the update info is saved next to the bundles so the next start can compare hashes.
    /// </summary>
    private void UpdateLastVersion()
    {
        string localCachePath = GetVersionInfoCachePath(versionInfoFileName);
        FileUtils.EnsureDirectoryExists(localCachePath);
        // Produces e.g. "1.2.0", tab, "15".
        string versionInfo = m_BinVersionNumberRemote + versionSplitChar + m_ResVersionNumberRemote.ToString();
        File.WriteAllText(localCachePath, versionInfo);
        if(m_VersionUpdateInfoRemote != null)
        {
            File.WriteAllText(FormatResCachePath(updateInfoFileName), JsonMapper.ToJson(m_VersionUpdateInfoRemote));
        }
        LogModule.Info("更新缓存版本信息");
    }

    /// <summary>
    /// Outputs start as empty and -1 so every false return leaves them in the "no cache" state.
    /// </summary>
    public static bool TryGetVersionNumber(string text, out string binVersion, out int version)
    {
        
        binVersion = string.Empty;
        version = -1;
        if (string.IsNullOrEmpty(text))
        {
			LogModule.Warn("版本号文件为空或NULL");
            return false;
        }
        // Needs at least two tab-separated fields; extra fields are ignored.
        var textNumber = text.Split(versionSplitChar);
        if (textNumber.Length >= 2)
        {
            binVersion = textNumber[0];
            try
            {
                // TryParse does not throw; a non-numeric second field gives version 0 and the
                // method still returns true.
                int.TryParse(textNumber[1], out version);
                LogModule.Info("解析版本号文件: {0} {1}, 资源版本号 {2}", textNumber[0], textNumber[1], version);
                return true;
            }
            catch (Exception)
            {
                LogModule.Warn("解析版本号文件失败，资源版本号不为数字?!!!");
                version = -1;
                return false;
            }
        }
        else
        {
            LogModule.Warn("版本文件内容格式有误!,文件内容:{0},解析后长度:{1}",textNumber,textNumber.Length);
        }
        return false;
    }

    /// <summary>
    /// Always reports Android, so platform-named folders and the manifest file use "Android".
    /// </summary>
    private TargetPlatform getRuntimePlatform()
    {
        return TargetPlatform.Android;
    }

    /// <summary>
    /// Removes only leading underscores, e.g. "__Common" becomes "Common".
    /// </summary>
    public static string DealFolderName(string name)
    {
        return name.TrimStart('_');
    }

    /// <summary>
    /// Builds a name from the parent folder and the file name, e.g. "X/_Common/icon" gives
    /// "Shared/Common/icon.assetbundle".
    /// </summary>
    public static string PathToAssetBundleNameShort(string path)
    {
        return "Shared/"+DealFolderName(Path.GetFileName(Path.GetDirectoryName(path))) + "/" + Path.GetFileName(path) + bundleExtName;
    }

    /// <summary>
    /// Lowercases and normalizes separators, e.g. "AB\UI\Panel" gives "ab/ui/panel.assetbundle".
    /// </summary>
    public static string PathToAssetBundleName(string path)
    {
        return path.ToLower().Replace('\\', '/') + bundleExtName;
    }
    /// <summary>
    /// Everything under one atlas subfolder maps to a single bundle: "AB/Textures/Atlas/UI/icon" is
    /// cut at the slash after the atlas root to "AB/Textures/Atlas/UI", giving
    /// "ab/textures/atlas/ui.assetbundle"; paths with no further slash are unchanged.
    /// </summary>
    public static string PathToAssetBundleNameEx(string path)
    {
        if (path.StartsWith(atlasPath))
        {
            int index = path.IndexOf('/', atlasPath.Length);
            if (index != -1)
            {
                path = path.Remove(index);
            }
        }
        return PathToAssetBundleName(path);
    }
    
    /// <summary>
    /// A null buffer gives an empty string, which ProcessingSucceed treats as a mismatch.
    /// </summary>
    public string GetFileMd5(byte[] buffer)
    {
        if (null == buffer)
        {
            return string.Empty;
        }
        using (var md5 = new MD5CryptoServiceProvider())
        {
            var data = md5.ComputeHash(buffer);
            var sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Two lowercase hex digits per byte, so the 16-byte hash becomes 32 characters to
                // compare with the configured hash.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
    }
}
