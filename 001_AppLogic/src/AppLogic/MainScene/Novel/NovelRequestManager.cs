/*
 * Issues novel server requests and caches cover images, as a persistent Unity component reached
 * through GetInstance. Each request method builds its URL by formatting NovelHostUrl with the box
 * account, a current timestamp, and an MD5 signature over a fixed prefix plus those two values. It
 * then runs NovelData.PostRequest as a coroutine with its own request id, index and Hashtable of
 * extra data. CheckContentsUpdate chooses between a single-title update and a full contents
 * request, and the listener added in Awake sends a contents request whenever a title update
 * arrives. Cover images are fetched with WWW, kept in a dictionary keyed by id and type, written
 * to disk and broadcast.
 */
using LitJson;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Base;
using Base.Elroria;
using UnityEngine.UI;
using System.IO;
using System;

namespace AppLogic.MainScene.Novel
{
    /// <summary>
    /// 小说统一连接管理, 单例类, 请勿直接 create, 请使用静态 GetInstance 方法.
    /// 网络数据直接通过该类提供的接口获取, 获取的资源在该类中存储
    /// </summary>
    public class NovelRequestManager : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// 获取该类唯一实例, 使用时请调用静态方法, 不要直接访问属性
        /// </summary>
        /// <returns></returns>
        private static NovelRequestManager m_Instance = null;
        /// <summary>
        /// Looks for a component already in the scene first; otherwise it creates a GameObject that
        /// is kept across scene loads.
        /// </summary>
        public static NovelRequestManager GetInstance()
        {
            if (null == m_Instance)
            {
                m_Instance = GameObject.FindObjectOfType(typeof(NovelRequestManager)) as NovelRequestManager;
                if (null == m_Instance)
                {
                    var obj = new GameObject("NovelRequestManager");
                    GameObject.DontDestroyOnLoad(obj);
                    m_Instance = obj.AddComponent<NovelRequestManager>();
                }
            }
            return m_Instance;
        }

        /// <summary>
        /// Cover textures keyed by GetNovelKey, for example "12_3"; only GetNovelCoverImageRemote
        /// fills this dictionary.
        /// </summary>
        private Dictionary<string, Texture2D> dicNovelCoverImgData = new Dictionary<string, Texture2D>();

        /// <summary>
        /// Root folder for per-novel data; each novel gets a subfolder named by its key.
        /// </summary>
        string _strFilePath = Base.PahtUtils.PersistentDataPath() + "/NovelData/";
        string m_SNovelHost = string.Empty;
        string m_SNovelImgUrl = string.Empty;

        void Awake()
        {
            // The listener is registered in Awake, so the handler becomes active only once the
            // component has been added.
            MessageHelper.AddListener<NovelTitle>(MessageName.NovelCheckUpdatesInTitlesReceived, NovelCheckUpdatesInTitlesReceiveHandler);
        }

        /// <summary>
        /// 小说服务器地址
        /// </summary>
        public string NovelHostUrl
        {
            get
            {
                // Read from the common config once and cached, with the debug flag choosing which
                // key is read. The value is later used as a format string that takes the account,
                // timestamp and signature as arguments 0, 1 and 2.
                if (string.IsNullOrEmpty(m_SNovelHost))
                {
                    if (AppManager.Get().IsDebug)
                    {
                        m_SNovelHost = GameContents.Get().commonConfig.GetStrValue("URL_NOVEL_Debug");
                    }
                    else
                    {
                        m_SNovelHost = GameContents.Get().commonConfig.GetStrValue("URL_NOVEL");
                    }
                }
                return m_SNovelHost;
            }
        }

        /// <summary>
        /// 小说封面图片地址
        /// </summary>
        public string NovelImgUrl
        {
            get
            {
                // Cached in the same way as NovelHostUrl; each title's image path is appended to
                // this value.
                if (string.IsNullOrEmpty(m_SNovelImgUrl))
                {
                    if (AppManager.Get().IsDebug)
                    {
                        m_SNovelImgUrl = GameContents.Get().commonConfig.GetStrValue("URL_NovelImg_Debug");
                    }
                    else
                    {
                        m_SNovelImgUrl = GameContents.Get().commonConfig.GetStrValue("URL_NovelImg");
                    }
                }
                return m_SNovelImgUrl;
            }
        }

