using UnityEngine;
using UnityEngine.UI;
using System;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;
using AppLogic.MainScene.Info;

namespace AppLogic
{
    class GuiWebView : GUIBaseWindow
    {
        private string m_StrUrl = string.Empty;

        public RectTransform rtfContent;
        public Text txtTitle;
        public CtrlFakeProgress fakeProgress;
        public Transform tfUrlUnvalid;
        public Button btnClose;
        public Button btnSend;
        public Button btnDel;
        public Button btnShare;

        private int m_nWebviewTop = 0;
        private bool m_BNeedCheckNetWork = false;

        private int m_nBeginTouchX = 0;
        private bool m_BIsTouch = false;

        private UniWebView m_WebView;
        private bool m_BWebViewIsShow = false;


        //info界面
        private GuiInfoDlg guiInfoDlg = null;

        /// <summary>
        /// 第一个参数为WebView超链接
        /// </summary>
        /// <param name="initInfo">Init info.</param>
        /// <param name="bIsReturn">If set to <c>true</c> b is return.</param>
        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (btnSend != null)
            {
                btnSend.gameObject.SetActive(false);
            }

            if (btnDel != null)
            {
                btnDel.gameObject.SetActive(false);
            }

            if (btnClose != null)
            {
                btnClose.gameObject.SetActive(false);
            }

            if (txtTitle != null)
            {
                if (initInfo.infos.Count > 1)
                {
                    txtTitle.text = initInfo.infos[1];
                }
                else
                {
                    txtTitle.text = "";
                }
            }

            if(m_WebView == null)
            {
                m_WebView = GetComponent<UniWebView>();

                //如果没有UniWebView则创建实例，不需要每次都创建，只创建一次
                if (null == m_WebView) 
                {
                    try
                    {
                        //webview起始top坐标
                        m_nWebviewTop = (int)((Screen.height * (1.0f - rtfContent.anchorMax.y)) / UniWebViewHelper.PixelToPointScale);
                        m_nWebviewTop += 2;

                        //动态创建UniWebView
                        m_WebView = gameObject.AddComponent<UniWebView>();
                        //加载完成回调函数
                        m_WebView.OnReceivedMessage = OnReceivedMessage;
                        m_WebView.OnLoadComplete = OnLoadComplete;
                        m_WebView.OnWebViewShouldClose = OnWebViewShouldClose;
                        m_WebView.OnEvalJavaScriptFinished = OnEvalJavaScriptFinished;
                        m_WebView.touchEvent = OnWebViewTouchEvent;
                        m_WebView.OnReceivedKeyCode = ReceivedKeyCode; //only for Android
                        m_WebView.InsetsForScreenOreitation = InsetsForScreenOreitation;
                        m_WebView.SetShowSpinnerWhenLoading(false);
                        //允许放大缩小
                        m_WebView.zoomEnable = true;

                        m_WebView.insets = new UniWebViewEdgeInsets(m_nWebviewTop, 0, 0, 0);
                    }
                    catch(Exception e)
                    {
                        LogModule.Error("Create Web Exception:{0} stack:{1}", e.Message, e.StackTrace);
                    }
                }   
            }

            //链接URL
            if (null == initInfo || initInfo.infos.Count == 0 || null == m_WebView)
                return;

            m_BNeedCheckNetWork = false;

            //检查网络是否连通
            if(!this.CheckNetwork())
            {
                m_BNeedCheckNetWork = true;
                m_StrUrl = initInfo.infos[0];
                return;
            }

            if (m_WebView != null)
            {
                try
                {
                    m_WebView.url = initInfo.infos[0];
                    m_WebView.Load();
                    m_WebView.Show();
                    m_BWebViewIsShow = true;
                }
                catch (Exception e)
                {
                    LogModule.Warn("Load URL Exception:{0} stack:{1}", e.Message, e.StackTrace);
                }
            }
            guiInfoDlg = FindObjectOfType(typeof(GuiInfoDlg)) as GuiInfoDlg;
        }

        //Android响应Android返回键
        void ReceivedKeyCode(UniWebView webView, int keyCode)
        {
            if (webView == this.m_WebView)
            {
                //除Android外不响应
                #if UNITY_ANDROID || UNITY_EDITOR
                this.BtnReturnClick();
                #endif
            }
        }

