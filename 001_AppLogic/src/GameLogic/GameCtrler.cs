/*
 * Runs the login to a game server after one is picked. Picking a server sends a "LoginGame"
 * command to the C++ side. The reply carries an ip, two ports, two key values and the account id.
 * A TCP connection is then tried on port2 and then on port. Once connected, the connect message is
 * sent, and three frames later the send encryption code is switched. The fields below are filled
 * in that order and read by later handlers. Connect results and losses are filtered by network
 * index, ip and the port for m_NConnectStage. The class also handles login failures, disconnects
 * and one automatic reconnect.
 */
using UnityEngine;
using System;
using Network.StructMsg;
using MyGUI.CommonDlg;
using CppInterface;
using Network;
using GameLogic.Login;

using AppLogic;
using AppLogic.MainScene.Passport;
using Base.RemoteLog;
using CppMsg;

namespace GameLogic
{
    /// <summary>
    /// Unity component kept alive across scene loads. Its static Instance is set in Awake, so it is
    /// null until this object has awoken.
    /// </summary>
    class GameCtrler : MonoBehaviour
    {
        /// <summary>
        /// The ip and both ports come from the C++ login reply. A port of 0 means that port is
        /// skipped by ConnectGameServer.
        /// </summary>
        string m_StrGameServerIp = string.Empty;
        string m_StrGameServerName = string.Empty;
        int m_GameServerPort = 0;
        int m_GameServerPort2 = 0;

        /// <summary>
        /// Seconds passed to ConnectToServer only when the other port is also nonzero. When there
        /// is no fallback port, 0 is passed instead.
        /// </summary>
        int m_NConnectGameServerTimeout = 6;
        /// <summary>
        /// 0 while port2 is being tried and 1 while port is being tried. OnConnectServerFinish also
        /// uses it to decide which port a result must match.
        /// </summary>
        int m_NConnectStage = 0;

        /// <summary>
        /// m_UnDwDate goes into the connect message. m_UnDwDateForClient becomes the new send
        /// encryption code. Update zeroes both after the switch.
        /// </summary>
        uint m_UnDwDate = 0;
        uint m_UnDwDateForClient = 0;


        /// <summary>
        /// Frame countdown that is 0 when idle. SendConnectGameServerMsg sets it to 3.
        /// </summary>
        int m_nChangeKeyAfterFrameCount = 0;


        /// <summary>
        /// True only after the server answered "needsectoken" in the current attempt. Only then
        /// does a "10063" reply lead back to the token window.
        /// </summary>
        private bool m_BCurrNeedSectoken;

        public string GameServerName
        {
            get { return m_StrGameServerName; }
            set
            {
                m_StrGameServerName = value;
            }
        }

        static GameCtrler m_Instance;
        public static GameCtrler Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Registers all handlers on the message bus and the C++ message receiver. The game login
        /// result from C++ arrives in OnConnectGameServerReqResult.
        /// </summary>
        void Awake()
        {
            m_Instance = this;

            GameObject.DontDestroyOnLoad(this.gameObject);

            MessageHelper.AddListener<string>(MessageName.SelectGameServerFinish, OnGameServerSelected);
            MessageHelper.AddListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);
            MessageHelper.AddListener(MessageName.Disconnect, OnDisconnect);
            MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, OnConnectLost);

