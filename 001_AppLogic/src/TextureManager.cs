/*
 * Supplies sprites for image paths, either by loading them from a local cache under persistent
 * data or by downloading them from a configured base URL; downloads are saved into that cache as
 * PNG. GetSprite never waits: it returns a loaded sprite or null and queues the path. Each source
 * has a list that a coroutine drains one item at a time, and DownContinue fires callBack after
 * each load and starts the next item, so callers can ask again. The dictionaries keep a null entry
 * for a pending or failed path, which prevents repeat loads until Release or ClearnRemote is
 * called. A user setting can limit downloads to local-area networks, in which case
 * onlyWifiCallBack fires instead.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class TextureManager : MonoBehaviour
{
    /// <summary>
    /// Maps a path to its downloaded sprite. A null value means the path is queued, loading or
    /// failed.
    /// </summary>
    private readonly Dictionary<string, Sprite> m_SptiteRemote = new Dictionary<string, Sprite>();
    /// <summary>
    /// Maps a path to its sprite from the local cache. Downloads also fill this map, so a path
    /// downloaded once is found here on the next call.
    /// </summary>
    private readonly Dictionary<string, Sprite> m_SptiteCache = new Dictionary<string, Sprite>();
    /// <summary>
    /// Pending download paths in request order. Index 0 is the path being loaded.
    /// </summary>
    private readonly List<string> m_SptiteListRemote = new List<string>();
    private readonly List<string> m_SptiteListCache = new List<string>();
    public readonly string imageCacheFolder = "imageCacheFolder/";
    private static TextureManager m_instance;

    public TextureManager.FlushCallback callBack;

    public TextureManager.OnlyWifiCallback onlyWifiCallBack;

    public static TextureManager Instance
    {
        get
        {
            if (null == m_instance)
            {
                m_instance = FindObjectOfType(typeof(TextureManager)) as TextureManager;
                if (null == m_instance)
                {
                    GameObject go = new GameObject("TextureManager");
                    DontDestroyOnLoad(go);
                    m_instance = go.AddComponent<TextureManager>();
                }
            }
            return m_instance;
        }
    }
    public string GetCachePath(string url, bool bCreate = false)
    {
        // For example, url "icons/a.png" maps to <persistent data>/imageCacheFolder/icons/a.png.
        string cachePath = Path.Combine(Base.PahtUtils.PersistentDataPath(), imageCacheFolder + url);
        if (bCreate)
        {
            try
            {
                string dirName = Path.GetDirectoryName(cachePath);
                if (!Directory.Exists(dirName)) //判断目录是否存在,不存在则创建
                {
                    Directory.CreateDirectory(dirName);
                }
            }
            catch (Exception)
            {
                // When the directory cannot be created, an empty path is returned. The write in
                // LoadImgRemote then throws and is caught, which leaves the sprite null.
                return "";
            }

        }
        return cachePath;
    }

    public Sprite GetSprite(string strPath)
    {
        Sprite sprite = null;
        if (File.Exists(GetCachePath(strPath)))//有本地缓存文件
        {
            // A hit returns even a null value, so a path that is already queued or has failed is
            // not loaded again.
            if (m_SptiteCache.TryGetValue(strPath, out sprite))
            {
                return sprite;
            }
            m_SptiteCache.Add(strPath, sprite);
            m_SptiteListCache.Add(strPath);
            // Only the first queued path starts a coroutine. Later paths wait for DownContinue to
            // reach them, which keeps one local load running at a time.
            if (m_SptiteListCache.Count == 1)
            {
                StartCoroutine(LoadImgCache(strPath));
            }
            return null;
        }
        else
        {
            if (m_SptiteRemote.TryGetValue(strPath, out sprite))
            {
                return sprite;
            }
            
            bool bOnlyWifi = false;
            if (Singleton<GameManager>.Instance.myUserSetting != null)
            {
                bOnlyWifi = Singleton<GameManager>.Instance.myUserSetting.DownImgOnlyInWifi();
            }

            // This is equivalent to !bOnlyWifi || LAN: a download proceeds when the restriction is
            // off or the device is on a local-area network. A blocked request records nothing, so
            // each later call checks again and fires onlyWifiCallBack again.
            if (!bOnlyWifi || (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork & bOnlyWifi))
            {
                m_SptiteRemote.Add(strPath, sprite);
                m_SptiteListRemote.Add(strPath);
                if (m_SptiteListRemote.Count == 1)
                {
                    StartCoroutine(LoadImgRemote(strPath));
                }
            }
            else
            {
                if (onlyWifiCallBack != null)
                {
                    onlyWifiCallBack.Invoke();
                }
            }
        }
        return null; 
    }
    public string GetTextureUrl(string strPath)
    {
        string strRemoteImageUrl = Singleton<GameContents>.Instance.commonConfig.GetStrValue("RemoteImageURL");
        if (Singleton<AppManager>.Instance.IsDebug)
        {
            // Debug builds read a separate config key. After joining, the URL is escaped; for
            // example, a path "a b.png" becomes "a%20b.png".
            strRemoteImageUrl = Singleton<GameContents>.Instance.commonConfig.GetStrValue("RemoteImageURLD");
        }
        string url = Uri.EscapeUriString(Path.Combine(strRemoteImageUrl, strPath));
        return url;
    }
    IEnumerator LoadImgRemote(string strPath)
    {
        LogModule.LogDebug(string.Format("下载远程图片{0}", strPath));
        double startTime = (double)Time.time;
        string strBasePath = GetTextureUrl(strPath);
        WWW www = new WWW(strBasePath);
        yield return www;
        Sprite sprite = null;
        if (www.error != null)
        {
            LogModule.Warn(string.Format("下载远程图片{0}失败,Reason:{1}", strBasePath, www.error));
        }
        else
        {
            Texture2D texTemp = www.texture as Texture2D;
            try
            {
                byte[] bytes = texTemp.EncodeToPNG(); 
                // The PNG is written before the sprite is created, so a failed write leaves the
                // sprite null even though the download succeeded.
                File.WriteAllBytes(GetCachePath(strPath, true), bytes);
                sprite = Sprite.Create(texTemp, new Rect(0, 0, texTemp.width, texTemp.height), new Vector2(0.5f, 0.5f));
            }
            catch (Exception)
            {

            }
        }
        Sprite tempSp;
        if (m_SptiteRemote.TryGetValue(strPath, out tempSp))
        {
            m_SptiteRemote[strPath] = sprite;
        }
        else
        {
            // The result goes into both dictionaries. The Add branches cover entries removed by
            // Release or ClearnRemote while the download was running.
            m_SptiteRemote.Add(strPath, sprite);
        }
        if (m_SptiteCache.TryGetValue(strPath, out tempSp))
        {
            m_SptiteCache[strPath] = sprite;
        }
        else
        {
            m_SptiteCache.Add(strPath, sprite);
        }
        
        www.Dispose();

        startTime = (double)Time.time - startTime;

        // The path is removed only after the result is stored, and before DownContinue reads the
        // head of the list.
        m_SptiteListRemote.Remove(strPath);
        DownContinue(true);
    }
    
    IEnumerator LoadImgCache(string strPath)
    {
        Debug.Log(string.Format("加载本地图片{0}", strPath));      
        double startTime = (double)Time.time;
        string strFileName = GetCachePath(strPath);
        // Turns the absolute cache path into a file URL so that WWW can read it.
        strFileName = "file:///" +strFileName;
        WWW www = new WWW(strFileName);
        yield return www;
        Sprite sprite = null;
        // A failed read stores null, which GetSprite then returns without retrying.
        if (www.error == null)
        {
            Texture2D texTemp = www.texture as Texture2D;
            sprite = Sprite.Create(texTemp, new Rect(0, 0, texTemp.width, texTemp.height), new Vector2(0.5f, 0.5f));
        }
        Sprite tempSp;
        if (m_SptiteCache.TryGetValue(strPath, out tempSp))
        {
            m_SptiteCache[strPath] = sprite;
        }
        else
        {
            m_SptiteCache.Add(strPath, sprite);
        }
        startTime = (double)Time.time - startTime;
        www.Dispose();

        m_SptiteListCache.Remove(strPath);
        DownContinue(false);
    }

    void DownContinue(bool bRemote = false)
    {
        if (callBack != null)
        {
            // Fires after every finished load, whether it succeeded or not, and before the next
            // item starts.
            callBack.Invoke();
        }

        // If the Wi-Fi rule blocks the next remote item, the pending remote items are dropped so
        // later GetSprite calls can queue them again and start a new coroutine.
        if (bRemote == true)
        {
            if (m_SptiteListRemote.Count > 0)
            {
                bool bOnlyWifi = false;
                if (Singleton<GameManager>.Instance.myUserSetting != null)
                {
                    bOnlyWifi = Singleton<GameManager>.Instance.myUserSetting.DownImgOnlyInWifi();
                }

                if (!bOnlyWifi || (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork & bOnlyWifi))
                {
                    StartCoroutine(LoadImgRemote(m_SptiteListRemote[0]));
                }
                else
                {
                    foreach (string pending in m_SptiteListRemote)
                    {
                        m_SptiteRemote.Remove(pending);
                    }
                    m_SptiteListRemote.Clear();
                }

            }
        }
        else
        {
            if (m_SptiteListCache.Count > 0)
            {
                // Local loads have no network rule and simply continue with the next queued path.
                StartCoroutine(LoadImgCache(m_SptiteListCache[0]));
            }
        }
    }
    public void Release()
    {
        // Drops all sprites and queues. A coroutine that is already running still stores its
        // result, then finds an empty queue, so nothing further starts.
        m_SptiteRemote.Clear();
        m_SptiteCache.Clear();
        m_SptiteListRemote.Clear();
        m_SptiteListCache.Clear();
    }
    public void ClearnRemote()
    {
        // Clears only the download side. Sprites that earlier downloads stored in m_SptiteCache
        // stay.
        m_SptiteRemote.Clear();
        m_SptiteListRemote.Clear();
    }

    public delegate void FlushCallback();
    public delegate void OnlyWifiCallback();
}
