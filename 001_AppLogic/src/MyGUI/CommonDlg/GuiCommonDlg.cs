/*
 * Hosts the game's common message, tip, wait, input and update dialogs and creates each one only
 * when it is first requested. Awake stores this component in a static field that Instance reads,
 * so other code can reach the dialogs only after this object has awoken. Every dialog property
 * works the same way: while its cached field is null, it hands a prefab path to LoadDlgForPath.
 * That method instantiates the prefab as a hidden child of this object, and the property then
 * caches and returns the requested component. CloseAll later hides whichever cached dialogs exist
 * and leaves them in place for reuse.
 */
using UnityEngine;
using MyGUI;

//核心提示，警告，确认框。
namespace MyGUI.CommonDlg
{
    public class GuiCommonDlg : MonoBehaviour
    {
        #region Common Interface

        /// <summary>
        /// Result passed to dialog callbacks; with the short backing type the values are Ok = 0,
        /// Cancel = 1 and WaitTimeOut = 2, so any code that stores or compares the number depends
        /// on this member order.
        /// </summary>
        public enum EnumCommonDlgResult : short
        {
            Ok = 0,
            Cancel,
            WaitTimeOut,
        }

        /// <summary>
        /// Callback for dialogs that report only which way they were closed.
        /// </summary>
        public delegate void CommonDlgCallBack(EnumCommonDlgResult enumResult);
		/// <summary>
		/// Callback variant that also hands back text typed into the dialog, as the input dialog
		/// does with its password field on both Ok and Cancel.
		/// </summary>
		public delegate void CommonDlgCallBackEx(EnumCommonDlgResult enumResult,string strPassWorld);
        #endregion

        #region CommonDlg
        /// <summary>
        /// Cached OK dialog; stays null until dlgOk is first read, and CloseAll skips it while
        /// null.
        /// </summary>
        GuiCommonDlg_Ok m_dlgOk;
        public GuiCommonDlg_Ok dlgOk
        {
            get
            {
                // A failed load leaves the field null, so a later read tries the load again
                // instead of remembering the failure; the same holds for every lazy property
                // below.
                if (m_dlgOk == null)
                {
                    GameObject go = LoadDlgPrefeb("MsgBox_OK");
                    if (go != null)
                    {
                        m_dlgOk = go.GetComponent<GuiCommonDlg_Ok>();
                    }
                }

                return m_dlgOk;
            }
        }
		/// <summary>
		/// Maps a numeric dialog id to the root object of the matching dialog; only 1000 is known,
		/// giving the OK/Cancel dialog, and reading dlgOkCancel here creates it on first use.
		/// </summary>
		public GameObject GetDlgByID (int id)
		{
			switch (id) {
			case 1000:
				return dlgOkCancel.gameObject;
			// Any other id, including 0 or a negative value, yields null, so callers must check
			// the result.
			default:
				return null;
			}
		}
        GuiCommonDlg_OkCancel m_dlgOkCancel;
        public GuiCommonDlg_OkCancel dlgOkCancel
        {
            get
            {
                if (m_dlgOkCancel == null)
                {
                    GameObject go = LoadDlgPrefeb("MsgBox_OK_Cancel");
                    if (go != null)
                    {
                        m_dlgOkCancel = go.GetComponent<GuiCommonDlg_OkCancel>();
                    }
                }

                return m_dlgOkCancel;
            }
        }

        GuiCommonDlg_Tip m_dlgTip;
        public GuiCommonDlg_Tip dlgTip
        {
            get
            {
                if (m_dlgTip == null)
                {
                    GameObject go = LoadDlgPrefeb("TipBox");
                    if (go != null)
                    {
                        m_dlgTip = go.GetComponent<GuiCommonDlg_Tip>();
                    }
                }

                return m_dlgTip;
            }
        }

        GuiCommonDlg_Wait m_dlgWait;
        public GuiCommonDlg_Wait dlgWait
        {
            get
            {
                if (m_dlgWait == null)
                {
                    GameObject go = LoadDlgPrefeb("Waiting");
                    if (go != null)
                    {
                        m_dlgWait = go.GetComponent<GuiCommonDlg_Wait>();   
                    }
                }

                return m_dlgWait;
            }
        }

        /// <summary>
        /// dlgTip, dlgTip2 and dlgTip3 share one component type but load different prefabs into
        /// separate fields, so each is its own object and showing one leaves the others as they
        /// are.
        /// </summary>
        GuiCommonDlg_Tip m_dlgTip2;
        public GuiCommonDlg_Tip dlgTip2
        {
            get
            {
                if (m_dlgTip2 == null)
                {
                    GameObject go = LoadDlgPrefeb("TipBox2");
                    if (go != null)
                    {
                        m_dlgTip2 = go.GetComponent<GuiCommonDlg_Tip>();
                    }
                }

                return m_dlgTip2;
            }
        }