        /// <summary>
        /// 更新一次列表数据
        /// </summary>
        public void PostTitlesRequest()
        {
            NovelData nd = AppManager.Get().novelData;
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            string timestamp = TimeStamp.GetNowTimeStamp();
            // The signature covers the fixed prefix, the account and this request's timestamp, so
            // it is recomputed for every request.
            string sign = PDesc.Std_Encrypt_MD5("YOUR_APP_ID" + account + timestamp, "UTF-8");
            //参数
            Dictionary<string, string> postparam = new Dictionary<string,string>();
            // The only body parameter is the title list's last update timestamp, as held by
            // NovelData.
            postparam.Add("time", nd.LastTitleUpdateTimestamp);
            // Use POST
            StartCoroutine(AppManager.Get().novelData.PostRequest(string.Format(NovelHostUrl, account, timestamp, sign), "1-1-1", postparam, 0, null));
        }

        /// <summary>
        /// 小说内容更新, 如果内容已经存在则会检查条目更新, 如果条目更新时间改变则会检查单一小说条目的更新; 如果该类型不存在则直接进行小说条目的更新
        /// </summary>
        /// <param name="info"></param>
        public void CheckContentsUpdate(NovelTitle info)
        {
            // If contents are stored locally, only a title item update is requested, passing the
            // stored contents update time; otherwise the full contents are requested.
            if (AppManager.Get().novelData.CheckContentsExistByNIDandType(info.uNID, info.usType))
            {
                CheckNovelTitleItemUpdate(info, info.uContentsUpdateTime.ToString());
            }
            else
            {
                PostContentRequest(info);
            }
        }

        /// <summary>
        /// 小说条目更新
        /// </summary>
        /// <param name="info"></param>
        public void PostContentRequest(NovelTitle info)
        {
            NovelData nd = AppManager.Get().novelData;
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            string timestamp = TimeStamp.GetNowTimeStamp();
            string sign = PDesc.Std_Encrypt_MD5("YOUR_APP_ID" + account + timestamp, "UTF-8");
            //参数
            Dictionary<string, string> postparam = new Dictionary<string, string>();
            postparam.Add("type", info.usType.ToString());
            Hashtable ht = new Hashtable();
            ht["noveltitle"] = info;
            // The request id appends the novel id to a fixed prefix; for example, novel 12 gives
            // "1-1-2-12".
            StartCoroutine(nd.PostRequest(string.Format(NovelHostUrl, account, timestamp, sign), "1-1-2-" + info.uNID, postparam, 1, ht));
        }

        /// <summary>
        /// 单条小说条目更新,需要加入小说类型id检查
        /// </summary>
        /// <param name="info">小说信息</param>
        /// <param name="timestamp">小说条目更新时间</param>
        public void CheckNovelTitleItemUpdate(NovelTitle info, string timestamp)
        {
            NovelData nd = AppManager.Get().novelData;
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            string _timestamp = TimeStamp.GetNowTimeStamp();
            string sign = PDesc.Std_Encrypt_MD5("YOUR_APP_ID" + account + _timestamp, "UTF-8");
            //参数
            Dictionary<string, string> postparam = new Dictionary<string, string>();
            // Two timestamps are involved here: the title's update time goes in the body, while a
            // fresh current timestamp signs the URL.
            postparam.Add("time", timestamp);
            postparam.Add("type", info.usType.ToString());
            Hashtable ht = new Hashtable();
            ht["nid"] = info.uNID;
            ht["type"] = info.usType;
            ht["noveltitle"] = info;
            StartCoroutine(nd.PostRequest(string.Format(NovelHostUrl, account, _timestamp, sign), "1-1-3-" + info.uNID, postparam, 2, ht));
        }

        /// <summary>
        /// 请求小说文本
        /// </summary>
        /// <param name="info"></param>
        /// <param name="uEpisode"></param>
        /// <param name="uChapter"></param>
        public void RequestNovelTextData(NovelTitle info, uint uEpisode, uint uChapter)
        {
            NovelData nd = AppManager.Get().novelData;
            string account = CppInterface.CppInfoGetter.GetCurrBoxAccount();
            string timestamp = TimeStamp.GetNowTimeStamp();
            string sign = PDesc.Std_Encrypt_MD5("YOUR_APP_ID" + account + timestamp, "UTF-8");
            Dictionary<string, string> postparam = new Dictionary<string, string>();
            // The episode and chapter numbers are sent in the body and are also stored in the
            // Hashtable alongside the title.
            postparam.Add("file", uEpisode.ToString());
            postparam.Add("chapter", uChapter.ToString());
            postparam.Add("type", info.usType.ToString());
            Hashtable ht = new Hashtable();
            ht["noveltitle"] = info;
            ht["episode"] = uEpisode;
            ht["chapter"] = uChapter;
            StartCoroutine(nd.PostRequest(string.Format(NovelHostUrl, account, timestamp, sign), "1-1-4-" + info.uNID, postparam, 3, ht));
        }

