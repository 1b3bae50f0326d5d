/*
 * Collects receive statistics for each message id and appends a text summary to a daily log file.
 * RecvMsg adds the message's count and byte size to that id's totals and to a running total, and
 * it starts the interval clock and the overall clock on the first message. Update is called
 * repeatedly and writes a summary once more than m_FTimeDuration seconds have passed in the
 * interval, provided at least one id is recorded. Clear writes a final summary if any data exists,
 * then resets all counters and clocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace Network
{
    internal class DataMonitor : Singleton<DataMonitor>
    {
        /// <summary>
        /// Running totals for one message id. nLastSaveCount and bIsFirstSave record what the
        /// previous summary showed, so the next summary can mark what changed.
        /// </summary>
        private class StMsgInfo
        {
            public int nTotalCount;
            public int nLastSaveCount;
            public int nTotalSzie;
            public bool bIsFirstSave = true;
        }

        private Dictionary<short, StMsgInfo> m_DictMsgInfos = new Dictionary<short, StMsgInfo>();
        private float m_FTimeDuration = 10f;
        private float m_FCurrIntervalBeginTime = 0;
        private float m_FAllBeginTime = 0;
        /// <summary>
        /// Ids whose total size is below this value are left out of summaries. The size is measured
        /// in whole kilobytes, using integer division.
        /// </summary>
        private int m_nSizeTolerance = 0; 

        private static string strLoginFilePath = string.Empty;

        private int n_TotleSize = 0;
        /// <summary>
        /// Stays true until the first summary is written. While it is true, ids in that first
        /// summary are not marked as new.
        /// </summary>
        private bool n_BSaveFirstTime = true;

        public void RecvMsg(short sMsgId, short sMsgSize)
        {
            // A start time of zero means the clock is unset. So both clocks start on the first
            // message after construction or after Clear.
            if (Math.Abs(m_FCurrIntervalBeginTime) < 1e-05f)
            {
                m_FCurrIntervalBeginTime = UnityEngine.Time.realtimeSinceStartup;
            }

            if (Math.Abs(m_FAllBeginTime) < 1e-05f)
            {
                m_FAllBeginTime = UnityEngine.Time.realtimeSinceStartup;
            }

            StMsgInfo msginfo;
            if (m_DictMsgInfos.TryGetValue(sMsgId, out msginfo))
            {
                msginfo.nTotalSzie += sMsgSize;
                msginfo.nTotalCount++;
            }
            else
            {
                msginfo = new StMsgInfo();
                msginfo.nTotalSzie = sMsgSize;
                msginfo.nTotalCount = 1;
                m_DictMsgInfos.Add(sMsgId, msginfo);
            }

            n_TotleSize += sMsgSize;
        }

        public void Clear()
        {
            if (m_DictMsgInfos.Count > 0) { SaveStaInfo(); }
            m_DictMsgInfos.Clear();
            n_TotleSize = 0;
            n_BSaveFirstTime = true;
            m_FCurrIntervalBeginTime = 0;
            m_FAllBeginTime = 0;
        }

        public void Update()
        {
            // Before any message arrives, the interval start is zero, so the elapsed-time test
            // passes. The count check stops an empty summary from being written.
            if (UnityEngine.Time.realtimeSinceStartup - m_FCurrIntervalBeginTime > m_FTimeDuration && m_DictMsgInfos.Count > 0)
            {
                SaveStaInfo();
                m_FCurrIntervalBeginTime = UnityEngine.Time.realtimeSinceStartup;
            }
        }

        private void SaveStaInfo()
        {
            StringBuilder sbBuffer = new StringBuilder();
            sbBuffer.Append(string.Format("==============statistics in {0} sec=====================\n", (int)(UnityEngine.Time.realtimeSinceStartup - m_FAllBeginTime)));

            foreach (KeyValuePair<short, StMsgInfo> pair in m_DictMsgInfos)
            {
                if (pair.Value.nTotalSzie / 1024 < m_nSizeTolerance)
                {
                    continue;
                }

                string strRecvMsgCount = string.Empty;
                // The N suffix marks an id that first appears in a summary after the first one.
                // For example, id 5 first received after the initial summary is shown as 5N. Ids
                // skipped by the tolerance keep their flag.
                if (pair.Value.bIsFirstSave && !n_BSaveFirstTime)
                {
                    strRecvMsgCount = string.Format("{0}N", pair.Key);
                }
                else
                {
                    strRecvMsgCount = string.Format("{0}", pair.Key);
                }
                pair.Value.bIsFirstSave = false;

                string strSize = string.Empty;
                // A + suffix means the count changed since the previous summary that listed this
                // id. For example, with 3 at the last save and 8 now, the column reads 8+. An id's
                // first listing never gets the suffix, because nLastSaveCount is still 0.
                if (pair.Value.nLastSaveCount != 0 && pair.Value.nLastSaveCount != pair.Value.nTotalCount)
                {
                    strSize = string.Format("{0}+", pair.Value.nTotalCount);
                }
                else
                {
                    strSize = string.Format("{0}", pair.Value.nTotalCount);
                }
                pair.Value.nLastSaveCount = pair.Value.nTotalCount;

                sbBuffer.Append(string.Format("MsgId:{0,-6} recvcount:{1,-10} totalsize:{2}\n", strRecvMsgCount, strSize, pair.Value.nTotalSzie / 1024));
            }

            // The per-id column uses whole kilobytes, but this overall total is a fractional
            // kilobyte value. For example, 1536 bytes prints as 1.5.
            sbBuffer.Append(string.Format("Total Size:{0}\n", n_TotleSize / 1024.0f));

            sbBuffer.Append("======================================================\n");

            // The log directory is looked up once and kept in a static field that all instances
            // share.
            if (string.IsNullOrEmpty(strLoginFilePath))
            {
                strLoginFilePath = LogModule.GetLogPath();
            }

            // There is one file per calendar day, named from the local date, so all summaries from
            // the same day go into one file.
            WriteLogToFile(string.Format("{0}/NetworkData_{1}.log", strLoginFilePath, DateTime.Now.ToString("yyyyMMdd")), sbBuffer.ToString());
            n_BSaveFirstTime = false;
        }

        //写入log
        private static bool WriteLogToFile(string path, string text)
        {
            try
            {
                FileStream fs = null;
                // Appends when the file exists and creates it otherwise. Any exception is logged
                // through Unity and reported by returning false; it is not propagated.
                if (File.Exists(path))
                {
                    fs = new FileStream(path, FileMode.Append);
                }
                else
                    fs = new FileStream(path, FileMode.Create);

                StreamWriter sw = new StreamWriter(fs);
                //开始写入
                sw.WriteLine(text);
                //清空缓冲区
                sw.Close();
                //关闭流
                sw.Dispose();
                fs.Close();
                fs.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                UnityEngine.Debug.LogError(ex.ToString());
                return false;
            }

        }

    }
}