        GuiCommonDlg_Tip m_dlgTip3;
        public GuiCommonDlg_Tip dlgTip3
        {
            get
            {
                if (m_dlgTip3 == null)
                {
                    GameObject go = LoadDlgPrefeb("TipBox3");
                    if (go != null)
                    {
                        m_dlgTip3 = go.GetComponent<GuiCommonDlg_Tip>();
                    }
                }

                return m_dlgTip3;
            }
        }
         
        // secretshop 编辑框
        GuiCommonDlg_SecretShop_OkCancel m_dlgSecretOkCancel;

        public GuiCommonDlg_SecretShop_OkCancel dlgSecretShopOkCancel
        {
            get
            {
                if (m_dlgSecretOkCancel == null)
                {
                    GameObject go = LoadDlgPrefeb("MsgBox_SecretShop_OK_Cancel");
                    if (go != null)
                    {
                        m_dlgSecretOkCancel = go.GetComponent<GuiCommonDlg_SecretShop_OkCancel>();
                    }
                }

                return m_dlgSecretOkCancel;
            }
        }

        GuiCommonDlg_OkCancel_ChangeServer m_dlgChangeServer;
        public GuiCommonDlg_OkCancel_ChangeServer dlgChangeServer
        {
            get
            {
                if (m_dlgChangeServer == null)
                {
                    GameObject go = LoadDlgPrefeb("ChangeServerDlg");
                    if (go != null)
                    {
                        m_dlgChangeServer = go.GetComponent<GuiCommonDlg_OkCancel_ChangeServer>();
                    }
                }

                return m_dlgChangeServer;
            }
        }

        AutoUpdateProcessWnd m_dlgAutoUpdateProcess;
        public AutoUpdateProcessWnd dlgAutoUpdateProcess
        {
            get
            {
                if (m_dlgAutoUpdateProcess == null)
                {
                    GameObject go = LoadDlgPrefeb("AutoUpdateProcess");
                    if (go != null)
                    {
                        m_dlgAutoUpdateProcess = go.GetComponent<AutoUpdateProcessWnd>();
                    }
                }

                return m_dlgAutoUpdateProcess;
            }
        }

        AutoUpdateWnd m_dlgAudoUpdate;
        public AutoUpdateWnd dlgAudoUpdate
        {
            get
            {
                if (m_dlgAudoUpdate == null)
                {
                    GameObject go = LoadDlgPrefeb("AutoUpdateWnd");
                    if (go != null)
                    {
                        m_dlgAudoUpdate = go.GetComponent<AutoUpdateWnd>();
                    }
                }

                return m_dlgAudoUpdate;
            }
        }

        GuiCommonDlg_Input_OkCancel m_dlgInputOkCancel;
        public GuiCommonDlg_Input_OkCancel dlgInputOkCancel
        {
            get
            {
                if (m_dlgInputOkCancel == null)
                {
                    GameObject go = LoadDlgPrefeb("MsgBoxEditor_OK_Cancel");
                    if (go != null)
                    {
                        m_dlgInputOkCancel = go.GetComponent<GuiCommonDlg_Input_OkCancel>();
                    }
                }
                
                return m_dlgInputOkCancel;
            }
        }

        GuiPassportLoginDlg m_DlgPassportLogin;
        public GuiPassportLoginDlg dlgPassportLogin
        {
            get
            {
                if (m_DlgPassportLogin == null)
                {
                    GameObject go = LoadDlgPrefeb("PassportLoginDlg");
                    if (go != null)
                    {
                        m_DlgPassportLogin = go.GetComponent<GuiPassportLoginDlg>();
                    }
                }

                return m_DlgPassportLogin;
            }
        }

        GuiRepositoryLockDlg m_dlgRepositoryLock;
        public GuiRepositoryLockDlg dlgRepositoryLock
        {
            get
            {
                if (m_dlgRepositoryLock == null)
                {
                    GameObject go = LoadDlgPrefeb("RepositoryLockDlg");
                    if (go != null)
                    {
                        m_dlgRepositoryLock = go.GetComponent<GuiRepositoryLockDlg>();
                    }
                }

                return m_dlgRepositoryLock;
            }
        }

        GuiNotNetwork m_GuiNotNetwork;
        public GuiNotNetwork guiNotNetwork
        {
            get
            {
                if (m_GuiNotNetwork == null)
                {
                    GameObject go = LoadDlgPrefeb("PanelNoNetWork");
                    if (go != null)
                    {
                        m_GuiNotNetwork = go.GetComponent<GuiNotNetwork>();
                    }
                }

                return m_GuiNotNetwork;
            }
        }

