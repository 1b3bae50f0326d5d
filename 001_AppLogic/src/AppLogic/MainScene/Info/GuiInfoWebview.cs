/*
 * Wraps a UniWebView component that is created on the first LoadUrl and then reused for
 * navigation, cookies, and showing or hiding. Insets from SetInset are read when the view is
 * created and again whenever the orientation callback asks, so they should be set before loading.
 * Page messages with the path ShowPassportLogin are passed to the delegate from
 * SetDelDoWhenWebReqLogin, along with its stored web type string. The fake progress bar starts on
 * each LoadUrl and finishes on load completion, whether the load succeeded or not.
 */
using System;
using UnityEngine;
using MyGUI.GUICtrl;
using UnityEngine.UI;
using CppMsg;

namespace AppLogic.MainScene.Info { 
    class GuiInfoWebview : MonoBehaviour {
        
        /// <summary>
        /// Called with the web type string stored alongside it when the page asks for passport
        /// login.
        /// </summary>
        public delegate void DelDoWhenWebReqLogin(string strWebType);

        public CtrlFakeProgress fakeProgress;
        public Transform tfUrlUnvalid;

        private DelDoWhenWebReqLogin m_DelDoWhenWebReqLogin;
        private string m_StrWebType;
        private string m_StrCurrOperPassport;
        private float m_FSaveCookieTime = 0;

        public void SetDelDoWhenWebReqLogin(DelDoWhenWebReqLogin del, string strWebType) {
            m_DelDoWhenWebReqLogin = del;
            m_StrWebType = strWebType;
        }

        public string CurrOperPassport{
            get{ return m_StrCurrOperPassport; }
            set{m_StrCurrOperPassport = value; }
        }

        public float SaveCookieTime{
            get{ return m_FSaveCookieTime; }
            set{ m_FSaveCookieTime = value; }
        }

        /// <summary>
        /// Window in seconds, compared with Time.time, within which a second back-key press quits
        /// the application.
        /// </summary>
        private float m_FQuitDeltaTime = 2;
        private bool m_bHadLoadUrl = false;
        public bool HadLoadUrl{
            get{ return m_bHadLoadUrl; }
        }

        /// <summary>
        /// Edge insets copied into the web view at creation and for each orientation change; all
        /// four are zero until SetInset is called.
        /// </summary>
        private int m_NTop = 0;
        private int m_NLeft = 0;
        private int m_NBottom = 0;
        private int m_NRight = 0;

        private UniWebView m_WebView = null;
        private float m_FLastReturnClickTime = 0;

        void Awake() {
            if (fakeProgress != null) {
                fakeProgress.gameObject.SetActive(false);
            }
        }
        
        public void SetInset(int nTop, int nLeft, int nBottom, int nRight) {
            m_NTop = nTop;
            m_NLeft = nLeft;
            m_NBottom = nBottom;
            m_NRight = nRight;
        }

        public void Show(){
            if (m_WebView != null){
                m_WebView.Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
            }
            if (tfUrlUnvalid != null){
                // Each Show hides the invalid-URL panel; nothing in this class turns that panel
                // on.
                tfUrlUnvalid.gameObject.SetActive(false);
            }
        }

        public void Hide(){
            if (m_WebView != null){
                m_WebView.Hide(false, UniWebViewTransitionEdge.None, 0.4f, null);
            }
        }

        public void LoadUrl(string strUrl)
        {
            // The view is created once; later calls only change the URL on the same view and load
            // again.
            if (m_WebView == null)
            {
                m_WebView = CreateWebView();
            }
            m_WebView.url = strUrl;
            m_WebView.Load();
            fakeProgress.BeginPg();
            // Becomes true once a load has been started, not when it completes.
            m_bHadLoadUrl = true;
        }

        public void Reload() {
            if (m_WebView != null) {
                m_WebView.Reload();
            }
        }

        public void CleanCacheAndReload(){
            if (m_WebView != null){
                m_WebView.CleanCache();
                m_WebView.Reload();
            }
        }

        public bool CanGoBack() {
            return m_WebView != null && m_WebView.CanGoBack();
        }

        public bool CanGoForward() {
            return m_WebView != null && m_WebView.CanGoForward();
        }

