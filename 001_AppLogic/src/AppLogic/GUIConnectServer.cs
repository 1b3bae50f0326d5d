/*
 * Drives the connection to the box server and reacts to its outcome. The server address and port
 * are read lazily from a config source the first time either property is read. DoConnect starts a
 * connection and sets a logging-in flag that blocks repeated attempts until one of three things
 * clears it: Update, a failed connect, or the box server's reply. Awake registers
 * OnConnectServerFinish and OnConnectLost with MessageHelper and OnConBoxServResult with the
 * native message receiver, so those callbacks only fire once an instance has woken.
 * OnConnectServerFinish handles the transport result, and OnConBoxServResult handles the server's
 * status strings: auto-login follow-up, forced update and error display.
 */
using UnityEngine;
using System.Collections;
using Network;
using CppInterface;
using Base;
using CppMsg;
using MyGUI.CommonDlg;
using System.Text;
using AppLogic.MainScene;

namespace AppLogic
{
    /// <summary>
    /// Kept alive across scene loads and reached through the static Instance, which holds the most
    /// recently woken instance and is null before any Awake has run.
    /// </summary>
    internal class GUIConnectServer : MonoBehaviour
    {
        /// <summary>
        /// Cached box server address; empty means not yet loaded, which makes the MyBoxServerIp
        /// getter try the config again.
        /// </summary>
        private string m_StrMyBoxServerIp2 = string.Empty;
        /// <summary>
        /// Cached port; 0 means not yet loaded and makes the MyBoxServerPort getter load again.
        /// </summary>
        private int m_NMyBoxServerPort2;
        /// <summary>
        /// True from a DoConnect call until one of these clears it: Update sees the network neither
        /// connecting nor connected, the connect fails, or OnConBoxServResult receives any reply.
        /// </summary>
        private bool m_BIsLogining = false;
        
        public string MyBoxServerIp
        {
            get
            {
                // Both getters call the same loader, which fills both fields, so reading the
                // address first also fills the port. If the config cannot be read the field stays
                // empty and every read retries the load.
                if (string.IsNullOrEmpty(m_StrMyBoxServerIp2))
                {
                    LoadBoxserverInfoFromFile();
                }
                return m_StrMyBoxServerIp2;
            }
            set
            {
                m_StrMyBoxServerIp2 = value;

            }
        }

        public int MyBoxServerPort
        {
            get
            {
                if (m_NMyBoxServerPort2 == 0)
                {
                    LoadBoxserverInfoFromFile();
                }
                return m_NMyBoxServerPort2;
            }
            set
            {
                m_NMyBoxServerPort2 = value;
            }
        }

        public bool IsLogining
        {
            get
            {
                return m_BIsLogining;
            }
        }

        
        static private GUIConnectServer connectServerDlg = null;
        protected void Awake()
        {
            connectServerDlg = this;
            // Keeps this object, and with it the listeners registered below, when a new scene is
            // loaded.
            Object.DontDestroyOnLoad(this.gameObject);

            MessageHelper.AddListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);
            MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, OnConnectLost);

