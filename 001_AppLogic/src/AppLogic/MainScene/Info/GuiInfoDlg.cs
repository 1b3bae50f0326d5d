/*
 * Runs a tabbed screen that shows either one of several web views or a novel panel, chosen by
 * EnumCurrentShowType. Tab buttons and Init call SetShowType to restyle the tab labels. They then
 * call ShowWebVeiw directly, or DoAutoLogin, which may send an auth-token query.
 * RecvQueryAuthTokenMsg passes the reply to the handler kept in m_DelHandleToken, and
 * LtTokenHandler stores the token as a cookie and reloads. Every frame, OnUpdate sets the back
 * button and hides the current web view while a common dialog or the novel panel is showing. A
 * passport refresh message clears cookies on web views whose passport is no longer NORMAL, then
 * re-runs the current tab.
 */
using UnityEngine;
using UnityEngine.UI;


using CppMsg;
using NetMsg;
using MyGUI;
using MyGUI.GUICtrl;
using MyGUI.CommonDlg;

using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;
using AppLogic.Novel;



namespace AppLogic.MainScene.Info
{
    /// <summary>
    /// Created with a bottom panel attached in Awake. The current tab is kept in
    /// m_EnumCurrentShowType and survives Leave, so Init can reopen the same tab.
    /// </summary>
    class GuiInfoDlg : GUIBaseWindow
    {
        /// <summary>
        /// The integer values carry meaning. A value minus one indexes webviews, and the label at
        /// index i is highlighted when value equals i + 1. Gw=1 maps to webviews[0] and
        /// txtBtnTxts[0]. Reordering members breaks both mappings, and None (0) matches no label.
        /// </summary>
        private enum EnumCurrentShowType
        {
            None,
            Gw,
            Lt,
            Hd,
            Xs,
        }

        /// <summary>
        /// Shape of the per-tab token handlers. RecvQueryAuthTokenMsg calls one with a token and
        /// passport on success, or with two nulls on failure.
        /// </summary>
        private delegate void DelHandleToken(string strToken, string strPassport);

        private delegate void DelWebLoginUnvalid();

        public RectTransform rtfWebViewUnder = null;
        public Transform tfUrlUnvalid = null;

        public Image[] imgLines = null;
        public Text[] txtBtnTxts = null;

        public GuiInfoWebview[] webviews = null;
        public Button btnPre = null;
        public Button btnNext = null;
        public Button btnFlash;

        public CtrlFakeProgress fakeProgress = null;

        GuiMainBottomPanel m_GuiMainBottomPanel = null;

		public RectTransform rtfWebviewRect = null;
        public Color colorBtnClick;
        public Color colorBtnNormal;

        public GameObject panelNode;
        private GameObject novelPanelPrefab;
        private GUINovelPanel instancedGuiNovelPanel;

        /// <summary>
        /// Insets in points, recomputed in Awake from rtfWebviewRect. These starting values are
        /// never pushed to the web views.
        /// </summary>
        int m_NWebViewTop = 300;
        int m_NWebViewBottom = 250;

        EnumCurrentShowType m_EnumCurrentShowType = EnumCurrentShowType.None;
        
        /// <summary>
        /// Neither key is read in this class.
        /// </summary>
        const string strPassportKey = "passport";
        const string strTelephoneKey = "tele";

        /// <summary>
        /// Set whenever a token query is sent. It is not cleared after a reply, so a later reply
        /// goes to the same handler.
        /// </summary>
        DelHandleToken m_DelHandleToken = null;
        GuiInfoWebview m_CurrWebview = null;

        /// <summary>
        /// Mirrors the last Show or Hide sent to m_CurrWebview, so OnUpdate only issues a call when
        /// the wanted state changes.
        /// </summary>
        bool m_BWebViewIsShow = false;
        /// <summary>
        /// Called by OnWebReqLogin when a page asks for login but no NORMAL passport is current.
        /// </summary>
        DelWebLoginUnvalid delWebLoginUnvalid = null;