        public void GoBack() {
            if (m_WebView != null && m_WebView.CanGoBack()) {
                m_WebView.GoBack();
            }
        }

        public void GoForward() {
            if (m_WebView != null && m_WebView.CanGoForward()) {
                m_WebView.GoForward();
            }
        }

        private UniWebView CreateWebView()
		{
			try{
				UniWebView item = gameObject.AddComponent<UniWebView>();
				
				// Automatic loading is off, so nothing loads until LoadUrl sets the url and calls
				// Load.
				item.loadOnStart = false;
				item.OnReceivedMessage = OnReceivedMessage;
				item.OnLoadComplete = OnLoadComplete;
				item.OnWebViewShouldClose = OnWebViewShouldClose;
				item.OnEvalJavaScriptFinished = OnEvalJavaScriptFinished;
				item.OnReceivedKeyCode = ReceivedKeyCode;
				item.InsetsForScreenOreitation = InsetsForScreenOreitation;
				// The insets are captured at this moment; a later SetInset reaches the view only
				// through the orientation callback.
				item.insets = new UniWebViewEdgeInsets(m_NTop, m_NLeft, m_NBottom, m_NRight);
				item.SetShowSpinnerWhenLoading(false);
				item.SetNeedExternal(true);
				item.zoomEnable = true;
				
				return item;
			}catch(Exception e){
				// On failure the error is logged and null is returned, leaving m_WebView null.
				LogModule.Error("Create Web Exception:{0} stack:{1}", e.Message, e.StackTrace);
			}
			return null;
		}

        private void ReceivedKeyCode(UniWebView webView, int keyCode)
        {
            LogModule.LogDebug("KeyCode:{0} click", keyCode);
            // Only key code 4 from this component's own view is handled. It goes back in page
            // history when possible; otherwise it counts as a quit request.
            if (webView == m_WebView && keyCode == 4)
            {
                if (m_WebView.CanGoBack())
                {
                    LogModule.LogDebug("Do Go Back");
                    m_WebView.GoBack();
                }
                else
                {
                    LogModule.LogDebug("Do Quit App");
                    // Example: a press at time 10 stores 10 and shows a toast. A press at 11.5
                    // gives 1.5, which is under 2, so the app quits. A press at 12.5 would give
                    // 2.5 instead, so the stored time is reset and the toast shows again.
                    if (Time.time - m_FLastReturnClickTime < m_FQuitDeltaTime)
                    {
                        Application.Quit();
                    }
                    else
                    {
                        m_FLastReturnClickTime = Time.time;
                        PlatFormFunc.ShowToast(ND.GET_STR(20027), 1);
                    }
                }
            }
        }

        private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
        {
            // Any other message path is ignored, as is this one when no delegate has been set.
            if (message.path == "ShowPassportLogin" && m_DelDoWhenWebReqLogin != null) {
                m_DelDoWhenWebReqLogin(m_StrWebType);
            }
        }

        private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
        {
            if (fakeProgress != null)
            {
                fakeProgress.FinishPg();
            }
            if (!success)
            {
                LogModule.Warn("Something wrong in webview loading: " + errorMessage);
            }
        }

        private void OnEvalJavaScriptFinished(UniWebView webView, string result)
        {

        }

        /// <summary>
        /// Closing is allowed only for the view this component created.
        /// </summary>
        private bool OnWebViewShouldClose(UniWebView webView) {
            if (webView == m_WebView) {
                return true;
            }
            return false;
        }

        private UniWebViewEdgeInsets InsetsForScreenOreitation(UniWebView webView, UniWebViewOrientation orientation)
        {
            // The same stored insets are returned for every orientation.
            return new UniWebViewEdgeInsets(m_NTop, m_NLeft, m_NBottom, m_NRight);
        }

		public void SetCookie(string strUrl, string strKey, string strValue)
		{
			if (m_WebView != null)
			{
				m_WebView.SetCookie(strUrl, strKey, strValue);
			}
		}
		
		public void CleanAllCookie()
		{
			if (m_WebView != null)
			{
				m_WebView.CleanCookie(null);
            }
            // The stored passport is cleared even when no view exists yet, so CurrOperPassport is
            // null afterwards in every case.
            this.CurrOperPassport = null;
		}
    }
}
