/*
 * Resolves IP addresses to region text by querying a configured web service on one background
 * thread per new address. Results and waiting callbacks are cached per IP in a static dictionary.
 * The worker only stores the result and sets a flag. Callbacks run when Process is next called, on
 * the thread that calls it, so Process must be called periodically for queued callbacks to fire.
 */
using System;
using System.Collections.Generic;
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Threading;

namespace Base
{
    public class IpTranslate
    {
        public delegate void DelIpTranslateFinish(string strIp, string strTranslate);
        /// <summary>
        /// Per-IP entry: strTranslate stays empty until the lookup finishes, and listDeles holds
        /// the callbacks waiting for it.
        /// </summary>
        private class IpInfo
        {
            public string strTranslate;
            public List<DelIpTranslateFinish> listDeles = new List<DelIpTranslateFinish>();
            public IpInfo()
            {
                strTranslate = string.Empty;
            }
        }

        static readonly Dictionary<string, IpInfo> m_IpInfos = new Dictionary<string, IpInfo>();
        static bool m_BNeedCheck = false;
        public static void GetIpRegionAsync(string strIp, DelIpTranslateFinish del)
        {
            if (!m_IpInfos.ContainsKey(strIp))
            {
                // The entry is added under the lock before the thread starts, so the thread
                // always finds it.
                IpInfo info = new IpInfo();
                info.listDeles.Add(del);
                lock (m_IpInfos)
                {
                    m_IpInfos.Add(strIp, info);
                }
                new Thread(GetIpRegionThread).Start(strIp);
            }
            else
            {
                // An empty strTranslate means the lookup is still running, so the callback is
                // queued for Process instead of being called now.
                if (!string.IsNullOrEmpty(m_IpInfos[strIp].strTranslate))
                {
                    del(strIp, m_IpInfos[strIp].strTranslate);
                }
                else
                {
                    m_IpInfos[strIp].listDeles.Add(del);
                }
            }
        }

        /// <summary>
        /// The web request runs outside the lock, so other callers are not blocked while it waits.
        /// </summary>
        private static void GetIpRegionThread(object objStrIp)
        {
            string strIp = (string)objStrIp;

            string strTranslateInfo = GetIpRegion(strIp);
            IpInfo ipInfo;
            lock (m_IpInfos)
            {
                if (m_IpInfos.TryGetValue(strIp, out ipInfo))
                {
                    ipInfo.strTranslate = strTranslateInfo;
                    m_BNeedCheck = true;
                }
            }
        }
        /// <summary>
        /// Hands each finished entry's result to all its queued callbacks and then clears the list,
        /// so each callback runs once. Entries stay cached, so later requests for the same IP are
        /// answered directly.
        /// </summary>
        public static void Process()
        {
            lock (m_IpInfos)
            {
                if (m_BNeedCheck)
                {
                    foreach (KeyValuePair<string, IpInfo> kv in m_IpInfos)
                    {
                        if (!string.IsNullOrEmpty(kv.Value.strTranslate) && kv.Value.listDeles.Count > 0)
                        {
                            foreach (DelIpTranslateFinish tempFunc in kv.Value.listDeles)
                            {
                                if (tempFunc != null)
                                {
                                    tempFunc(kv.Key, kv.Value.strTranslate);
                                }
                            }

                            kv.Value.listDeles.Clear();
                        }
                    }
                }

                m_BNeedCheck = false;
            }
        }

        /// <summary>
        /// Blocking HTTP GET: the IpTranslateUrl config value is a format string whose {0} receives
        /// the IP. The body is read as GBK text.
        /// </summary>
        private static string GetIpRegion(string strIp)
        {
            string strRet = "";
            try
            {
                var encoding = System.Text.Encoding.GetEncoding("gbk");
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(Singleton<GameContents>.Instance.commonConfig.GetStrValue("IpTranslateUrl"), strIp));
                request.Method = "GET";
                request.ContentType = "text/html;charset=GBK";
                Stream myResponseStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
                StreamReader myStreamReader = new StreamReader(myResponseStream, encoding);
                string retString = myStreamReader.ReadToEnd();
                myStreamReader.Close();
                myResponseStream.Close();
                byte[] bytes = encoding.GetBytes(retString);
                var bytesAsUtf8 = System.Text.Encoding.Convert(encoding, System.Text.Encoding.Unicode, bytes);
                retString = System.Text.Encoding.Unicode.GetString(bytesAsUtf8);
                char spChat = (char)0x0A;
                // Splits on line feed and keeps the trimmed second line, so a body of
                // "header\nRegion \n" gives "Region".
                string[] arrSplit = retString.Split(spChat);
                if (arrSplit.Length > 1)
                {
                    strRet = arrSplit[1].Trim();
                }
            }
            catch (Exception)
            {
            }
            // A failure or a missing second line returns the IP itself, so the cached text is not
            // empty and waiting callbacks still fire.
            if (string.IsNullOrEmpty(strRet))
                return strIp;
            return strRet;
        }

        public static string TranUintToIp(uint unAddress)
        {
            try
            {
                // GetBytes follows machine byte order and the first byte becomes the first octet,
                // so on a little-endian machine 0x0100007F gives 127.0.0.1.
                System.Net.IPAddress address = new System.Net.IPAddress(System.BitConverter.GetBytes(unAddress));
                return address.ToString();
            }
            catch (Exception)
            {

            }

            return "";
        }
    }
}