        public int clickFontSize = 36;
        public int normalFontSize = 32;

        public void Awake()
        {
            // OnDestroy unregisters with a new delegate on the same method and target. Delegate
            // equality matches on those, so the removal succeeds.
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, new MessageHandler(ReflashPassportInfo));

            // Forward navigation is never offered. The button is hidden once here and not
            // reactivated anywhere in this class.
            if (btnNext != null)
            {
                this.btnNext.gameObject.SetActive(false);
            }

            // The bottom panel is added once and marked on its Info button. The null check on
            // m_GuiMainBottomPanel stops a second panel if Awake runs again.
            RectTransform rtfHostTranform = this.gameObject.GetComponent<RectTransform>();
            if (rtfHostTranform != null && m_GuiMainBottomPanel == null)
            {
                m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rtfHostTranform);
                if (m_GuiMainBottomPanel != null)
                {
                    m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.Info);
                }
            }

            if(rtfWebviewRect != null)
            {
                // Converts the rect's margins from screen pixels to web view points. Example:
                // Screen.height 1920 and anchorMax.y 0.85 give 288 pixels above; with
                // PixelToPointScale 2 the top inset is 144. The int cast truncates.
                m_NWebViewTop = (int)((Screen.height * (1 - rtfWebviewRect.anchorMax.y)) / UniWebViewHelper.PixelToPointScale);
                // Same idea for the bottom: anchorMin.y 0.1 on 1920 pixels at scale 2 gives 96
                // points.
                m_NWebViewBottom = (int)( Screen.height * rtfWebviewRect.anchorMin.y / UniWebViewHelper.PixelToPointScale);

                if (webviews != null)
                {
                    for (int i = 0; i < webviews.Length; i++)
                    {
                        if(webviews[i] != null)
                        {
                            webviews[i].SetInset(m_NWebViewTop, 0, m_NWebViewBottom, 0);
                        }
                    }
                }
            }

            // Bound here rather than at declaration because the method is an instance member.
            delWebLoginUnvalid = ShowPassportLogin;
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, new MessageHandler(ReflashPassportInfo));
        }

        /// <summary>
        /// Handler for PassportInfoHadReflash. First it checks every web view that has a logged-in
        /// passport. If that passport is gone from PassportInfoMgr or no longer NORMAL, its cookies
        /// are cleared and the page reloaded, even when the dialog is hidden.
        /// </summary>
        public void ReflashPassportInfo()
        {
            if (webviews != null)
            {
                for (int i = 0; i < webviews.Length; i++)
                {
                    if (webviews[i] != null)
                    {
                        if (!string.IsNullOrEmpty(webviews[i].CurrOperPassport))
                        {
                            CppMsgPassportInfo info = Singleton<PassportInfoMgr>.Instance.GetInfo(webviews[i].CurrOperPassport);
                            if (info == null || info.state != CppMsgPassportInfo.PassportState.NORMAL)
                            {
                                webviews[i].CleanAllCookie();
                                webviews[i].Reload();
                            }
                        }
                        
                    }
                }
            }

            // Re-running a tab shows web views, so it is skipped while the dialog is inactive.
            if (!this.gameObject.activeInHierarchy)
            {
                return;
            }

            // Re-runs the current tab so login state is rebuilt for the current passport. Xs and
            // None are left as they are.
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Lt:
                    BtnLtClick();
                    break;
                case EnumCurrentShowType.Hd:
                    BtnHdClick();
                    break;
                case EnumCurrentShowType.Gw:
                    BtnGwClick();
                    break;
            }
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            // The back button is shown only when a web view is current, the mode is not Xs, and
            // the view reports history to go back to. The check runs every frame.
            if (m_EnumCurrentShowType == EnumCurrentShowType.Xs)
            {
                if (this.btnPre != null)
                {
                    this.btnPre.gameObject.SetActive(false);
                }
            }
            else if (m_CurrWebview != null)
            {
                if (this.btnPre != null)
                {
                     this.btnPre.gameObject.SetActive(m_CurrWebview.CanGoBack());
                }
            }
            else
            {
                if (this.btnPre != null)
                {
                    this.btnPre.gameObject.SetActive(false);
                }
            }

            #region 判断是否隐藏WebView  

            // UniWebView views are drawn over the Unity UI. The current view is hidden whenever a
            // sub-dialog or common dialog is active, so the dialog stays visible.
            GUIBaseWindow currDlg = AppMainScene.GetAppCommonDlg(AppMainScene.CurrShowDlgAppCommon);
            
            // && binds tighter than ||, so each null check pairs with its own activeInHierarchy
            // test.
            bool bShowSomeDlg = 
                currDlg != null && currDlg.gameObject.activeInHierarchy 
                || GuiCommonDlg.Instance.dlgOk != null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy
                || GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy
                || GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy
                || GuiCommonDlg.Instance.dlgInputOkCancel != null && GuiCommonDlg.Instance.dlgInputOkCancel.gameObject.activeInHierarchy
                || GuiCommonDlg.Instance.dlgPassportLogin != null && GuiCommonDlg.Instance.dlgPassportLogin.gameObject.activeInHierarchy;
            
            bool bPanelShow = m_EnumCurrentShowType == EnumCurrentShowType.Xs;

            // Show and Hide are only called on a change of state, tracked through
            // m_BWebViewIsShow.
            if (bShowSomeDlg || bPanelShow)
            {
                if (m_BWebViewIsShow)
                {
                    if (m_CurrWebview != null)
                    {
                        m_CurrWebview.Hide();
                    }
                    m_BWebViewIsShow = false;
                }
            }
            else
            {
                if (!m_BWebViewIsShow)
                {
                    if (m_CurrWebview != null)
                    {
                        m_CurrWebview.Show();
                    }
                    m_BWebViewIsShow = true;
                }
            }

            #endregion
        }

        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // In offline mode the tab named in initInfo is ignored and Gw is always opened.
            if(Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                BtnGwClick();
                return;
            }

            // Only the first info string counts: "sharelt" selects Lt and "sharezx" selects Gw.
            // Any other value keeps the previous tab, so returning to the dialog restores it.
            if (initInfo != null && initInfo.infos.Count > 0)
            {
                if (initInfo.infos[0] == "sharelt")
                {
                    m_EnumCurrentShowType = EnumCurrentShowType.Lt;
                }
                else if (initInfo.infos[0] == "sharezx")
                {
                    m_EnumCurrentShowType = EnumCurrentShowType.Gw;
                }
            }

            // Unlike ReflashPassportInfo, None falls to the default here and opens Gw.
            switch (m_EnumCurrentShowType)
            {
                case EnumCurrentShowType.Lt:
                    BtnLtClick();
                    break;
                case EnumCurrentShowType.Hd:
                    BtnHdClick();
                    break;
                case EnumCurrentShowType.Xs:
                    BtnXsClick();
                    break;
                default:
                    BtnGwClick();
                    break;
            }
        }

        /// <summary>
        /// Only hides the web view. The tab type and the novel panel are left as they are.
        /// </summary>
        public override void Leave()
        {
            this.HideWebView();
        }

        private void HideWebView()
        {
            if (m_CurrWebview != null)
            {
                m_CurrWebview.Hide();
            }
            m_BWebViewIsShow = false;
        }

        /// <summary>
        /// Hides the old view before switching. If the requested view is missing, m_CurrWebview
        /// keeps the old, now hidden, view. A view loads its URL on first use, and a reload happens
        /// only when bNeedReload is set for an already loaded view. Callers pass true after
        /// changing cookies so the page sees them.
        /// </summary>
        void ShowWebVeiw(EnumCurrentShowType showType, bool bNeedReload = false)
        {
            bool bIsFlash = true;
          
            if (btnFlash != null)
            {
                this.btnFlash.gameObject.SetActive(bIsFlash);
            }

            if (m_CurrWebview != null)
            {
                m_CurrWebview.Hide();
                
            }
            m_BWebViewIsShow = false;

            GuiInfoWebview insWebview = GetWebView(showType);
            if (insWebview == null)
            {
                return;
            }
                
            this.m_CurrWebview = insWebview;
            if(!m_CurrWebview.HadLoadUrl)
            {
                m_CurrWebview.LoadUrl(GetUrl(showType));
            }
			else if(bNeedReload)
			{
				m_CurrWebview.Reload();
			}

            m_CurrWebview.Show();
            m_BWebViewIsShow = true;
        }

        /// <summary>
        /// Each web tab has a debug and a release config key, picked by AppManager.IsDebug. Xs and
        /// None fall through to the release Gw URL.
        /// </summary>
        string GetUrl(EnumCurrentShowType showType)
        {
            switch (showType)
            {
                case EnumCurrentShowType.Gw:
                    if (Singleton<AppManager>.Instance.IsDebug)
                    {
                        return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYGW_Debug");
                    }
                    return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYGW");
                case EnumCurrentShowType.Lt:
                    if (Singleton<AppManager>.Instance.IsDebug)
                    {
                        return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYLT_Debug");
                    }
                    return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYLT");
                case EnumCurrentShowType.Hd:
                    if (Singleton<AppManager>.Instance.IsDebug)
                    {
                        return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_HD_Debug");
                    }
                    return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_HD");
            }
            return Singleton<GameContents>.Get().commonConfig.GetStrValue("URL_MYGW");
        }

        GuiInfoWebview GetWebView(EnumCurrentShowType showType)
        {
            // Returns null when the array is too short for the type. Example: with three views, Xs
            // (4) fails the check.
            if (webviews == null || webviews.Length < (int)showType)
            {
                return null;
            }

            GuiInfoWebview webview = webviews[(int)showType - 1];
            if (webview != null)
            {
                // Re-registers the login-request callback each time, tagging it with the enum
                // name. OnWebReqLogin compares that name to pick a token handler.
                webview.SetDelDoWhenWebReqLogin(OnWebReqLogin, showType.ToString());
            }
            return webview;
        }

        public void BtnGwClick()
        {
            this.HideNovelPanel();

            // SetShowType runs before showing so the tab labels switch even if the web view is
            // missing.
            SetShowType(EnumCurrentShowType.Gw);
            ShowWebVeiw(EnumCurrentShowType.Gw);
        }

        public void BtnLtClick()
        {
            if(Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                // Offline mode blocks this tab and offers login through SelectLogin instead.
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(10367), SelectLogin, "", ND.GET_STR(10369), ND.GET_STR(10368));
                return;
            }

            this.HideNovelPanel();

            SetShowType(EnumCurrentShowType.Lt);
            // Lt is the only tab routed through DoAutoLogin, so its page can receive a token
            // cookie.
            DoAutoLogin(EnumCurrentShowType.Lt, LtTokenHandler);
        }

        public void BtnHdClick()
        {
            if (Singleton<AppManager>.Instance.IsShowWhenOffline)
            {
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(10367), SelectLogin, "", ND.GET_STR(10369), ND.GET_STR(10368));
                return;
            }

            this.HideNovelPanel();

            SetShowType(EnumCurrentShowType.Hd);
            ShowWebVeiw(EnumCurrentShowType.Hd);
        }

        /// <summary>
        /// Chooses one of three paths. If a NORMAL passport is current but the view belongs to
        /// another passport, cookies are cleared, the page is reloaded and a token is queried. If
        /// the passport matches, the page is shown as is and a token is queried again only when the
        /// saved cookie is older than the tokenvalid setting. If no valid passport exists, cookies
        /// are cleared, with a reload only when the view was logged in before.
        /// </summary>
        void DoAutoLogin(EnumCurrentShowType webType, DelHandleToken delHandler)
        {
            GuiInfoWebview webview = GetWebView(webType);
            if(webview == null)
            {
                return;
            }
            if(Singleton<PassportInfoMgr>.Instance.GetCurrPassport() != null
                && Singleton<PassportInfoMgr>.Instance.GetCurrPassport().state == CppMsgPassportInfo.PassportState.NORMAL)
            {
                if(webview.CurrOperPassport != Singleton<PassportInfoMgr>.Instance.GetCurrPassportName())
                {
                    webview.CleanAllCookie();
                    ShowWebVeiw(webType, true);
                    MsgAutoLoginUrlHandler.SendQueryAuthTokenMsg(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName());
                    m_DelHandleToken = delHandler;
                }
                else
                {
                    ShowWebVeiw(webType);
                    float tokenValidTime = Singleton<GameContents>.Instance.commonConfig.GetNValue("tokenvalid");
                    // Example: cookie saved at 100 s, tokenvalid 600, now 750 s. Then 650 > 600,
                    // so a fresh token is requested.
                    if (Time.realtimeSinceStartup - webview.SaveCookieTime > tokenValidTime)
                    {
                        MsgAutoLoginUrlHandler.SendQueryAuthTokenMsg(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName());
                        m_DelHandleToken = delHandler;
                    }
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(webview.CurrOperPassport))
                {
                    webview.CleanAllCookie();
                    ShowWebVeiw(webType, true);
                    return;
                }

                webview.CleanAllCookie();
                ShowWebVeiw(webType);
            }          
        }

        /// <summary>
        /// Routes the server reply to m_DelHandleToken. RT_OK passes the token and passport.
        /// RT_INVALID, RT_USER_CANCEL and RT_ERROR do nothing, so the handler is not called. Any
        /// other code shows its translated error, if one exists, and calls the handler with nulls,
        /// so LtTokenHandler clears cookies.
        /// </summary>
        public void RecvQueryAuthTokenMsg(NetMsg.MsgQueryAuthTokenS2C msg)
        {
            switch (msg.rtCode)
            {
                case MsgQueryAuthTokenS2C.ReturnCode.RT_OK:
                    if (m_DelHandleToken != null)
                    {
                        m_DelHandleToken(msg.token, msg.passport);
                    }
                    break;
                case MsgQueryAuthTokenS2C.ReturnCode.RT_INVALID:
                case MsgQueryAuthTokenS2C.ReturnCode.RT_USER_CANCEL:
                case MsgQueryAuthTokenS2C.ReturnCode.RT_ERROR:
                    break;
                default:
                    string strErr = MsgAutoLoginUrlHandler.TransQueryAuthTokenError(msg.rtCode);
                    if(!string.IsNullOrEmpty(strErr))
                    {
                        ND.ShowOk(strErr);
                    }
                    if (m_DelHandleToken != null)
                    {
                        m_DelHandleToken(null, null);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ignored in Xs and None modes. For a web tab, any result other than Ok reports failure to
        /// the stored handler with null arguments.
        /// </summary>
        void PassportLoginCallback(GuiCommonDlg.EnumCommonDlgResult enumResult, string strToken)
        {
            if (m_EnumCurrentShowType == EnumCurrentShowType.Xs || m_EnumCurrentShowType == EnumCurrentShowType.None)
            {
                return;
            }

            if (enumResult != GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                if (m_DelHandleToken != null)
                {
                    m_DelHandleToken(null, null);
                }
            }
        }  

        void HdTokenHandler(string strToken, string strPassport)
        {
            
        }

        void GwTokenHandler(string strToken, string strPassport)
        {
            
        }

        /// <summary>
        /// Applies a token reply to the Lt view. A token is written as a cookie on the debug or
        /// release domain from config, and an empty token clears all cookies. The view is then
        /// shown with a forced reload so the page picks up the new cookie state. Nothing happens
        /// while the dialog is inactive.
        /// </summary>
        void LtTokenHandler(string strToken, string strPassport)
        {
            if (!this.gameObject.activeInHierarchy)
            {
                return;
            }

            GuiInfoWebview webview = GetWebView(EnumCurrentShowType.Lt);
            if(webview == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(strToken))
            {
                string strTokenKey = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MYLT_TokenKey");
                if (Singleton<AppManager>.Instance.IsDebug)
                {
                    SaveTokenCookie(strTokenKey, strToken, webview, Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MYLT_Domain_Debug"), strPassport);
                }
                else
                {
                    SaveTokenCookie(strTokenKey, strToken, webview, Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MYLT_Domain"), strPassport);
                }  
            }
            else
            {
                webview.CleanAllCookie();
            }

            ShowWebVeiw(EnumCurrentShowType.Lt, true);
        }

        /// <summary>
        /// Records the passport and time with the cookie. DoAutoLogin and ReflashPassportInfo
        /// compare CurrOperPassport, and DoAutoLogin measures token age from SaveCookieTime.
        /// </summary>
        void SaveTokenCookie(string strTokenKey, string strToken, GuiInfoWebview webview, string strDomain, string strPassport)
        {
            webview.SetCookie(strDomain, strTokenKey, strToken);
            webview.CurrOperPassport = strPassport;
            webview.SaveCookieTime = Time.realtimeSinceStartup;
        }

        public void BtnXsClick()
        {
            // The refresh button is hidden before the offline check, so it stays hidden even when
            // the login prompt is shown instead.
            if (btnFlash != null)
            {
                this.btnFlash.gameObject.SetActive(false);
            }

            if(Singleton<AppManager>.Instance.IsShowWhenOffline)
            {  
                GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(10367), SelectLogin, "", ND.GET_STR(10369), ND.GET_STR(10368));
                return;
            }

            // The web view is hidden and progress finished before switching, since Xs shows no web
            // page. OnUpdate then keeps the view hidden while in Xs.
            this.HideWebView();

            if (this.fakeProgress != null)
            {
                this.fakeProgress.FinishPg();
            }

            SetShowType(EnumCurrentShowType.Xs);

            this.ShowNovelPanel();
        }

        public void BtnFlash()
        {
            if (m_CurrWebview != null)
            {
                m_CurrWebview.CleanCacheAndReload();
            }
        }

        public void BtnPreClick()
        {
            if (m_CurrWebview != null)
            {
                m_CurrWebview.GoBack();
            }
        }

        public void BtnNextClick()
        {
            if (m_CurrWebview != null)
            {
                m_CurrWebview.GoForward();
            }
        }

        /// <summary>
        /// The prefab is loaded and instantiated once, then reused. Scale, anchored position and
        /// size delta are reset after parenting under panelNode so layout comes from the prefab's
        /// anchors. Each show activates the panel and its parent and calls Initalize again.
        /// </summary>
        private void ShowNovelPanel()
        {
            if (instancedGuiNovelPanel == null)
            {
                if (novelPanelPrefab == null)
                {
                    novelPanelPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/NovelPanel.prefab");
                }

                GameObject instancedGameObject = GameObject.Instantiate(novelPanelPrefab) as GameObject;
                RectTransform instancedRectTransform = instancedGameObject.GetComponent<RectTransform>();
                instancedRectTransform.SetParent(this.panelNode.transform);

                instancedRectTransform.localScale = Vector3.one;
                instancedRectTransform.anchoredPosition = Vector2.zero;
                instancedRectTransform.sizeDelta = Vector2.zero;

                instancedGameObject.SetActive(true);
                instancedGuiNovelPanel = instancedGameObject.GetComponent<GUINovelPanel>();
            }

            LogModule.LogDebug("Do ShowNovelPanel ");
            instancedGuiNovelPanel.gameObject.SetActive(true);
            instancedGuiNovelPanel.gameObject.transform.parent.gameObject.SetActive(true);
            instancedGuiNovelPanel.Initalize();
        }

        /// <summary>
        /// Only deactivates the panel. The instance is kept for the next ShowNovelPanel.
        /// </summary>
        private void HideNovelPanel()
        {
            LogModule.LogDebug("HideNovelPanel ");

            if (instancedGuiNovelPanel != null)
            {
                if (instancedGuiNovelPanel.gameObject.activeSelf)
                {
                    instancedGuiNovelPanel.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Returns whether the type changed, and always refreshes tab styling.
        /// </summary>
        bool SetShowType(EnumCurrentShowType showType)
        {
            bool bIsChange = m_EnumCurrentShowType != showType;
            m_EnumCurrentShowType = showType;
            ShowBtnLine(showType);
            return bIsChange;
        }

        void ShowBtnLine(EnumCurrentShowType showType)
        {
            // Every line image is deactivated, whatever the type.
            if (imgLines != null)
            {
                for (int i = 0; i < imgLines.Length; i++)
                {
                    if (imgLines[i] != null)
                    {
                        this.imgLines[i].gameObject.SetActive(false);
                    }
                }
            }

            if (txtBtnTxts != null)
            {
                for (int i = 0; i < txtBtnTxts.Length; i++)
                {
                    if (txtBtnTxts[i] != null)
                    {
                        // Label index i matches enum value i + 1, so Gw styles label 0. Matching
                        // labels get the click colour and font size, and all others get the normal
                        // ones.
                        if ((int)showType == (i + 1))
                        {
                            txtBtnTxts[i].color = this.colorBtnClick;
                            txtBtnTxts[i].fontSize = clickFontSize;
                        }
                        else
                        {
                            txtBtnTxts[i].color = this.colorBtnNormal;
                            txtBtnTxts[i].fontSize = normalFontSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the invalid-URL marker, then shows the no-network notice and returns false when
        /// the device reports no reachability.
        /// </summary>
        bool CheckNetwork()
        {
            if (tfUrlUnvalid != null)
            {
                tfUrlUnvalid.gameObject.SetActive(false);
            }

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                GuiCommonDlg.Instance.guiNotNetwork.Show();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called by a web view whose page asks for login, with the tab name set in GetWebView.
        /// With a NORMAL passport it queries a token and picks the handler whose enum name matches
        /// the tag, or none for an unknown tag. Without one it shows the passport prompt.
        /// </summary>
        void OnWebReqLogin(string strType)
        {
            if (string.IsNullOrEmpty(strType))
            {
                return;
            }

            if (Singleton<PassportInfoMgr>.Instance.GetCurrPassport() != null
                 && Singleton<PassportInfoMgr>.Instance.GetCurrPassport().state == CppMsgPassportInfo.PassportState.NORMAL)
            {
                MsgAutoLoginUrlHandler.SendQueryAuthTokenMsg(Singleton<PassportInfoMgr>.Instance.GetCurrPassportName());
                if (strType == EnumCurrentShowType.Gw.ToString())
                {
                    m_DelHandleToken = GwTokenHandler;
                }
                else if (strType == EnumCurrentShowType.Lt.ToString())
                {
                    m_DelHandleToken = LtTokenHandler;
                }
                else if (strType == EnumCurrentShowType.Hd.ToString())
                {
                    m_DelHandleToken = HdTokenHandler;
                }
                else
                {
                    m_DelHandleToken = null;
                }
            }
            else
            {
                if (delWebLoginUnvalid != null)
                {
                    delWebLoginUnvalid();
                }
            }
        }

        /// <summary>
        /// Offers the passport list. Only an Ok result opens it, through OnSetPassportClick.
        /// </summary>
        void ShowPassportLogin()
        {
            GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(40040), OnSetPassportClick, null, ND.GET_STR(40041), ND.GET_STR(40015));
        }

        void OnSetPassportClick(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                // InfoDlg is passed as the third argument when opening the passport list.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.InfoDlg);
            }
        }

        /// <summary>
        /// 由webview调用的重载接口
        /// </summary>
        public void WebViewCallReload()
        {
            // Uses whatever view is current. No null check is made here.
            m_CurrWebview.Reload();
        }

        //离线是提示玩家登陆
        private void SelectLogin(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if(enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {          
                // Opens the login dialog only on Ok. Any other result leaves the screen as it is.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LoginDlg, null , AppMainScene.EnumSubDlg.MaxIndex);
            }
        }
    }
}