        /// <summary>
        /// 获取小说封面图片
        /// </summary>
        /// <param name="nt"></param>
        /// <returns></returns>
        public System.Collections.IEnumerator GetNovelCoverImageRemote(NovelTitle nt)
        {
            // The full address is the image base URL followed by the title's image path.
            WWW www = new WWW(NovelImgUrl + nt.strImgURL);
            //超时10s
            float time = 0.0f;
            //进度检查
            float progress = 0.0f;
            bool failed = false;
            // The request is polled once per frame, and the error and time checks run after each
            // yield.
            while (!www.isDone)
            {

                yield return new UnityEngine.WaitForEndOfFrame();

                //检查超时或者资源请求失败并反馈错误
                if (string.IsNullOrEmpty(www.error) && time < 10.0f)
                {
                    LogModule.LogDebug("Cover image data received : " + www.progress * 100 + "%");
                    //记录进度
                    if (progress < www.progress)
                    {
                        progress = www.progress;
                    }
                }
                else
                {
                    LogModule.Warn(www.error);
                    failed = true;
                    www.Dispose();
                    break;
                }


                //查看与上一次进度是否相等, 如果相等则计时, 不相等则清零计时器
                if (System.Math.Abs(progress - www.progress) < 0.001f)
                {
                    time += UnityEngine.Time.deltaTime;
                }
                else
                {
                    time = 0.0f;
                }
            }
            // After a break the www object is already disposed. This branch runs only when the
            // download finished without error; the texture is then cached, written to disk as PNG and broadcast.
            if (!failed && string.IsNullOrEmpty(www.error))
            {
                //下载结束, 保存并自动刷新
                Texture2D novelcoverimg = www.texture;
                string nkey = GetNovelKey(nt.uNID, nt.usType);
                // Storing the texture before the broadcast lets later GetNovelCoverImageTexture2D
                // calls return it without another request.
                dicNovelCoverImgData[nkey] = novelcoverimg;
                //将下载的图像数据存储到本地, 为了实用保存的是其二进制流
                byte[] data = novelcoverimg.EncodeToPNG();
                WriteCoverImageToBinFile(nt.uNID, nt.usType, data);
                MessageHelper.Broadcast(MessageName.NovelCoverImageReceived, novelcoverimg);
            }
        }

        /// <summary>
        /// 获取小说封面图像资源
        /// </summary>
        /// <param name="nt"></param>
        /// <returns></returns>
        public Texture2D GetNovelCoverImageTexture2D(NovelTitle nt)
        {
            // Returns the cached texture, or null on a miss. A miss starts a remote fetch, and its
            // result is announced by the NovelCoverImageReceived broadcast rather than returned.
            string nkey = GetNovelKey(nt.uNID, nt.usType);
            Texture2D ret = null;
            dicNovelCoverImgData.TryGetValue(nkey, out ret);
            if (null == ret)
            {
                //启动小说封面图片请求
                StartCoroutine(GetNovelCoverImageRemote(nt));
            }
            return ret;
        }

        public void WriteCoverImageToBinFile(uint uNID, ushort usType, byte[] data)
        {
            // For novel 12 of type 3, the file is NovelData/12_3/img.bin under the persistent data
            // path. The parent folder is checked before the novel folder, and any existing file is
            // overwritten.
            string _path = _strFilePath + GetNovelKey(uNID, usType);
            string path = _path + "/img.bin";

            FileUtils.CheckTargetDirectory(_strFilePath);
            FileUtils.CheckTargetDirectory(_path);

            File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// 检查并更新小说列表更新信息
        /// </summary>
        /// <param name="nt">小说列表指定条目信息</param>
        private void NovelCheckUpdatesInTitlesReceiveHandler(NovelTitle nt)
        {
            LogModule.LogDebug("Novels Update Data " + nt.uNID + "_" + nt.usType + " Received!");
            // Every title update notification triggers a full contents request for that title.
            PostContentRequest(nt);
        }

        private void ApplyChangesToTitlesDataHandler(List<ApplyNovelChangesResponseData> dataList, uint uNID, ushort usType)
        {
            LogModule.LogDebug("Novels Update Data " + uNID + "_" + usType + " Applied!");
        }

        /// <summary>
        /// The key is the id and the type joined by an underscore; both the cover cache and the
        /// folder names use it.
        /// </summary>
        string GetNovelKey(uint unId, ushort usType)
        {
            return string.Format("{0}_{1}", unId, usType);
        }
    }
}