            // Native-side string-list messages with id 6 are routed to OnConBoxServResult.
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsg.CppMsgStrInfo>(6, OnConBoxServResult);
        }

        private void LoadBoxserverInfoFromFile()
        {
            // Debug builds read BoxServer.ini from persistent data, taking the first two entries
            // returned by FileUtils.ReadStringFromFile as address and port; other builds read a
            // bundled text asset.
            if (Singleton<AppManager>.Instance.IsDebug)
            {
                string strFilePath = PahtUtils.PersistentDataPath() + "/BoxServer.ini";
                System.Collections.ArrayList info = null;
                if (
                    FileUtils.IsFileExist(strFilePath)
                    && FileUtils.ReadStringFromFile(strFilePath, ref info)
                    && info != null
                    && info.Count >= 2
                    )
                {
                    m_StrMyBoxServerIp2 = info[0] as string;

                    string strBoxsvrPort = info[1] as string;
                    if (strBoxsvrPort != null)
                        m_NMyBoxServerPort2 = int.Parse(strBoxsvrPort);
                    return;
                }

            }
            else
            {
                string strBoxSvrFilePath = "DataConfigs/BoxServer.bytes";
                try
                {
                    TextAsset ta = ResManager.LoadAsset<TextAsset>(strBoxSvrFilePath);
                    if (ta != null && ta.bytes != null)
                    {
                        string txt = System.Text.Encoding.UTF8.GetString(ta.bytes);
                        LogModule.LogDebug("BoxServer:{0} Port:{1}", m_StrMyBoxServerIp2, m_NMyBoxServerPort2);
                        // Splits on CRLF into at most three parts, so everything after the second
                        // line break stays together in the third. Example:
                        // "host\r\n8000\r\nmore\r\nlines" gives ["host", "8000", "more\r\nlines"].
                        // Text with bare LF breaks yields one part and falls into the error
                        // branch.
                        string[] info = txt.Split(new string[] { "\r\n" }, 3, System.StringSplitOptions.None);
                        if (info.Length >= 2)
                        {
                            m_StrMyBoxServerIp2 = info[0];
                            // A FormatException from a bad port is caught below and only logged,
                            // leaving the address set but the port at 0, so the next port read
                            // loads again.
                            m_NMyBoxServerPort2 = int.Parse(info[1]);
                        }
                        else
                        {
                            LogModule.Error("{0} not exist", strBoxSvrFilePath);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    LogModule.Error("LoadBoxserverInfoFromFile Except:{0}, track:{1}", e.ToString(), e.StackTrace);
                }
            }

        }


        public static GUIConnectServer Instance
        {
            get
            {
                return connectServerDlg;
            }
        }

        void Update()
        {
            // Clears the logging-in flag whenever the network is neither connecting nor connected,
            // so after a drop or failure DoConnect can start a new attempt.
            if (Singleton<AppManager>.Instance.appNetwork!=null)
            {
                if(Singleton<AppManager>.Instance.appNetwork.GetConnectStautus() != NetWorkLogic.ConnectStatus.Connecting)
                    if (Singleton<AppManager>.Instance.appNetwork.GetConnectStautus() != NetWorkLogic.ConnectStatus.Connected)
                    {
                        m_BIsLogining = false; 
                    }
            }
        }

        public void DoConnect()
        {
            if (Singleton<AppManager>.Instance.appNetwork == null)
            {
                LogModule.Warn("AppManager.Instance.appNetwork is null when DoConnect");
                return;
            }
            LogModule.LogDebug("======================DoConnect:{0},Net Status :{1}", m_BIsLogining, Singleton<AppManager>.Instance.appNetwork.GetConnectStautus());
            // A disconnected network resets the flag here too, so a call right after a disconnect
            // is not blocked while waiting for the next Update.
            if (Singleton<AppManager>.Instance.appNetwork.GetConnectStautus()== NetWorkLogic.ConnectStatus.Disconnected)
            {
                m_BIsLogining = false;
            }
            if (m_BIsLogining)
            {
                return;
            }
            
            // Reading the properties may load the server config for the first time. The flag is
            // set only after ConnectToServer is issued; later calls return early until one of the
            // paths noted on m_BIsLogining clears it.
            Singleton<AppManager>.Instance.appNetwork.ConnectToServer(MyBoxServerIp,MyBoxServerPort, 500, 6);
            m_BIsLogining = true;
        }
        public void OnConnectServerFinish(int nNetworkIndex, bool bSuccess, string result)
        {
            // Results for another network index, address or port belong to a different connection
            // and are ignored.
            if (Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex != nNetworkIndex 
                                                                            || Singleton<AppManager>.Instance.appNetwork.GetIp() != MyBoxServerIp
                                                                            || Singleton<AppManager>.Instance.appNetwork.GetPort() != MyBoxServerPort)
            {
                return;
            }

            LogModule.LogDebug("======================OnConnectServerFinish:1");
            if (bSuccess)
            {
                // On success the native layer is notified; the flag stays set until
                // OnConBoxServResult or Update clears it.
                LogicCppInterface.OnConnectToAppServer();
            }
            else //connect to server failed
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(true);
                m_BIsLogining = false;
                try
                {
                    // The backup is cleared on failure, whereas a successful box-server reply
                    // calls SendBackUp instead.
                    Singleton<AppManager>.Instance.appNetwork.ClearBackUp();
                    // With no network at all the user gets an OK/Cancel dialog whose OK opens the
                    // system settings through DoWhenNetworkClose; otherwise only a tip is shown.
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
						LogModule.LogDebug("OnConnectServerFinish Local Network unvalid");
						MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(10259),
                                                                 new MyGUI.CommonDlg.GuiCommonDlg.CommonDlgCallBack(this.DoWhenNetworkClose),"",Singleton<GameContents>.Get().strDefConfig.GetStrById(10253),Singleton<GameContents>.Get().strDefConfig.GetStrById(10254));
                    }
                    else
                    {
						LogModule.LogDebug("OnConnectServerFinish Local Network valid");
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgTip.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(10010),2);
                    }
                }
                catch (System.Exception e)
                {
					LogModule.LogDebug("OnConnectServerFinish Exception:" +e);
                    // The exception is logged and rethrown, so it still reaches whoever invoked
                    // this listener.
                    throw;
                }
                

            }

        }
        private void DoWhenNetworkClose(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Any result other than Ok does nothing.
            if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                CppInterface.CppInfoGetter.OpenSystemSetDlg();
            }
        }
        public void OnConnectLost(int nNetworkIndex)
        {
            // Returns early unless the lost connection is the configured box server, matched by
            // network index, address and port.
            if (Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex != nNetworkIndex
                                                                            || Singleton<AppManager>.Instance.appNetwork.GetIp() != MyBoxServerIp)
            {
                return;
            }
            int nPort = Singleton<AppManager>.Instance.appNetwork.GetPort();
            if (nPort != MyBoxServerPort)
            {
                return;
            }
        }

        public void OnConBoxServResult(CppMsg.CppMsgStrInfo msg)
        {
            // Any reply ends the logging-in state, whatever its status; a message with no entries
            // does nothing more.
            m_BIsLogining = false;
            if (msg.infos.Count >= 1)
            {
                // infos[0] is the status: "success", "needupdate", or anything else, which is
                // treated as an error code. Success calls SendBackUp; both other statuses call
                // ClearBackUp.
                if (msg.infos[0] == "success")
                {
                    Singleton<AppManager>.Instance.appNetwork.SendBackUp();
					// A second entry of "AutoLogin" runs the post-login steps in order: push the
					// device token to the native side, query notifications, reset both task
					// stores, then query tasks.
					if (msg.infos.Count >= 2 && msg.infos[1] == "AutoLogin")
                    {
                        CppMsg.CppMsgKeyValuePair pairToken = new CppMsg.CppMsgKeyValuePair();
                        pairToken.strValue = string.Format("{0}", Singleton<AppManager>.Instance.DeviceToken);
                        pairToken.strKey = "DeviceToken";
                        MySingleton<CppMsgSender>.Instance.Send(pairToken, CppMsgId.PushInfoToCpp);
                        LogModule.LogDebug("自动登录发送 DeviceToken{0}", Singleton<AppManager>.Instance.DeviceToken);
                        MsgNotifysInfoC2SHandler.SendQueryMsg();

                        // Both task stores are reset before QueryTaskC2S sends the new query.
                        Singleton<GameManager>.Instance.taskManager.Reset();						
						Singleton<TaskShareMgr>.Instance.Reset();

                        MsgQueryTaskC2SHandler.QueryTaskC2S();
                    }
                }
                else if (msg.infos[0] == "needupdate")
                {
                    Singleton<AppManager>.Instance.appNetwork.ClearBackUp();

                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                    // OK runs the version check and Cancel quits the application, see
                    // OnNeedUpdate.
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(10305), OnNeedUpdate, "", ND.GET_STR(10306), ND.GET_STR(10307));
                }
                else
                {
                    Singleton<AppManager>.Instance.appNetwork.ClearBackUp();

                    string errorMsg;
                    // A non-empty second entry is shown as the error text directly; otherwise the
                    // status in infos[0] is translated as a login error code.
                    if (msg.infos.Count >= 2 && msg.infos[1] != string.Empty && msg.infos[1] != "")
                    {
                        errorMsg = msg.infos[1];
                    }
                    else
                    {
                        errorMsg = LoginErrorCodeTranslate.TranslateLoginErrorCode(msg.infos[0]);
                    }
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                    // The error dialog is skipped while the current sub-dialog is MaxIndex or
                    // LoginDlg2; in those cases only the wait dialog is closed.
                    if (AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.MaxIndex && AppMainScene.CurrShowDlg != AppMainScene.EnumSubDlg.LoginDlg2)
                    {
                        // Dismissing the dialog calls OnAutoConnectFail, which refreshes the main
                        // scene.
                        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(string.Format(Singleton<GameContents>.Get().strDefConfig.GetStrById(10009), errorMsg), OnAutoConnectFail);
                    }

                }
            }
        }

        void OnNeedUpdate(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                PackageManager.Instance.CheckVersion();
            }
            else
            {
                Application.Quit();
            }
        }
        void OnAutoConnectFail(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            LogModule.LogDebug("======================Enter AppMain Scene At OnAutoConnectFail");
            AppMainScene.Reflash();
        }
    }
}