        public override void Leave()
        {
            if (m_WebView != null)
            {
                m_WebView.Hide();
                GameObject.Destroy(m_WebView);
                m_WebView.OnReceivedMessage = null;
                m_WebView.OnLoadComplete = null;
                m_WebView.OnWebViewShouldClose = null;
                m_WebView.OnEvalJavaScriptFinished = null;
                m_WebView.InsetsForScreenOreitation = null;
                m_WebView = null;
            }
        }

        //页面加载完成后调用消息处理事件
        void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            if(fakeProgress != null)
                fakeProgress.FinishPg();
            if (!success)
            {
                LogModule.Warn("Something wrong in webview loading: " + errorMessage);
            }
        }

        void OnEvalJavaScriptFinished(UniWebView webView, String result)
        {

        }

        bool OnWebViewShouldClose(UniWebView webView)
        {
            if (webView == this.m_WebView)
            {
                m_WebView = null;
                BtnReturnClick();
                return true;
            }
            return false;
        }

        UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
        {
            return new UniWebViewEdgeInsets(m_nWebviewTop, 0, 0, 0);
        }

        void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
        {
            if (guiInfoDlg == null)
                guiInfoDlg = FindObjectOfType(typeof(GuiInfoDlg)) as GuiInfoDlg;
            if(message.path == "SendMessageSuccess")
            {
                m_WebView.Reload();
                if (guiInfoDlg != null)
                    guiInfoDlg.WebViewCallReload();
                BtnReturnClick();
            }
            else if(message.path == "DelMessageSuccess")
            {
                m_WebView.Reload();
                if (guiInfoDlg != null)
                    guiInfoDlg.WebViewCallReload();
                BtnReturnClick();
            }
            else if(message.path == "ShowSendBtn")
            {
                if (btnSend != null)
                {
                    btnSend.gameObject.SetActive(true);
                }

                if (btnDel != null)
                {
                    btnDel.gameObject.SetActive(false);
                }

                if (!String.IsNullOrEmpty(message.args["Title"]))
                {
                    if (txtTitle != null)
                    {
                        txtTitle.text = message.args["Title"];
                    }
                }
            }
            else if(message.path == "ShowDelBtn")
            {
                if (btnSend != null)
                {
                    btnSend.gameObject.SetActive(false);
                }

                if (btnDel != null)
                {
                    btnDel.gameObject.SetActive(true);
                }

                if (!String.IsNullOrEmpty(message.args["Title"]))
                {
                    if (txtTitle != null)
                    {
                        txtTitle.text = message.args["Title"];
                    }
                }
            }
        }

        /// <summary>
        /// 检查网络是否连通
        /// </summary>
        /// <returns><c>true</c>, if network was checked, <c>false</c> otherwise.</returns>
        private bool CheckNetwork()
        {

            if (null != tfUrlUnvalid)
            {
                tfUrlUnvalid.gameObject.SetActive(false);
            }

            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                //网络不可用
                GuiCommonDlg.Instance.guiNotNetwork.Show();

                if(fakeProgress != null)
                    fakeProgress.gameObject.SetActive(false);
                return false;
            }

            if(fakeProgress != null)
            {
                fakeProgress.gameObject.SetActive(true);
                fakeProgress.BeginPg();
            }
            return true;
        }

        /// <summary>
        /// 如果能返回上一页则返回上一页，否则退出webview界面
        /// </summary>
        public override void BtnReturnClick()
        {
            if (m_WebView != null && m_WebView.CanGoBack())
            {
                if (btnClose != null)
                {
                    btnClose.gameObject.SetActive(true);
                }

                m_WebView.GoBack();
            }
            else
            {
                //退出静态页面界面
                base.BtnReturnClick();
            }
        }

        /// <summary>
        /// 屏蔽自身，事件由dlgOk dlgWait等窗口处理
        /// </summary>
        protected override void OnUpdate ()
        {
            base.OnUpdate();

            // make scrollview event can pass
            if (GuiCommonDlg.Instance.dlgOk!=null && GuiCommonDlg.Instance.dlgOk.gameObject.activeInHierarchy == true
                || GuiCommonDlg.Instance.dlgOkCancel != null && GuiCommonDlg.Instance.dlgOkCancel.gameObject.activeInHierarchy == true
                || GuiCommonDlg.Instance.dlgWait != null && GuiCommonDlg.Instance.dlgWait.gameObject.activeInHierarchy == true
                || GuiCommonDlg.Instance.dlgInputOkCancel != null && GuiCommonDlg.Instance.dlgInputOkCancel.gameObject.activeInHierarchy == true
                || GuiCommonDlg.Instance.dlgPassportLogin != null && GuiCommonDlg.Instance.dlgPassportLogin.gameObject.activeInHierarchy == true)
            {
                if(m_BWebViewIsShow == true && m_WebView != null)
                {
                    m_WebView.Hide();
                    m_BWebViewIsShow = false;
                }
            }
            else
            {
                if (m_BWebViewIsShow == false && m_WebView != null)
                {
                    m_WebView.Show();
                    m_BWebViewIsShow = true;
                }
            }

            // Share Button
            bool isInShare = false;
            if (btnShare != null && m_WebView != null)
            {
                string TaskSurveyURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MY_ZIXUN_HEAD");
                if (m_WebView.currentUrl.IndexOf(TaskSurveyURL) != -1)
                {
                    isInShare = true;
                }
                else
                {
                    TaskSurveyURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MY_lT_HEAD");
                    if (m_WebView.currentUrl.IndexOf(TaskSurveyURL) != -1)
                    {
                        isInShare = true;
                    }

                }

                if (isInShare == true)
                {
                    if (!btnShare.gameObject.activeSelf)
                    {
                        btnShare.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (btnShare.gameObject.activeSelf)
                    {
                        btnShare.gameObject.SetActive(false);
                    }
                }
            }

            if (true == m_BNeedCheckNetWork && Application.internetReachability != NetworkReachability.NotReachable)
            {
                m_BNeedCheckNetWork = false;
                try
                {
                    m_WebView.url = m_StrUrl;
                    m_WebView.Load();
                    m_WebView.Show();
                    m_BWebViewIsShow = true;
                }
                catch (Exception e)
                {
                    LogModule.Warn("Load URL Exception:{0} stack:{1}", e.Message, e.StackTrace);
                }
            }
        }

        public void BtnCloseClick()
        {
            base.BtnReturnClick();
        }

        public void BtnReflash()
        {
            if(fakeProgress != null)
                fakeProgress.BeginPg();
            if (m_WebView != null)
            {
                m_WebView.Reload();
            }
        }

        /// <summary>
        /// 任务分享
        /// </summary>
        public void BtnShare()
        {
            string TaskSurveyURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MY_lT_HEAD");
            if (m_WebView.currentUrl.IndexOf(TaskSurveyURL) != -1)
            {
                // "帖子分享"
                Singleton<TaskShareMgr>.Instance.CurrentShare = TaskShareMgr.postShare;

            }
            else
            {
                TaskSurveyURL = Singleton<GameContents>.Instance.commonConfig.GetStrValue("URL_MY_ZIXUN_HEAD");
                if (m_WebView.currentUrl.IndexOf(TaskSurveyURL) != -1)
                {
                    // "资讯分享"
                    Singleton<TaskShareMgr>.Instance.CurrentShare = TaskShareMgr.informationShare;
                }
            }
            
            ShareSdkManager.Instance.ShareLink(m_WebView.currentUrl);
        }

        public void BtnSendClick()
        {
            if (m_WebView != null)
            {
                m_WebView.EvaluatingJavaScript("sendMessage()");
            }
        }

        public void BtnDelClick()
        {
            if (m_WebView != null)
            {
                m_WebView.EvaluatingJavaScript("delMessage()");
            }
        }

        /// <summary>
        /// webview touch event
        /// </summary>
        /// <param name="nX">N x.</param>
        /// <param name="nY">N y.</param>
        public void OnWebViewTouchEvent(int nAction, int nX, int nY)
        {
            LogModule.LogDebug("nAction:{0} x:{1} y:{2}", nAction, nX, nY);

            if(0 == nAction)
            {
                m_nBeginTouchX = nX;
                m_BIsTouch = true;
            }

            if(m_BIsTouch && 1 == nAction)
            {
                m_BIsTouch = false;
                if(nX - m_nBeginTouchX > Screen.width/4)
                {
                    BtnReturnClick();
                }
            }
        }

    }
}
