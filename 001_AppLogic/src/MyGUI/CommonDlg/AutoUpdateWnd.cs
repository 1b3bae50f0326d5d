/*
 * Persistent update prompt that fetches a text document from a URL and displays it in one of two
 * modes held in m_nFlag: 0 for the update prompt, 1 for the patch document. BtnUpdate closes the
 * prompt, asks for confirmation first on carrier data, and starts at once on a local network.
 * OnDown then starts the download in the progress window; if a file for this remote version
 * already exists, a dialog first sets the reset flag. Ignore and Close refuse to leave mode 0
 * during a forced update. Otherwise mode 0 may lead to the resource document in mode 1 before
 * closing.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

namespace MyGUI.CommonDlg
{
    public class AutoUpdateWnd : MonoBehaviour
    {
        public static AutoUpdateWnd Instance
        {
            get { return m_instance; }
        }
        private static AutoUpdateWnd m_instance;

        public Text TxtDocument;

        /// <summary>
        /// 0为提示更新，1为显示补丁文档；
        /// </summary>
        int m_nFlag;
        public void Awake()
        {
            m_instance = this;
            // Keeps the window and its static instance alive across scene loads.
            DontDestroyOnLoad(this.gameObject);

        }

        /// <summary>
        /// flag, 0为提示更新。 1为显示补丁文档。
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="nFlag"></param>
        public void ShowMsg(string strUrl, int nFlag=0)
        {
            // Clearing first means a failed fetch leaves the text blank instead of showing the
            // previous document.
            TxtDocument.text = "";
            gameObject.SetActive(true);
            m_nFlag = nFlag;
            // The text arrives asynchronously, so the window is visible and empty until the
            // request finishes.
            StartCoroutine(GetDocument(strUrl));
        }
        IEnumerator GetDocument(string strDocumentUrl)
        {
            string url = strDocumentUrl;
            WWW versionRemoteWWW = new WWW(url);
            yield return versionRemoteWWW;
            // On error the document stays blank and only a log entry is written.
            if (versionRemoteWWW.error != null)
            {
                LogModule.LogDebug("下载远程更新文档说明失败{0}！", versionRemoteWWW.error);
                yield break;
            }
            else
            {
                string strDocument = versionRemoteWWW.text;
                TxtDocument.text = strDocument;
                versionRemoteWWW.Dispose();
            }
        }
        #region  btn click event
        public void Close()
        {
            gameObject.SetActive(false);
            // Closing also refreshes the settings dialog through Flush, if that dialog exists.
            GUIBaseWindow wnd = AppLogic.AppMainScene.GetAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.SettingsDlg);
            if (wnd != null)
            {
                wnd.Flush();
            }
        }

        string GetFilePath()
        {
            string tempType = ".apk";
            // The path includes the bundle identifier and the remote version number, so OnDown's
            // existing-file check applies to each remote version separately.
            string path = Base.PahtUtils.TemporaryCachePath() + "/" + Application.bundleIdentifier + PackageManager.Instance.m_BinVersionNumberRemote + tempType;
            return path;
        }

        public void BtnUpdate()
        {
            Close();
            // Only carrier data and local-network reachability continue; with no reachability the
            // prompt just closes.
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                ShowMessage();           
            
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                OnDown(GuiCommonDlg.EnumCommonDlgResult.Ok);
        }

        public void ShowMessage()
        {
            // OnDown is passed as the callback, so confirming continues into the download.
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(30165), OnDown, ND.GET_STR(10077), ND.GET_STR(30166), ND.GET_STR(30167));
        }

        private void OnDown(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Any result other than Ok starts nothing.
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // An existing file for this version routes the choice through OnComDown instead of
                // downloading immediately.
                if (File.Exists(GetFilePath()))
                {
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(30685), OnComDown, ND.GET_STR(10077), ND.GET_STR(30687), ND.GET_STR(30686));
                    return;
                }
                GuiCommonDlg.Instance.dlgAutoUpdateProcess.StartDownPackage(GetFilePath(), true);
            }
        }

        public void OnComDown(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Ok passes bReset false and Cancel passes true; any other result starts no download.
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                GuiCommonDlg.Instance.dlgAutoUpdateProcess.StartDownPackage(GetFilePath(), false);
            }
            else if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Cancel)
            {
                GuiCommonDlg.Instance.dlgAutoUpdateProcess.StartDownPackage(GetFilePath(), true);
            }   
        }

        /// <summary>
        /// 忽略本次升级；
        /// </summary>
        public void BtnIgnore()
        {
            // A forced update blocks ignoring the mode-0 prompt with a message; the mode-1
            // document can still be dismissed.
            if (PackageManager.Instance.m_bForceUpdate == true && m_nFlag == 0)
            {
                ND.ADD_MSG(30168);
                return;
            }
            PackageManager.Instance.IgnoreVersion(m_nFlag);
            if (m_nFlag == 0)
            {
                // After the mode-0 prompt, the resource document opens through dlgAudoUpdate in
                // mode 1 when ShowUpdateRes returns true; otherwise the window closes.
                if (PackageManager.Instance.ShowUpdateRes())
                {
                    GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(PackageManager.Instance.m_strResDocumentUrl, 1);
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// 关闭提示窗口
        /// </summary>
        public void BtnClose()
        {
            // Same flow as BtnIgnore, but IgnoreVersion is not called.
            if (PackageManager.Instance.m_bForceUpdate == true && m_nFlag == 0)
            {
                ND.ADD_MSG(30168);
                return;
            }
            if (m_nFlag == 0)
            {
                if (PackageManager.Instance.ShowUpdateRes())
                {
                    GuiCommonDlg.Instance.dlgAudoUpdate.ShowMsg(PackageManager.Instance.m_strResDocumentUrl, 1);
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
        #endregion
    }
}