        GuiQRCodeTip m_GuiQRCodeTip;
        public GuiQRCodeTip guiQrCodeTip
        {
            get
            {
                if (m_GuiQRCodeTip == null)
                {
                    GameObject go = LoadDlgPrefeb("PanelQRCodeTip");
                    if (go != null)
                    {
                        m_GuiQRCodeTip = go.GetComponent<GuiQRCodeTip>();
                    }
                }

                return m_GuiQRCodeTip;
            }
        }

        WndConsole m_WndConsole;
        public WndConsole wndConsole
        {
            get
            {
                if (m_WndConsole == null)
                {
                    GameObject go = LoadDlgPrefeb("WndConsole");
                    if (go != null)
                    {
                        m_WndConsole = go.GetComponent<WndConsole>();
                    }
                }

                return m_WndConsole;
            }
        }

        WndItemTip m_WndItemTip;
        public WndItemTip wndItemTip
        {
            get
            {
                if (m_WndItemTip == null)
                {
                    // The tip and task windows live outside the CommonDlg folder, so they pass a
                    // full asset path to LoadDlgForPath instead of a bare name to LoadDlgPrefeb.
                    string path = "Prefab/GUI/WndTips/WndItemTip.prefab";
                    GameObject go = LoadDlgForPath(path);
                    if (go != null)
                    {
                        m_WndItemTip = go.GetComponent<WndItemTip>();
                    }
                }

                return m_WndItemTip;
            }
        }

        WndEquipTip m_WndEquipTip;
        public WndEquipTip wndEquipTip
        {
            get
            {
                if (m_WndEquipTip == null)
                {
                    string path = "Prefab/GUI/WndTips/WndEquipTip.prefab";
                    GameObject go = LoadDlgForPath(path);
                    if (go != null)
                    {
                        m_WndEquipTip = go.GetComponent<WndEquipTip>();
                    }
                }

                return m_WndEquipTip;
            }
        }

        WndMonsterTip m_WndMonsterTip;
        public WndMonsterTip wndMonsterTip
        {
            get
            {
                if (m_WndMonsterTip == null)
                {
                    string path = "Prefab/GUI/WndTips/WndMonsterTip.prefab";
                    GameObject go = LoadDlgForPath(path);
                    if (go != null)
                    {
                        m_WndMonsterTip = go.GetComponent<WndMonsterTip>();
                    }
                }

                return m_WndMonsterTip;
            }
        }


        GuiNumberKeyboard m_DlgNumberKeyboard;
        public GuiNumberKeyboard DlgNumKeyboard
        {
            get
            {
                if (m_DlgNumberKeyboard == null)
                {
                    GameObject go = LoadDlgPrefeb("NumberKeyBoard");
                    if (go != null)
                    {
                        m_DlgNumberKeyboard = go.GetComponent<GuiNumberKeyboard>();
                    }
                }
                return m_DlgNumberKeyboard;
            }
        }

        WndTaskReward m_WndTaskReward;
        public WndTaskReward wndTaskReward
        {
            get
            {
                if (m_WndTaskReward == null)
                {
                    string path = "Prefab/GUI/Task/WndTaskReward.prefab";
                    GameObject go = LoadDlgForPath(path);
                    if (go != null)
                    {
                        m_WndTaskReward = go.GetComponent<WndTaskReward>();
                    }
                }

                return m_WndTaskReward;
            }
        }

        WndTaskNotice m_WndTaskNotice;
        public WndTaskNotice wndTaskNotice
        {
            get
            {
                if (m_WndTaskNotice == null)
                {
                    string path = "Prefab/GUI/Task/WndTaskNotice.prefab";
                    GameObject go = LoadDlgForPath(path);
                    if (go != null)
                    {
                        m_WndTaskNotice = go.GetComponent<WndTaskNotice>();
                    }
                }

                return m_WndTaskNotice;
            }
        }

