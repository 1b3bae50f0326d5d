/*
 * Shows progress for an app package that PackageManager downloads on a worker thread, then checks
 * and installs it. StartDownPackage resets the counters and starts the thread. The thread's
 * progress callback stores byte counts in two fields, and OnUpdate reads them on the main thread
 * to move the slider. At 100% OnUpdate compares the file's MD5 hex with the expected hash, then
 * hides the window and passes the file to PlatFormFunc.installApk. A mismatch opens a dialog whose
 * callback quits the app. Non-zero PackageManager.Status values are logged, and a timeout also
 * shows a message and hides the window.
 */
using System;
using UnityEngine;
using System.Threading;
using System.Security.Cryptography;
using UnityEngine.UI;
using System.IO;
using System.Text;
using System.Net;


namespace MyGUI.CommonDlg
{
    public class AutoUpdateProcessWnd : GUIBaseWindow
    {
        public Slider m_nSlider;
        public Text m_nProcessText;
        public Button btnPause;

        /// <summary>
        /// Written by the download thread through showPercentage and read by OnUpdate every frame.
        /// </summary>
        private long mFileLength;
        private long mCount;
        private string m_strFileName;

        public void Start()
        {
            btnPause.onClick.AddListener(onStop);
        }

        public void StartDownPackage(string strFileName, bool bReset)
        {
            PackageManager.Instance.InitDown();
            gameObject.SetActive(true);
            m_strFileName = strFileName;
            // OnUpdate requires mCount > 0, so zeroing keeps it from acting on counts left by a
            // previous download.
            mCount = mFileLength = 0;
            m_nProcessText.text = "";
            m_nSlider.value = 0;
            // The download runs off the main thread so frames keep updating; bReset is boxed into
            // the thread argument and unboxed in DownAsset.
            Thread threadDown = new Thread(new ParameterizedThreadStart(DownAsset));
            threadDown.Start(bReset);
        }

        private void DownAsset(object obj)
        {
            bool bReset = (bool)obj;
            PackageManager.Instance.DownPackage(m_strFileName, new PackageManager.ProcessCallback(showPercentage), bReset);
        }

        public void onStop()
        {
            // During a forced update, stopping quits the app instead of cancelling the download.
            if (PackageManager.Instance.m_bForceUpdate == true)
            {
                Application.Quit();
                return;
            }
            PackageManager.Instance.onStop();
            gameObject.SetActive(false);
        }

        private void showPercentage(long count, long FileLength)
        {
            mFileLength = FileLength;
            mCount = count;
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();
            // Progress shows only after bytes arrive and while the count stays within the length,
            // e.g. 512 of 2048 gives 0.25.
            if (mCount <= mFileLength && mCount > 0)
            {
                float value = (mCount * 1.0f) / (mFileLength * 1.0f);
                // Comparing with the slider means the completion branch runs only on the first
                // frame the value reaches 1.
                if (value != m_nSlider.value)
                {
                    m_nSlider.value = value;
                    if (value == 1)
                    {
                        // The hash check is skipped when no expected hash is known.
                        if (!string.IsNullOrEmpty(PackageManager.Instance.strPackMd5))
                        {
                            MD5 md5 = MD5.Create();
                            if (md5 != null)
                            {
                                using Stream fsr = File.OpenRead(m_strFileName);
                                byte[] shaBytes = md5.ComputeHash(fsr);
                                string strLocalFileMd5 = null;
                                StringBuilder sb = new StringBuilder();
                                for (int i = 0; i < shaBytes.Length; i++)
                                {
                                    // Each byte becomes two lowercase hex digits, so 16 bytes give
                                    // 32 characters; the comparison below ignores case.
                                    sb.Append(shaBytes[i].ToString("x2"));
                                }
                                strLocalFileMd5 = sb.ToString();
                                if (strLocalFileMd5.ToLower() != PackageManager.Instance.strPackMd5.ToLower())
                                {
                                    GuiCommonDlg.Instance.dlgOk.ShowMsg(10338, OnMD5ChcekFail, "");
                                    return;
                                }
                            }
                        }
                        gameObject.SetActive(false);
                        PlatFormFunc.installApk(m_strFileName);
                        return;
                    }
                }
            }
            // A non-zero Status is an error. Only Timeout hides the window; other errors are only
            // logged, and the percentage text stops updating.
            if (PackageManager.Instance.Status != 0)
            {
                if (PackageManager.Instance.Status == WebExceptionStatus.Timeout)
                {
                    ND.ADD_MSG("下载超时，请检查网络后在试吧");
                    gameObject.SetActive(false);
                }
                LogModule.LogDebug("下载错误:{0}", PackageManager.Instance.Status);
            }
            else
            {
                // Two decimals are shown, e.g. 0.25 becomes 25.00%.
                m_nProcessText.text = string.Format("{0:0.00}%", m_nSlider.value*100);
            }
        }

        void OnMD5ChcekFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Application.Quit();
        }
    }
}
