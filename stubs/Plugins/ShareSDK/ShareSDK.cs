// Stand-in for the ShareSDK Unity plugin (cn.sharesdk.unity3d): ShareSDK, ShareContent, PlatformType and the result
// handler, as ShareSdkManager and WndConsole use them. A social-sharing service is not rebuilt: ShowPlatformList
// "shares" to the first platform offered by writing the content to the log, and reports the outcome to shareHandler
// on the next frame. An image share whose file is missing fails.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        SinaWeibo,
        QZone,
        WeChat,
        WeChatMoments,
        QQ,
    }

    public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

    public class ShareContent
    {
        private readonly Hashtable m_Content = new Hashtable();
        private readonly Dictionary<PlatformType, ShareContent> m_Customized = new Dictionary<PlatformType, ShareContent>();

        public void SetText(string text) { m_Content["text"] = text; }
        public void SetTitle(string title) { m_Content["title"] = title; }
        public void SetTitleUrl(string url) { m_Content["titleUrl"] = url; }
        public void SetUrl(string url) { m_Content["url"] = url; }
        public void SetImageUrl(string url) { m_Content["imageUrl"] = url; }
        public void SetImagePath(string path) { m_Content["imagePath"] = path; }
        public void SetComment(string comment) { m_Content["comment"] = comment; }
        public void SetSite(string site) { m_Content["site"] = site; }
        public void SetSiteUrl(string url) { m_Content["siteUrl"] = url; }
        public void SetMusicUrl(string url) { m_Content["musicUrl"] = url; }
        public void SetObjectID(string id) { m_Content["objectID"] = id; }
        public void SetShareType(int type) { m_Content["shareType"] = type; }

        /// <summary>
        /// Content used instead of this one when sharing to platform.
        /// </summary>
        public void SetShareContentCustomize(PlatformType platform, ShareContent content)
        {
            m_Customized[platform] = content;
        }

        internal Hashtable For(PlatformType platform)
        {
            ShareContent custom;
            return m_Customized.TryGetValue(platform, out custom) ? custom.m_Content : m_Content;
        }
    }

    public class ShareSDK : MonoBehaviour
    {
        public EventHandler shareHandler;

        private int m_ReqID;
        private readonly Queue<System.Action> m_Results = new Queue<System.Action>();

        /// <summary>
        /// Shares content to the first of platforms (all platforms when null); x and y place the menu.
        /// </summary>
        public void ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            int reqID = ++m_ReqID;
            PlatformType platform = platforms != null && platforms.Length > 0 ? platforms[0] : PlatformType.SinaWeibo;
            Hashtable shared = content.For(platform);
            string imagePath = shared["imagePath"] as string;
            ResponseState state;
            Hashtable result;
            if (imagePath != null && !File.Exists(imagePath))
            {
                state = ResponseState.Fail;
                result = new Hashtable { { "msg", "image not found: " + imagePath }, { "stack", "" } };
            }
            else
            {
                state = ResponseState.Success;
                result = shared;
            }
            Debug.Log("ShareSDK " + state + " to " + platform + ": " + MiniJSON.jsonEncode(shared));
            m_Results.Enqueue(() => { if (shareHandler != null) shareHandler(reqID, state, platform, result); });
        }

        void Update()
        {
            while (m_Results.Count > 0)
                m_Results.Dequeue()();
        }
    }
}
