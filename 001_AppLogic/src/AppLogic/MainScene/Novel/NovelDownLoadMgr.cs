/*
 * Downloads every chapter of one novel at a time as a persistent Unity component reached through
 * GetInstance. DownLoad records the novel and asks NovelRequestManager to refresh its table of
 * contents. When a NovelContentReceived message for that novel arrives, the handler counts the
 * chapters and starts the StartDownLoad coroutine. The coroutine walks each chapter, skips files
 * already on disk, and requests the rest one at a time, waiting for a NovelTextRecive message
 * before moving on. DownLoadFinish clears the flags, updates the title's download markers, saves
 * title data and broadcasts NovelDownloadFinish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Base;

namespace AppLogic.MainScene.Novel
{
    /// <summary>
    /// 小说整本下载管理, 单例类, 请使用静态 GetInstance 方法.
    /// </summary>
    class NovelDownLoadMgr : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// True from DownLoad until DownLoadFinish. While it is set, DownLoad refuses any other
        /// novel, so only one book downloads at a time.
        /// </summary>
        bool m_BIsDowning = false;
        NovelTitle m_NovelInfo = null;
        List<NovelContent> m_ContentList = null;
        /// <summary>
        /// These hold the chapter count across all content lists and the number of chapters counted
        /// as present so far, which includes files already on disk. Together they give the progress
        /// ratio.
        /// </summary>
        int m_nTotalCount = 0;
        int m_nHadDownLoad = 0;
        /// <summary>
        /// Holds Time.time from when the current chapter request was sent; StartDownLoad measures
        /// its 10-second limit from this value.
        /// </summary>
        float m_FTextDownBeginTime = 0.0f;
        /// <summary>
        /// Set before each chapter request and cleared by NovelTextReceiveHandler or
        /// DownLoadFinish; the coroutine polls it every frame.
        /// </summary>
        bool m_BIsDowingText = false;
        bool m_BTextDownLoadResult = false;

        private static NovelDownLoadMgr m_Instance = null;
        public static NovelDownLoadMgr GetInstance()
        {
            // Reuses a component already in the scene before creating a new GameObject that
            // survives scene loads.
            if (null == m_Instance)
            {
                m_Instance = GameObject.FindObjectOfType(typeof(NovelDownLoadMgr)) as NovelDownLoadMgr;
                if (null == m_Instance)
                {
                    var obj = new GameObject("NovelDownLoadMgr");
                    GameObject.DontDestroyOnLoad(obj);
                    m_Instance = obj.AddComponent<NovelDownLoadMgr>();
                }
            }
            return m_Instance;
        }

        public NovelDownLoadMgr()
        {
            // Both handlers ignore messages for any novel other than m_NovelInfo.
            MessageHelper.AddListener<bool, uint, ushort>(MessageName.NovelContentReceived, NovelContentReceiveHandler);
            MessageHelper.AddListener<bool, uint, ushort>(MessageName.NovelTextRecive, NovelTextReceiveHandler);
        }

        public bool IsDowning()
        {
            return m_BIsDowning;
        }

        /// <summary>
        /// 检查小说所有章节是否都已下载到本地
        /// </summary>
        public bool IsAllFileDownLoad(uint uId, ushort usType)
        {
            // Returns false when no contents are stored. Returns true when every chapter file
            // exists, which includes the case where the lists hold no chapters.
            List<NovelContent> contents = Singleton<AppManager>.Instance.novelData.GetContentsByNIDandType(uId, usType);
            if (null == contents)
            {
                return false;
            }
            foreach (NovelContent content in contents)
            {
                if (content != null && content.lists != null)
                {
                    foreach (NovelContentChapterListUnit chapter in content.lists)
                    {
                        if (!FileUtils.IsFileExist(Singleton<AppManager>.Instance.novelData.GetNovelTextUrl(uId, usType, chapter.strUrl)))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public bool IsDowning(uint uId, ushort usType)
        {
            if (m_BIsDowning && m_NovelInfo != null && m_NovelInfo.uNID == uId && m_NovelInfo.usType == usType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取下载进度
        /// </summary>
        public float GetDoingPercent(uint uId, ushort usType)
        {
            // A zero total means the contents have not been counted yet, and the check also avoids
            // a division by zero; for example, 30 of 120 chapters gives 0.25.
            if (m_NovelInfo != null && m_nTotalCount != 0 && m_NovelInfo.uNID == uId && m_NovelInfo.usType == usType)
            {
                return (float)m_nHadDownLoad / (float)m_nTotalCount;
            }
            return 0.0f;
        }

        public void StopDownLoad(uint uId, ushort usType)
        {
            // Ends the current run through the same method used on completion, so listeners still
            // receive NovelDownloadFinish.
            DownLoadFinish(uId, usType);
        }

        /// <summary>
        /// 开始下载整本小说, 先检查目录更新
        /// </summary>
        public bool DownLoad(NovelTitle novelInfo)
        {
            if (novelInfo == null || m_BIsDowning)
            {
                return false;
            }
            // The counters are reset here, but the chapter total stays 0 until the contents
            // arrive, so progress reads 0 while the contents update is pending.
            m_nTotalCount = 0;
            m_nHadDownLoad = 0;
            m_BIsDowning = true;
            m_NovelInfo = novelInfo;
            NovelRequestManager.GetInstance().CheckContentsUpdate(m_NovelInfo);
            return true;
        }

        private void NovelContentReceiveHandler(bool bSuccess, uint uid, ushort usType)
        {
            if (m_NovelInfo == null)
            {
                return;
            }
            if (m_NovelInfo.uNID == uid && m_NovelInfo.usType == usType)
            {
                if (m_BIsDowning)
                {
                    // Contents are read from novelData after the update. If none exist, the
                    // download flag is dropped without calling DownLoadFinish, so no finish
                    // message is broadcast.
                    m_ContentList = Singleton<AppManager>.Get().novelData.GetContentsByNIDandType(m_NovelInfo.uNID, m_NovelInfo.usType);
                    if (m_ContentList == null)
                    {
                        m_BIsDowning = false;
                        return;
                    }
                    m_nTotalCount = 0;
                    // The total is the sum of the chapter list sizes; for example, lists of 40 and
                    // 60 chapters give 100.
                    foreach (NovelContent content in m_ContentList)
                    {
                        if (content != null && content.lists != null)
                        {
                            m_nTotalCount += content.lists.Count;
                        }
                    }
                    m_nHadDownLoad = 0;
                    StartCoroutine(StartDownLoad(uid, usType));
                    return;
                }
                m_BIsDowning = false;
            }
        }

        private void NovelTextReceiveHandler(bool bSuccess, uint uid, ushort usType)
        {
            if (m_NovelInfo == null)
            {
                return;
            }
            if (m_NovelInfo.uNID == uid && m_NovelInfo.usType == usType)
            {
                // Records the outcome for the coroutine, which counts the chapter only when
                // bSuccess was true.
                m_BIsDowingText = false;
                m_BTextDownLoadResult = bSuccess;
            }
        }

        /// <summary>
        /// 逐章下载, 已存在的章节跳过, 单章超时10s则结束下载
        /// </summary>
        private IEnumerator StartDownLoad(uint uid, ushort usType)
        {
            // These two track a run of consecutive chapters already on disk; a missing chapter
            // resets the run.
            bool bFileHadDownLoad = false;
            int bHadDownLoadCount = 0;
            foreach (NovelContent oneContent in m_ContentList)
            {
                if (oneContent != null && oneContent.lists != null)
                {
                    foreach (NovelContentChapterListUnit chapter in oneContent.lists)
                    {
                        if (FileUtils.IsFileExist(Singleton<AppManager>.Instance.novelData.GetNovelTextUrl(m_NovelInfo.uNID, m_NovelInfo.usType, chapter.strUrl)))
                        {
                            m_nHadDownLoad++;
                            if (!bFileHadDownLoad)
                            {
                                bFileHadDownLoad = true;
                                bHadDownLoadCount = 1;
                            }
                            else
                            {
                                bHadDownLoadCount++;
                            }
                            // The first 99 existing files of a run are checked within one frame.
                            // From the 100th on, each further existing file waits for the end of
                            // the frame until a missing chapter starts a new run, which spreads
                            // the file checks over frames.
                            if (bHadDownLoadCount >= 100)
                            {
                                yield return new WaitForEndOfFrame();
                            }
                        }
                        else
                        {
                            bFileHadDownLoad = false;
                            m_FTextDownBeginTime = Time.time;
                            m_BIsDowingText = true;
                            // Requests one chapter and then waits for it; oneContent.uFile is sent
                            // as the episode number.
                            NovelRequestManager.GetInstance().RequestNovelTextData(m_NovelInfo, oneContent.uFile, chapter.uChapter);
                            // Each waiting frame checks the whole-book flag first. It then checks
                            // whether more than 10 seconds have passed since the request, and that
                            // case ends the whole download rather than skipping the chapter.
                            while (m_BIsDowingText)
                            {
                                if (!m_BIsDowning)
                                {
                                    yield break;
                                }
                                if (Time.time - m_FTextDownBeginTime > 10.0f)
                                {
                                    DownLoadFinish(uid, usType);
                                    yield break;
                                }
                                yield return new WaitForEndOfFrame();
                            }
                            // A failed chapter is not counted and the loop moves on to the next
                            // one, so the final count can stay below the total.
                            if (m_BTextDownLoadResult)
                            {
                                m_nHadDownLoad++;
                            }
                        }
                    }
                }
            }
            DownLoadFinish(uid, usType);
        }

        private void DownLoadFinish(uint uid, ushort usType)
        {
            m_BIsDowingText = false;
            m_BIsDowning = false;
            // Any counted chapter marks the title as downloaded, and reaching the total marks it
            // as no longer downloadable; both counts include chapters that were already on disk.
            if (m_nHadDownLoad > 0)
            {
                m_NovelInfo.bHadDownLoad = true;
            }
            if (m_nTotalCount != 0 && m_nHadDownLoad >= m_nTotalCount)
            {
                m_NovelInfo.bCanDownLoad = false;
            }
            // The title flags are written to file before the finish message is broadcast.
            Singleton<AppManager>.Instance.novelData.WriteTitleDataToFile();
            MessageHelper.Broadcast<uint, ushort>(MessageName.NovelDownloadFinish, m_NovelInfo.uNID, m_NovelInfo.usType);
        }
    }
}