        /// <summary>
        /// Set only in Awake and never cleared here, so it is null before the first GuiCommonDlg
        /// wakes, and a second one that wakes replaces the first as the shared instance.
        /// </summary>
        static GuiCommonDlg m_Instance;
        public static GuiCommonDlg Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Hides every dialog already cached in a field by deactivating its object; it never
        /// creates or destroys a dialog, so hidden dialogs keep their state and are reused by their
        /// next show call. GuiCommonDlg_Ok.ShowMsg calls this before showing itself.
        /// </summary>
        public void CloseAll()
        {
            if (m_dlgOk != null)
                m_dlgOk.gameObject.SetActive(false);

            if (m_dlgOkCancel != null)
                m_dlgOkCancel.gameObject.SetActive(false);

            if (m_dlgTip != null)
                m_dlgTip.gameObject.SetActive(false);

            if (m_dlgWait != null)
                m_dlgWait.gameObject.SetActive(false);

            if (m_dlgTip2 != null)
                m_dlgTip2.gameObject.SetActive(false);

            if (m_dlgTip3 != null)
                m_dlgTip3.gameObject.SetActive(false);

			if (m_dlgChangeServer != null)
				m_dlgChangeServer.gameObject.SetActive(false);

            if (m_dlgAutoUpdateProcess != null)
                m_dlgAutoUpdateProcess.gameObject.SetActive(false);

            if (m_dlgAudoUpdate != null)
                m_dlgAudoUpdate.gameObject.SetActive(false);

            if (m_dlgInputOkCancel != null)
                m_dlgInputOkCancel.gameObject.SetActive(false);

            if (m_GuiNotNetwork != null)
                m_GuiNotNetwork.gameObject.SetActive(false);

            if (m_GuiQRCodeTip != null)
                m_GuiQRCodeTip.gameObject.SetActive(false);

            if (m_WndConsole != null)
                m_WndConsole.gameObject.SetActive(false);

            if (m_WndItemTip != null)
                m_WndItemTip.gameObject.SetActive(false);

            if (m_WndEquipTip != null)
                m_WndEquipTip.gameObject.SetActive(false);

            if (m_WndMonsterTip != null)
                m_WndMonsterTip.gameObject.SetActive(false);

            if (m_DlgPassportLogin != null)
                m_DlgPassportLogin.gameObject.SetActive(false);

            if (m_dlgRepositoryLock != null)
                m_dlgRepositoryLock.gameObject.SetActive(false);

            if (m_dlgSecretOkCancel != null)
                m_dlgSecretOkCancel.gameObject.SetActive(false);

            if (m_DlgNumberKeyboard != null)
                m_DlgNumberKeyboard.gameObject.SetActive(false);

            if (m_WndTaskReward != null)
                m_WndTaskReward.gameObject.SetActive(false);

            if (m_WndTaskNotice != null)
                m_WndTaskNotice.gameObject.SetActive(false);
        }

        /// <summary>
        /// Registers this object as the shared instance before any caller can ask for a dialog
        /// through Instance.
        /// </summary>
        void Awake()
        {
            m_Instance = this;

            // Instantiates the TextStandard prefab as a hidden child at startup; the result is not
            // stored, so CloseAll and the properties never touch it afterwards.
            LoadDlgPrefeb("TextStandard");
        }

        /// <summary>
        /// Builds the path for a dialog in the common folder, so "MsgBox_OK" becomes
        /// "Prefab/GUI/CommonDlg/MsgBox_OK.prefab", and leaves the loading to LoadDlgForPath.
        /// </summary>
        GameObject LoadDlgPrefeb(string strPrefebName)
        {
            string path = "Prefab/GUI/CommonDlg/" + strPrefebName + ".prefab";
            return LoadDlgForPath(path);
        }

        /// <summary>
        /// Loads the asset at strPath, instantiates a copy and fits it under this object; returns
        /// the new root, or null after a warning when either the load or the instantiation yields
        /// null.
        /// </summary>
        GameObject LoadDlgForPath(string strPath)
        {
            // The loaded asset serves only as a template; the copy made by Instantiate below is
            // the object that gets parented, changed and returned.
            GameObject goAsst = ResManager.LoadAsset<GameObject>(strPath);
            if (goAsst != null)
            {
                GameObject go = Instantiate<GameObject>(goAsst);
                if (go != null)
                {
                    // The prefab root must carry a RectTransform, since the layout steps below use
                    // it without a null check.
                    RectTransform rt = go.GetComponent<RectTransform>();
                    // As children of this object, all dialogs are hidden when this object is
                    // deactivated and destroyed with it.
                    rt.SetParent(transform);
                    // SetParent keeps the world transform by default, so scale and anchored
                    // position are reset afterwards to match the parent.
                    rt.localScale = Vector3.one;
                    rt.anchoredPosition = new Vector2(0, 0);
                    // Created hidden; each dialog's own show method activates it.
                    rt.gameObject.SetActive(false);
                    // A zero sizeDelta makes the rect exactly the size of its anchor area, so a
                    // prefab anchored to stretch fills this object, while one with point anchors
                    // ends up with zero size.
                    rt.sizeDelta = new Vector2(0f, 0f);
                    return go;
                }
                else
                {
                    LogModule.Warn("Can not Instantiate prefeb:{0}", strPath);
                }
            }
            else
            {
                LogModule.Warn("Can not load prefeb:{0}", strPath);
            }
    
            // Reached only after a failed load or instantiation; the calling property keeps its
            // field null and retries on its next read.
            return null;
        }
        #endregion
    }
}