            MessageHelper.AddListener<string, string>(MessageName.LoginGameServerFail, OnLoginGameServerFail);


            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>((int)(CppMsgId.GameLoginResult), OnConnectGameServerReqResult);
        }

        void Update()
        {
            // Example: the countdown is set to 3 when the connect message is sent, and the next
            // three Updates count it 2, 1, 0. On the third Update the new code is applied, so the
            // connect message itself still goes out under the previous code.
            if (m_nChangeKeyAfterFrameCount > 0)
            {
                m_nChangeKeyAfterFrameCount--;

                if (m_nChangeKeyAfterFrameCount == 0)
                {
                    Singleton<GameManager>.Instance.gameNetwork.ChangeSendEncryptCode(m_UnDwDateForClient);
                    m_UnDwDate = 0;
                    m_UnDwDateForClient = 0;
                }
            }


        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener<string>(MessageName.SelectGameServerFinish, OnGameServerSelected);
            MessageHelper.RemoveListener<int, bool, string>(MessageName.NetworkConnectServerResult, OnConnectServerFinish);


            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>((int)(CppMsgId.GameLoginResult), OnConnectGameServerReqResult);
        }


        /// <summary>
        /// Entry point of a login attempt, also reused by OnConnectLost to reconnect. It resets the
        /// login-in-progress flag and clears the login log. It then asks C++ to log in with the
        /// server name and shows a 20 second wait dialog. The answer arrives asynchronously in
        /// OnConnectGameServerReqResult.
        /// </summary>
        void OnGameServerSelected(string strGameServerName)
        {

            Singleton<GameManager>.Instance.IsDoingLoginGame = false;
            Singleton<GameLoginLog>.Instance.ClearLogInfo();

            m_StrGameServerName = strGameServerName; 

            MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.Game_GameLoginScene, EnumGuiEventType.Command, new string[] { "LoginGame", strGameServerName });


            GuiCommonDlg.Instance.dlgWait.ShowMsg(
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10160),
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),   // 确定
                OnWaitConnectGameServerReqTimeOut,           // 按确定后的回调函数
                20f,    // 等待时间20秒
                1);

            // A fresh attempt has not asked for a secret token yet.
            m_BCurrNeedSectoken = false;
        }


        private void OnWaitConnectGameServerReqTimeOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
        }

        /// <summary>
        /// 收到C++ 连接游戏服务端的消息后的返回处理
        /// </summary>
        /// <param name="msgResult"></param>
        void OnConnectGameServerReqResult(CppMsgStrInfo msgResult)
        {
            // The wait dialog is closed before any check, so even an empty reply leaves no wait
            // dialog open.
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msgResult.infos.Count < 1)
            {
                return;
            }

            string strResult = msgResult.infos[0];

            if (strResult == "success")
            {
                // "success" needs at least 7 entries: [1] ip, [2] port, [3] port2, [4] m_UnDwDate,
                // [5] account id, [6] m_UnDwDateForClient. The Parse calls throw on text that is
                // not a number.
                if (msgResult.infos.Count <= 6)
                {
                    LogModule.Error("cpp return error ConnectGameServerReqResult,count:{0}", msgResult.infos.Count);
                    return;
                }

                m_StrGameServerIp = msgResult.infos[1];
                m_GameServerPort = int.Parse(msgResult.infos[2]);
                m_GameServerPort2 = int.Parse(msgResult.infos[3]);

                m_UnDwDate = uint.Parse(msgResult.infos[4]);
                Singleton<GameManager>.Instance.heroDataPool.HeroAccountId = uint.Parse(msgResult.infos[5]);

                m_UnDwDateForClient = uint.Parse(msgResult.infos[6]);

                // 连接方式: 首先端口2，然后端口1
                m_NConnectStage = 0;
                // The stage is reset so that every successful reply starts again with port2.
                ConnectGameServer();
            }
            else if (strResult == "needsectoken")
            {
                // After a token is entered, SecretTokenWndCallBack resends "LoginGame" with the
                // token.
                m_BCurrNeedSectoken = true;
                GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack);
            }
            else if(strResult == "pconline")
            {
                // 提示角色已经在线
                if (msgResult.infos.Count >= 3)
                {
                    // With at least 3 entries, the display form of the login name from [1] and the
                    // text in [2] fill the two slots of string 10249.
                    string shownLoginName = PassportInfoMgr.TransForShow(msgResult.infos[1]);

                    string strNum = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10249), shownLoginName, msgResult.infos[2]);
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strNum, null, "", 0);
                }
                else
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10249), null, "", 0);
                }
            }
            else if (strResult == "10063" && m_BCurrNeedSectoken)
            {
                // The OK button reopens the token window through OnEnterErrorCode.
                GuiCommonDlg.Instance.dlgOk.ShowMsg(ND.GET_STR(10232), this.OnEnterErrorCode);
            }
            else
            {
                // Any other reply is treated as a numeric error code, and int.Parse throws if [0]
                // is not a number. Code 13 offers DoRebind and code 20 offers DoSecureLock. Any
                // other code shows a message only when its translation is not empty.
                string strErrMsg = TranslateLoginGameErrorCode.TransLGErrorCode(msgResult.infos[0]);

                string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10161), strErrMsg);

                int num = int.Parse(msgResult.infos[0]);
                if (num == 13)
                {
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strMsg, DoRebind, "", ND.GET_STR(10329), ND.GET_STR(10330));
                }
                else if (num == 20)
                {
                    GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(strMsg, DoSecureLock, "", ND.GET_STR(10331), ND.GET_STR(10332));
                }
                else if (!string.IsNullOrEmpty(strErrMsg))
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg, null, "", 0);
                }


                // This check is independent of the dialog choice above, so code 17 also asks for
                // the server list to be fetched again.
                if (num == 17)
                {
                    MessageHelper.Broadcast(MessageName.RefetchList);
                }
            }
        }

        /// <summary>
        /// A result value of 0 is treated as the confirming button. It opens the passport dialog
        /// with the current passport name as its only info entry.
        /// </summary>
        private void DoRebind(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (((int)enumResult) == 0)
            {
                CppMsgStrInfo msginfo = new CppMsgStrInfo();
                msginfo.infos.Add(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName());
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, msginfo, AppMainScene.EnumSubDlg.GameMainDlg);
            }
        }

        /// <summary>
        /// Same as DoRebind, but it opens the secret lock dialog.
        /// </summary>
        private void DoSecureLock(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (((int)enumResult) == 0)
            {
                CppMsgStrInfo msginfo = new CppMsgStrInfo();
                msginfo.infos.Add(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName());
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SecretLockDlg, msginfo, AppMainScene.EnumSubDlg.GameMainDlg);
            }
        }

        /// <summary>
        /// 二次密码输入框的回调
        /// </summary>
        /// <param name="enumResult"></param>
        private void OnEnterErrorCode(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Ignores which button was pressed and always reopens the token window.
            GuiSecretTokenWnd.ShowDlg(SecretTokenWndCallBack);
        }


        /// <summary>
        /// 二次密码输入完成的回调函数
        /// </summary>
        /// <param name="strSecretToken"></param>
        public void SecretTokenWndCallBack(string strSecretToken)
        {
            // An empty token sends nothing and shows no wait dialog. Otherwise the stored server
            // name is resent together with the token.
            if (!string.IsNullOrEmpty(strSecretToken))
            {
                MySingleton<CppGuiEventHandler>.Instance.Handle(CrtlIdDef.Game_GameLoginScene, EnumGuiEventType.Command, new string[] { "LoginGame", Instance.GameServerName, strSecretToken });

                GuiCommonDlg.Instance.dlgWait.ShowMsg(
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10160),   // 正在进入游戏
                   Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),   // 确定
                   null,           // 按确定后的回调函数
                   20f,    // 等待时间20秒
                   1);
            }
        }

        /// <summary>
        /// 开始连接游戏服务端，先连接端口2，然后端口1
        /// </summary>
        void ConnectGameServer()
        {
            // Stage 0 connects to port2 if it is nonzero; otherwise it moves to stage 1 and calls
            // itself once. Stage 1 connects to port; if port is 0 it reports failure straight to
            // OnConnectServerFinish. Example: with port2 = 0 and port = 7000, stage 0 is skipped
            // and 7000 is tried with timeout 0.
            if (m_NConnectStage == 0)
            {
                if (m_GameServerPort2 != 0)
                {
                    GuiCommonDlg.Instance.dlgWait.ShowMsg(
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10162),   // 正在连接游戏服务器
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),   // 确定
                        null,           // 按确定后的回调函数
                        20f,    // 等待时间20秒
                        1);
                    
                    Singleton< GameLoginLog>.Instance.AddLogInfo(string.Concat("Connect with port2:", m_GameServerPort2));
                    LogModule.LogDebug("Connect with port2:" + m_GameServerPort2);

                    // Timeout is m_NConnectGameServerTimeout only when port can still be tried
                    // after port2.
                    int nTimeout = ( m_GameServerPort == 0 ) ? 0 : m_NConnectGameServerTimeout;
                    Singleton<GameManager>.Instance.gameNetwork.ConnectToServer(m_StrGameServerIp, m_GameServerPort2, 500, nTimeout);
                }
                else
                {
                    m_NConnectStage = 1;
                    ConnectGameServer();
                }
            }
            else
            {
                if (m_GameServerPort != 0)
                {
                    GuiCommonDlg.Instance.dlgWait.ShowMsg(
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10162),   // 正在连接游戏服务器
                        Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),   // 确定
                        null,           // 按确定后的回调函数
                        20f,    // 等待时间20秒
                        1);

                    Singleton<GameLoginLog>.Instance.AddLogInfo(string.Concat("Connect with port:", m_GameServerPort));
                    LogModule.LogDebug("Connect with port:" + m_GameServerPort);

                    int nTimeout = (m_GameServerPort2 == 0) ? 0 : m_NConnectGameServerTimeout;
                    Singleton<GameManager>.Instance.gameNetwork.ConnectToServer(m_StrGameServerIp, m_GameServerPort, 500, nTimeout);
                }
                else
                {
                    // No connection is started here, so the failure is reported with the current
                    // network index to let it pass the first filter.
                    if (m_GameServerPort2 == 0)
                    {
                        // both port 0
                        OnConnectServerFinish(Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex, false, "port2 and port all 0");
                    }
                    else
                    {
                        // port2 fail, port is 0
                        OnConnectServerFinish(Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex, false, "port2 connect fail and port is 0");
                    }
                }
            }
        }

        /// <summary>
        /// 连接游戏服务器的返回
        /// 由 GameCtrler 发起的连接才处理
        /// </summary>
        public void OnConnectServerFinish(int nNetworkIndex, bool bSuccess, string result)
        {
            // Connect results from every connection arrive through the same message. Only the one
            // matching this network index, m_StrGameServerIp and the port of the current stage is
            // handled.
            if ( Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex != nNetworkIndex)
            {
                // 不是本对象发起的请求，
                return;
            }

            // At stage 1 with port 0 no connection was tried, so the failure is reported without
            // matching ip or port.
            bool bNoPortToTry = (m_NConnectStage == 1 && m_GameServerPort == 0);

            if ( !bNoPortToTry && Singleton<GameManager>.Instance.gameNetwork.GetIp() != m_StrGameServerIp)
            {
                return;
            }

            // In stage 0 the result must be for port2.
            if (m_NConnectStage == 0 && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort2)
            {
                return;
            }

            if ( !bNoPortToTry && m_NConnectStage == 1 && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort)
            {
                return;
            }

            // Both the reported flag and IsConnected must be true before the login message is
            // sent.
            GuiCommonDlg.Instance.dlgWait.Close(false);
            if (bSuccess && Singleton<GameManager>.Instance.gameNetwork.IsConnected())
            {
                SendConnectGameServerMsg();
            }
            else
            {
                // Example: port2 fails, so the stage becomes 1 and port is tried. If port is 0,
                // ConnectGameServer calls back here with false, bNoPortToTry skips the ip and port
                // checks, and the final error dialog and log report follow.
                if (m_NConnectStage == 0)
                {
                    // 试试是否能连上1端口
                    m_NConnectStage = 1;
                    ConnectGameServer();
                }
                else
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10163),   // 联接游戏服务器失败
                        null,           // 按确定后的回调函数
                        "",             // 取消的回调函数
                        0);

                    string strInfo = "ConnectGameServer Fail, ip:" + Singleton<GameManager>.Instance.gameNetwork.GetIp() + " Port:" + Singleton<GameManager>.Instance.gameNetwork.GetPort() + " Reason:" + result;
                    Singleton<GameLoginLog>.Instance.AddLogInfo(strInfo);
                    Singleton<GameLoginLog>.Instance.ReportLog();

                    LogModule.LogDebug(strInfo);
                }
            }
        }

        /// <summary>
        /// Maps the lower-cased reason to a message id; unknown reasons are shown as raw text. "ip"
        /// also passes the display form of the current passport name and strAppendInfo. Afterwards
        /// reconnecting and the online state are switched off and the network is disconnected.
        /// </summary>
        private void OnLoginGameServerFail(string strInfo, string strAppendInfo)
        {
            GuiCommonDlg.Instance.dlgWait.Close(false);
            Singleton<GameLoginLog>.Instance.ClearLogInfo();

            string lowerinfo = strInfo.ToLower();
            if (lowerinfo == "new_role")
            {
                ND.ShowOk(10170);
            }
            else if (lowerinfo == "ip")
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsgAndTranslate(ND.GET_STR(10310),
                    GuiCommonDlg_Ok.EnumTranslateType.ip, 1, null, string.Empty, 0, PassportInfoMgr.TransForShow(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName()), strAppendInfo);
            }
            else if (lowerinfo == "chgpwd")
            {
                ND.ShowOk(10311);
            }
            else if (lowerinfo == "freeze")
            {
                ND.ShowOk(10312);
            }
            else if (lowerinfo.ToLower() == "suskickout")
            {
                ND.ShowOk(10313);
            }
            else
            {
                ND.ShowOk(strInfo);
            }

            Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
            Singleton<GameManager>.Instance.OnLineState = false;
            if (Singleton<GameManager>.Instance != null && Singleton<GameManager>.Instance.gameNetwork != null)
            {
                Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
            }

            // IsDoingLoginGame becomes true once the connect message has been sent. Failures after
            // that point skip the refresh, and the flag is cleared in both cases.
            if ( ! Singleton<GameManager>.Instance.IsDoingLoginGame )
            {
                ReflashGameMainDlg();
            }
            Singleton<GameManager>.Instance.IsDoingLoginGame = false;
        }

        /// <summary>
        /// 发送登陆游戏服务器的消息
        /// </summary>
        void SendConnectGameServerMsg()
        {
            // The wait dialog's callback only logs and reports a timeout. The login flag is raised
            // and the 3-frame key switch countdown starts after the message is sent.
            GuiCommonDlg.Instance.dlgWait.ShowMsg(
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10166),   // 正在登陆游戏服务器
                    Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012),   // 确定
                    this.OnConnectGameServerMsgTimeOut,           // 按确定后的回调函数
                    20f,    // 等待时间20秒
                    1);

            MsgConnect.SendConnectGameServerMsg(Singleton<GameManager>.Instance.heroDataPool.HeroAccountId, m_UnDwDate);
            Singleton<GameLoginLog>.Instance.AddLogInfo("/Send Connect Game Msg/");

            Singleton<GameManager>.Instance.IsDoingLoginGame = true;
            m_nChangeKeyAfterFrameCount = 3;
        }
        /// <summary>
        /// Adds a timeout entry to the login log and reports it. It does not retry or close
        /// anything.
        /// </summary>
        private void OnConnectGameServerMsgTimeOut(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            Singleton<GameLoginLog>.Instance.AddLogInfo("/ConnectGameServerMsg TimeOut/");
            Singleton<GameLoginLog>.Instance.ReportLog();

        }

        /// <summary>
        /// The reconnect flag is cleared before disconnecting, so OnConnectLost will not start a
        /// reconnect for this disconnect. A logout request is sent with HeroUserId cast to uint.
        /// </summary>
        void OnDisconnect()
        {
            Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
            MsgAction.RequestLogout((uint)Singleton<GameManager>.Instance.heroDataPool.HeroUserId);
            if (Singleton<GameManager>.Instance != null && Singleton<GameManager>.Instance.gameNetwork != null)
            {
                Singleton<GameManager>.Instance.gameNetwork.DisconnectServer();
            }


            Singleton<GameManager>.Instance.OnLineState = false;

            ReflashGameMainDlg();
        }

        /// <summary>
        /// Applies the same index and ip filter as OnConnectServerFinish, but accepts either port.
        /// </summary>
        public void OnConnectLost(int nNetworkIndex)
        {
            if (Singleton<GameManager>.Instance.gameNetwork.CppNetWorkLogicIndex != nNetworkIndex)
            {
                // 不是本对象发起的请求，
                return;
            }

            if (Singleton<GameManager>.Instance.gameNetwork.GetIp() != m_StrGameServerIp)
            {
                return;
            }

            // A loss is handled when connected on either port or port2.
            if (Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort && Singleton<GameManager>.Instance.gameNetwork.GetPort() != m_GameServerPort2)
            {
                return;
            }

            LogModule.LogDebug("Game Connect Lost");
            // Acts only while online, so a second loss event for the same connection does nothing.
            if (Singleton<GameManager>.Instance.OnLineState)
            {
                Singleton<GameManager>.Instance.OnLineState = false;
                ReflashGameMainDlg();

                bool bReconnectting = false;
                // The flag is cleared whether or not lastServerScrollerData exists, so at most one
                // automatic reconnect follows each time the flag is set. Without a reconnect,
                // message 20008 is shown instead.
                if ( Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect )
                {
                    if ( Singleton<GameManager>.Instance.lastServerScrollerData != null )
                    {
                        LogModule.LogDebug("Do reconnect");
                        OnGameServerSelected(Singleton<GameManager>.Instance.lastServerScrollerData.name);
                        bReconnectting = true;
                    }
                    LogModule.LogDebug("Disable IsNeedReconnectWhenDisconnect after reconnect");
                    Singleton<GameManager>.Instance.IsNeedReconnectWhenDisconnect = false;
                }

                if ( !bReconnectting)
                {
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(Singleton<GameContents>.Get().strDefConfig.GetStrById(20008), null, "", 0);
                    GuiCommonDlg.Instance.dlgWait.Close(false);
                }
            }
        }

        /// <summary>
        /// GameMainDlg is re-initialised if it is showing, or shown otherwise, only when the
        /// current dialog sorts after LastMainUi in the enum. GameManager data and the social
        /// interface are reset in every case.
        /// </summary>
        private void ReflashGameMainDlg()
        {
            if (AppMainScene.CurrShowDlg > AppMainScene.EnumSubDlg.LastMainUi)
            {
                if (AppMainScene.CurrShowDlg == AppMainScene.EnumSubDlg.GameMainDlg)
                {
                    GUIBaseWindow win = AppMainScene.GetDlg(AppMainScene.EnumSubDlg.GameMainDlg);
                    if (win != null)
                    {
                        win.Init(null, false);
                    }
                }
                else
                {
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameMainDlg, null);
                }
            }
            Singleton<GameManager>.Instance.ResetInformations();
            SocialViewCtrler.ResetInterface();
        }
    }
}
