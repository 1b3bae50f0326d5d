/*
 * Unity UI MonoBehaviours for shared popups: OK/Cancel confirmations, a server-settings dialog, a
 * timed tip, a wait panel with timeout, a numeric keypad, two banners that can be hidden for a
 * while, and a password dialog. Most dialogs show by activating their GameObject, keep a callback
 * from the last show call, and on a button click hide themselves before calling that callback. The
 * tip and the wait panel count down in Update and hide themselves when time runs out. The tip uses
 * scaled Time.deltaTime, while the wait panel measures real time with realtimeSinceStartup. The
 * wait panel can also disconnect the app network when it times out.
 */
using UnityEngine;
using UnityEngine.UI;
using GameLogic;
using GameLogic.Market;
using AppLogic;

namespace MyGUI.CommonDlg
{
    /// <summary>
    /// Confirmation dialog for one secret shop item; the item is shown through shopItemCell and
    /// handed back to the callback along with the result.
    /// </summary>
    public class GuiCommonDlg_SecretShop_OkCancel : MonoBehaviour
    {
        public ActivitySecretShopItemCellView shopItemCell;

        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;

        /// <summary>
        /// Replaced on every ShowMsg; when null, the buttons only close the dialog.
        /// </summary>
        private BuyCallback m_DelCallBack;

        /// <summary>
        /// Each empty label argument falls back to a string from ND.GET_STR. Only the exact empty
        /// string triggers the fallback, so a null argument sets the label to null.
        /// </summary>
        public void ShowMsg(ActivitySecretShopItemInfo data, BuyCallback dele = null, string strTitle = "", string strOkTitle = "", string strCancelTitle = "")
        {
            
            // Moves the dialog to the first child slot of its parent, so Unity UI draws it beneath
            // its later siblings.
            gameObject.transform.SetAsFirstSibling();
            gameObject.SetActive(true);

            m_DelCallBack = dele;

            shopItemCell.SetData(data);

            // if strTitle is empty, use default Alert string.
            if (strTitle != "")
                txtOkCancelTitleText.text = strTitle;
            else
                txtOkCancelTitleText.text = ND.GET_STR(20066);

            if (strOkTitle != "")
                txtOkCancelbtnOkText.text = strOkTitle;
            else
                txtOkCancelbtnOkText.text = ND.GET_STR(10300);

            if (strCancelTitle != "")
                txtOkCancelbtnCancelText.text = strCancelTitle;
            else
                txtOkCancelbtnCancelText.text = ND.GET_STR(10301);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }


        /// <summary>
        /// The callback reads shopItemCell.ShopItemInfo before SetNullItem runs, so it sees the
        /// item that was on display. Closing first lets the callback show the dialog again.
        /// </summary>
        public void OnBtnOkClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok, shopItemCell.ShopItemInfo);

            shopItemCell.SetNullItem();
        }

        public void OnBtnCancelClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel, shopItemCell.ShopItemInfo);

            shopItemCell.SetNullItem();
        }

        /// <summary>
        /// Result plus the item that was shown; the shop dialog uses this instead of the common
        /// callback so the item comes back with the result.
        /// </summary>
        public delegate void BuyCallback(GuiCommonDlg.EnumCommonDlgResult enumResult, ActivitySecretShopItemInfo data);
    }

    // OkCancel dlg, for connect game server popup.
    public class GuiCommonDlg_OkCancel_ChangeServer : MonoBehaviour
    {
        public InputField inputIp;
        public InputField inputPort;
        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;
        public RectTransform rectBg;
        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;
        public Toggle toggle;

        public InputField edtUrl;

        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;

        /// <summary>
        /// Reloads the inputs from GUIConnectServer and AppManager each time the dialog is enabled,
        /// so edits that were cancelled are discarded the next time it opens.
        /// </summary>
        public void OnEnable()
        {
            inputIp.text = AppLogic.GUIConnectServer.Instance.MyBoxServerIp;
            inputPort.text = AppLogic.GUIConnectServer.Instance.MyBoxServerPort.ToString();
            toggle.isOn = Singleton<AppManager>.Instance.IsDebug;
        }

        public void Awake()
        {
        }

        /// <summary>
        /// Activates the dialog and stores the callback only when all three rect references are
        /// assigned; otherwise the call does nothing.
        /// </summary>
        public void ShowMsg(GuiCommonDlg.CommonDlgCallBack dele = null, string strTitle = "", string strOkTitle = "", string strCancelTitle = "")
        {
            if (rectBtnOk != null && rectBg != null && rectBtnOk_Cancel != null)
            {
                gameObject.SetActive(true);

                m_DelCallBack = dele;
            }
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The dialog closes and DetectFingers.isReady is set only when the save succeeds. The Ok
        /// callback fires either way, even while the dialog stays open after invalid input.
        /// </summary>
        public void OnBtnOkClick()
        {
            if (SaveChangeToIniFile())
            {
                Close();
                DetectFingers.isReady = true;
            }
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
        }

        public void OnBtnCancelClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel);
        }

        /// <summary>
        /// Writes the toggle to AppManager.IsDebug at once; it is written to the file only when OK
        /// saves.
        /// </summary>
        public void ChangeLocalServerList()
        {
            Singleton<AppManager>.Instance.IsDebug = toggle.isOn;
        }

        /// <summary>
        /// Validates both inputs, then writes IP, port and toggle as three CRLF-separated lines to
        /// BoxServer.ini under the persistent data path. Example: port "8080" with the toggle on
        /// gives a second line "8080" and a third line "True", because bool formats as True/False.
        /// </summary>
        private bool SaveChangeToIniFile()
        {
            // check whether is legal ip and port
            bool bIsChange = IPCheck(inputIp.text) && IsNumeric(inputPort.text);

            if (bIsChange)
            {
                // save to file
                string strPath = Base.PahtUtils.PersistentDataPath() + "/BoxServer.ini";

                string strContent = string.Format("{0}\r\n{1}\r\n{2}", inputIp.text, inputPort.text, toggle.isOn);
                FileUtils.WriteStringToFile(strPath, strContent);
                return bIsChange;
            }
            else
            {
                // On invalid input the file is left untouched, a fixed tip shows for 2 seconds,
                // and the method returns false.
                GuiCommonDlg.Instance.dlgTip.ShowMsg("请输入正确格式的IP地址和端口", 2.0f);
                return bIsChange;
            }
        }
        // ip addr check
        private bool IPCheck(string input)
        {
            // Checks shape only: four groups of one to three digits separated by dots. Input with
            // three groups or extra spaces fails.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$");
            return reg.IsMatch(input);
        }
        // port check
        private  bool IsNumeric(string str)
        {
            // Needs one or more digits with no sign or spaces; an empty string fails, and leading
            // zeros such as "0080" pass.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]\d*$");
            return reg.IsMatch(str);
        }

        /// <summary>
        /// Opens the URL typed in edtUrl through ND.ShowWeb and hides the dialog without calling
        /// the callback.
        /// </summary>
        public void BtnOpenWebView()
        {
            if (edtUrl != null)
            {
                ND.ShowWeb(edtUrl.text, "for test", AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
                gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// General OK/Cancel message dialog whose message area grows with the text and scrolls once it
    /// is taller than the initial height.
    /// </summary>
    public class GuiCommonDlg_OkCancel : MonoBehaviour
    {
        public Text txtMsg;
        public RectTransform rectBtnOk;
        public RectTransform rectBtnOk_Cancel;
        public RectTransform rectBg;
        public Text txtOkCancelTitleText;
        public Text txtOkCancelbtnOkText;
        public Text txtOkCancelbtnCancelText;
        public LayoutElement leItem;
        public ScrollRect scrollRect;

        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;
        /// <summary>
        /// Captured from leItem in Awake and used by SetSize as the minimum message height.
        /// </summary>
        private float m_FInitItemHeight = 0f;

        public void Awake()
        {
            txtMsg.gameObject.GetComponent<RectTransform>();
            m_FInitItemHeight = leItem.preferredHeight;
        }

        /// <summary>
        /// An empty title keeps whatever title text was there before, unlike the button labels,
        /// which fall back to ND.GET_STR strings. SetSize runs even when the reference check fails.
        /// </summary>
        public void ShowMsg(string strMsg, GuiCommonDlg.CommonDlgCallBack dele = null, string strTitle = "", string strOkTitle = "", string strCancelTitle = "")
        {
            if (txtMsg != null && rectBtnOk != null && rectBg != null && rectBtnOk_Cancel != null)
            {
                gameObject.SetActive(true);

                m_DelCallBack = dele;

                txtMsg.text = strMsg;

                if (strTitle != "")
                    txtOkCancelTitleText.text = strTitle;

                if (strOkTitle != "")
                    txtOkCancelbtnOkText.text = strOkTitle;
                else
                    txtOkCancelbtnOkText.text = ND.GET_STR(10300);

                if (strCancelTitle != "")
                    txtOkCancelbtnCancelText.text = strCancelTitle;
                else
                    txtOkCancelbtnCancelText.text = ND.GET_STR(10301);
            }
            SetSize();
        }

        /// <summary>
        /// Fits the message area to the text. Example: initial height 120 and preferred height 80
        /// pin the area at 120 with scrolling off; preferred height 300 grows it to 300 with
        /// vertical scrolling on.
        /// </summary>
        private void SetSize()
        {
            if (txtMsg.preferredHeight < m_FInitItemHeight)
            {
                txtMsg.rectTransform.sizeDelta = new Vector2(txtMsg.rectTransform.sizeDelta.x, m_FInitItemHeight);
                leItem.preferredHeight = m_FInitItemHeight;
                scrollRect.vertical = false;
            }
            else
            {
                txtMsg.rectTransform.sizeDelta = new Vector2(txtMsg.rectTransform.sizeDelta.x, txtMsg.preferredHeight);
                leItem.preferredHeight = txtMsg.preferredHeight;
                scrollRect.vertical = true;
            }
        }


        public void Close()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Closing before the callback lets the callback call ShowMsg again and leave the dialog
        /// visible.
        /// </summary>
        public void OnBtnOkClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok);
        }

        public void OnBtnCancelClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel);
        }

        private void Update()
        {

        }
    }

    // show tip for period. 
    // tip will display for appointed time, then hide.
    // tip can be interrep by another call of ShowMsg()
    public class GuiCommonDlg_Tip : MonoBehaviour
    {
        public Text txtMsg;
        public RectTransform rtfText;
        public RectTransform rectBg;

        /// <summary>
        /// Padding added on each side of the text when sizing the background, so the total added is
        /// twice each value.
        /// </summary>
        public float fVericalOffSet = 32f;
        public float fHorizontalOffSet = 60f;

        /// <summary>
        /// Countdown state read by Update; ShowMsg sets it and Close clears it.
        /// </summary>
        private bool m_BIsShowingTipDlg = false;
        private float m_FTipDlgRemaindTime = 0f;

        public void Awake()
        {
        }

        /// <summary>
        /// Looks the message up by id in strDefConfig; the int is cast to uint before the lookup.
        /// </summary>
        public void ShowMsg(int nStrIndex, float fRemainTime = 2f)
        {
            string str = Singleton<GameContents>.Instance.strDefConfig.GetStrById((uint)nStrIndex);
            ShowMsg(str, fRemainTime);
        }

        /// <summary>
        /// A new call replaces the current text and restarts the countdown at fRemainTime, cutting
        /// short any tip already showing.
        /// </summary>
        public void ShowMsg(string strMsg, float fRemainTime = 2f)
        {
            if (txtMsg != null)
            {
                base.gameObject.SetActive(true);
                txtMsg.text = strMsg;
                AdjustBg();
                m_BIsShowingTipDlg = true;
                m_FTipDlgRemaindTime = fRemainTime;
            }
        }

		public void Close ()
        {
            base.gameObject.SetActive(false);

            m_BIsShowingTipDlg = false;
            m_FTipDlgRemaindTime = 0f;
        }

        /// <summary>
        /// Uses scaled Time.deltaTime, so the countdown stalls while Time.timeScale is 0. Hiding
        /// here does not reset the remaining time, unlike Close.
        /// </summary>
        protected void  Update ()
        {
            if (m_BIsShowingTipDlg)
            {
                m_FTipDlgRemaindTime -= Time.deltaTime;

                if (m_FTipDlgRemaindTime <= 0f)
                {
                    base.gameObject.SetActive(false);

                    m_BIsShowingTipDlg = false;
                }
            }

        }

        // adjust bg accord to content length
        private void AdjustBg()
        {
            // Width is the text's preferred width, capped at the text rect width. Example:
            // preferred 500 and rect 400 give a background 400 + 60*2 = 520 wide and
            // preferredHeight + 64 tall.
            if (rectBg != null && txtMsg != null && rtfText != null)
            {
                float fBgWidth = txtMsg.preferredWidth;
                // if content length > text width, display style is changed 2 rows
                // wo should increse bg height
                if (fBgWidth > rtfText.sizeDelta.x)
                    fBgWidth = rtfText.sizeDelta.x;

                // adjust bg
                rectBg.sizeDelta = new Vector2(fBgWidth + fHorizontalOffSet * 2, txtMsg.preferredHeight + fVericalOffSet * 2);
            }
        }
    }

    // show wait for period. 
    // when time up, will close this dlg, and callback.
	public class GuiCommonDlg_Wait : MonoBehaviour
    {
        public Text txtMsg;     // text content
        public Transform dlgWait; // dlg transform
        public RectTransform rtfText;          // text content
        public RectTransform rectPanel;         // bg

        public float fVericalOffSet = 32f;
        public float fHorizontalOffSet = 60f;

        public RectTransform rectFlower;        // dynamic flower

        private GuiCommonDlg.CommonDlgCallBack m_DelCallBack;

        private string m_StrMsgWhenTimeOut; // tip when time up

        private bool m_BIsShowingWaitMsg = false;
        /// <summary>
        /// Despite the name, Update resets this to the current real time on every frame, so it
        /// marks the previous frame and is used to compute each frame's real delta.
        /// </summary>
        private float m_FWaitBeginTime = 0f;
        /// <summary>
        /// Remaining wait in seconds; when it reaches zero or less, the timeout sequence runs.
        /// </summary>
        private float m_FWaitMsgRemindTime = 0f;
        private bool m_BIsShowingTimeOutTip = false;
        /// <summary>
        /// Remaining display time for the timeout message; it counts down only after the timeout
        /// message has replaced the wait text.
        /// </summary>
        private float m_FTipMsgRemaindTime = 0f;

        // show delay
        private bool m_BHideTemp = false;
        /// <summary>
        /// Real seconds gathered since ShowMsg. The panel stays hidden until this reaches 0.5, so a
        /// wait closed sooner never shows the panel.
        /// </summary>
        private float m_FEscapeTime = 0f;

        /// <summary>
        /// A timeout index of 0 means no timeout message, so the dialog simply closes at timeout.
        /// </summary>
        public void ShowMsg(uint unStringIndex, uint unStringIndexWhenTimeOut = 0, GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20f, float fShowTipTime = 1.0f)
        {
            string strMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndex);

            string strWhenTimeOutMsg = "";
            if (unStringIndexWhenTimeOut != 0)
            {
                strWhenTimeOutMsg = Singleton<GameContents>.Instance.strDefConfig.GetStrById(unStringIndexWhenTimeOut);
            }

            ShowMsg(strMsg, strWhenTimeOutMsg, delWhenTimeOut, fMaxWaitTime, fShowTipTime);
        }

        /// <summary>
        /// Restarts every timer from now and hides the panel for the 0.5 s delay. A call made while
        /// the dialog is waiting replaces its text, callback and limits.
        /// </summary>
        public void ShowMsg(string strMsg, string strMsgWhenTimeOut = "", GuiCommonDlg.CommonDlgCallBack delWhenTimeOut = null, float fMaxWaitTime = 20f, float fShowTipTime = 1.0f)
        {
            if (txtMsg != null)
            {
                base.gameObject.SetActive(true);
                m_DelCallBack = delWhenTimeOut;
                txtMsg.text = strMsg;
                m_StrMsgWhenTimeOut = strMsgWhenTimeOut;
            
                m_BIsShowingWaitMsg = true;

				m_FWaitBeginTime = Time.realtimeSinceStartup;
                m_FWaitMsgRemindTime = fMaxWaitTime;
                m_BIsShowingTimeOutTip = false;
                m_FTipMsgRemaindTime = fShowTipTime;

                // rectFlower is not touched here. Update turns it back on when the delay ends,
                // undoing a hide left from an earlier timeout message.
                rectPanel.gameObject.SetActive(false);
                m_BHideTemp = true;
                m_FEscapeTime = 0;
            }
        }

        // backup content and callback
        // used for replace this wait dlg
        public void BackUp(out string str, out GuiCommonDlg.CommonDlgCallBack del)
        {
            str = txtMsg.text;
            del = m_DelCallBack;
        }

        // close dlg
        public void Close(bool bCallDel = false)
        {
            base.gameObject.SetActive(false);

            m_BIsShowingWaitMsg = false;
            m_FWaitMsgRemindTime = 0f;
            m_BIsShowingTimeOutTip = false;
            m_FTipMsgRemaindTime = 0f;

            if (bCallDel)
            {
                if (m_DelCallBack != null)
                    m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);
            }
        }

        /// <summary>
        /// Both phases take the real time elapsed since the last frame, so time scale does not
        /// affect them. Example: limit 20 s and tip 1 s; after 20 real seconds the network
        /// disconnects, the callback fires, and the timeout message shows for about 1 s before
        /// Close.
        /// </summary>
        protected void Update()
        {
            if (m_BIsShowingWaitMsg)
            {
				float fRealDeltaTime = Time.realtimeSinceStartup - m_FWaitBeginTime;

                // show delay
                if (m_BHideTemp)
                {
                    m_FEscapeTime += fRealDeltaTime;
                    if (m_FEscapeTime >= 0.5f)
                    {
                        rectPanel.gameObject.SetActive(true);
                        rectFlower.gameObject.SetActive(true);
                        AdjustPanel();
                        m_BHideTemp = false;
                    }
                }

				m_FWaitBeginTime = Time.realtimeSinceStartup;
				m_FWaitMsgRemindTime -= fRealDeltaTime;

                // Clearing the wait flag first makes this sequence run only once; afterwards only
                // the timeout message branch below can run.
                if (m_FWaitMsgRemindTime <= 0f)
                {
                    m_BIsShowingWaitMsg = false;

                    // Disconnect if time out
                    if (Singleton<AppManager>.Instance.appNetwork != null)
                    {
                        LogModule.LogDebug("Disconnect when timeout", new object[0]);
                        Singleton<AppManager>.Instance.appNetwork.DisconnectServer();
                    }

                    // call back
                    if (m_DelCallBack != null)
                        m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.WaitTimeOut);

                    // close or show "tip when wait timeout"
                    if (m_StrMsgWhenTimeOut != "")
                    {
                        // From the next frame, Update takes the else-if branch and counts down the
                        // timeout message's display time.
                        m_BIsShowingTimeOutTip = true;

                        // not show flower
                        rectFlower.gameObject.SetActive(false);
                        
                        // show content
                        txtMsg.text = m_StrMsgWhenTimeOut;

                        // adjust
                        AdjustPanel();
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            else if (m_BIsShowingTimeOutTip)
            {
				float fRealDeltaTime = Time.realtimeSinceStartup - m_FWaitBeginTime;

				m_FWaitBeginTime = Time.realtimeSinceStartup;
				m_FTipMsgRemaindTime -= fRealDeltaTime;

                if (m_FTipMsgRemaindTime <= 0f)
                {
                    // No callback here, because it already fired when the wait timed out.
                    Close();
                }
            }
        }

        // used BgFlower and Text
        private void AdjustPanel()
        {
            // The text rect keeps its width and takes the text's preferred height. When the flower
            // is active, the panel grows by its height and the text moves down by half of it.
            // Example: text height 40, offset 32 and flower 80 give a panel 184 tall with the text
            // at y -40; without the flower, 104 tall with the text at y 0.
            if (rectPanel != null && txtMsg != null && rtfText != null)
            {
                float fBgWidth = txtMsg.preferredWidth;
                // if content length > text width, display style is changed 2 rows
                // wo should increse bg height
                if (fBgWidth > rtfText.sizeDelta.x)
                    fBgWidth = rtfText.sizeDelta.x;

                // adjust text
                rtfText.sizeDelta = new Vector2(rtfText.sizeDelta.x, txtMsg.preferredHeight);

                // adjust text height
                float textHeight = txtMsg.preferredHeight + fVericalOffSet * 2;
                if (rectFlower.gameObject.activeInHierarchy)
                    textHeight += rectFlower.sizeDelta.y;

                // adjust bg
                rectPanel.sizeDelta = new Vector2(fBgWidth + fHorizontalOffSet * 2, textHeight);

                // if rectFlower is mask off. text align center directly
                if (rectFlower.gameObject.activeInHierarchy)
                {
                    // depend on rectFlower
                    rtfText.anchoredPosition = new Vector2(rtfText.anchoredPosition.x, -rectFlower.sizeDelta.y / 2);
                }
                else
                {
                    // depend on bg
                    rtfText.anchoredPosition = new Vector2(rtfText.anchoredPosition.x, 0);
                }
            }
        }
    }


	public class GuiNumberKeyboard : MonoBehaviour
	{
		public enum EGuiNumberKeyboardKey
		{
			Alpha0,
			Alpha1,
			Alpha2,
			Alpha3,
			Alpha4,
			Alpha5,
			Alpha6,
			Alpha7,
			Alpha8,
			Alpha9,
			
			Ok,
			Del,
		};
		/// <summary>
		/// Area treated as "inside" the keyboard; a release outside it closes the keyboard, and a
		/// null value makes Update close the keyboard at once.
		/// </summary>
		public RectTransform trfKeyboardRect;   // tran cover all screen

		public Text m_Txt;
		/// <summary>
		/// Below zero means no length limit.
		/// </summary>
		private int m_length = -1;			// the max length of input
		private DelKeyboardHide m_DelKeyboardHide;

        private TextChange m_BeforeTextChange = null;

        /// <summary>
        /// When true, the first digit or del after showing clears the existing text, and then the
        /// flag turns off.
        /// </summary>
        private bool m_overwrite = false;   // true:new input will clear former input
        private bool m_allowZeroFirst = true;   // input first character to "0"

        /// <summary>
        /// Binds the keyboard to the given Text, which it edits directly. Each call replaces the
        /// target, the callbacks and every option.
        /// </summary>
        public void ShowNumKeyboard(Text txt, DelKeyboardHide del, int length = -1, TextChange deleforeTextChange = null, bool inputOverwrite = false, bool allowZeroFirst = true)
		{
			gameObject.SetActive (true);
			m_Txt = txt;
			m_DelKeyboardHide = del;
			m_length = length;
            m_BeforeTextChange = deleforeTextChange;
            m_overwrite = inputOverwrite;
            m_allowZeroFirst = allowZeroFirst;
        }

		// button click common deal with
		// number style, goto showTxt
		// del style, reduce string
        public void BtnClick(string strKey)
        {
            if (m_Txt == null)
                return;

            if(strKey == "del")
            {
                if(!string.IsNullOrEmpty(m_Txt.text))
                {
                    if (m_BeforeTextChange != null && !m_BeforeTextChange(strKey, KeyChangeTime.Before))
                    {
                        return;
                    }
                    // overwrite is set. then clear input
                    if(m_overwrite == true)
                    {
                        m_overwrite = false;
                        m_Txt.text = string.Empty;
                    }
                    else
                    {
                        // remove last character
                        m_Txt.text = m_Txt.text.Substring(0, m_Txt.text.Length - 1);
                    }

                    if (m_BeforeTextChange != null)
                        m_BeforeTextChange(strKey, KeyChangeTime.After);
                }
            }
            else if(strKey == "ok")
            {
                // Hides first, then reports true so the listener knows OK was pressed.
                gameObject.SetActive(false);
                if (m_DelKeyboardHide != null)
                    m_DelKeyboardHide(true);
            }
            else
            {
                if (m_BeforeTextChange != null && !m_BeforeTextChange(strKey, KeyChangeTime.Before))
                {
                    return;
                }

                if(m_overwrite)
                {
                    // With zero-first disallowed, a leading "0" is dropped before overwrite clears
                    // anything, so the old text and overwrite mode both stay.
                    if (!m_allowZeroFirst && strKey == "0")
                        return;
                    m_overwrite = false;
                    m_Txt.text = string.Empty;
                }

                // Example: limit 4 with text "1234" ignores the key, but the After hook still
                // fires. A rejected leading zero returns early and skips it.
                if (m_length < 0 || m_Txt.text.Length < m_length)
                {
                    if (!m_allowZeroFirst && strKey == "0" && m_Txt.text.Length == 0)
                        return;
                    m_Txt.text += strKey;
                }

                if (m_BeforeTextChange != null)
                    m_BeforeTextChange(strKey, KeyChangeTime.After);
            }
        }

        public enum KeyChangeTime
        {
            Before,
            After,
        };
        /// <summary>
        /// Called with Before ahead of an edit, where false cancels the key, and with After once
        /// the edit is done, where the return value is ignored.
        /// </summary>
        public delegate bool TextChange(string eKey, KeyChangeTime keyChangeTime);

		// close if mouse hit somewhere out of this
		void Update()
		{
			bool bIsMouseHitOut = false;
			// if tran cover screen is null, then this is in editor state
			if(trfKeyboardRect == null)
			{
				bIsMouseHitOut = true;
			}
			else if (Input.GetMouseButtonUp (0) || (Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Ended) && gameObject.activeInHierarchy))
			{
				if (false == RectTransformUtility.RectangleContainsScreenPoint (trfKeyboardRect, Input.mousePosition))
				{
					bIsMouseHitOut = true;
				}
			}

            if (Input.GetKeyUp(KeyCode.Escape))
            {
                bIsMouseHitOut = true;
            }

            if (bIsMouseHitOut)
			{
				gameObject.SetActive(false);
				if(m_DelKeyboardHide != null)
					m_DelKeyboardHide(false);
			}
		}

        /// <summary>
        /// True only for the ok key; false for an outside tap or Escape.
        /// </summary>
        public delegate void DelKeyboardHide(bool bOkClick);
    }

	public class GuiQRCodeTip : MonoBehaviour
	{
		public void Show()
		{
			if(!gameObject.activeInHierarchy) gameObject.SetActive(true);
		}
		
		public void Close()
		{
			if(gameObject.activeSelf)
				gameObject.SetActive(false);
		}
		
		private bool m_BHideTemp = false;	// for some case hide temp, after that, restore
		public bool HideTemp
		{
			get { return m_BHideTemp; }
			// Setting true hides the object, but setting false does not show it again. Each set
			// keeps the previous flag for RevertHideTempFlag.
			set { m_BHideTempBackup = m_BHideTemp; m_BHideTemp = value; if (m_BHideTemp) gameObject.SetActive(false); }
		}
		private bool m_BHideTempBackup = false;
		public void RevertHideTempFlag()
		{
			// Restores only the flag from before the last set, without changing visibility.
			// Example: false, then set true, then revert gives false again.
			m_BHideTemp = m_BHideTempBackup;
		}
	}

	// net work check
	public class GuiNotNetwork : MonoBehaviour
    {
        public void BtnClick()
        {
            // Opens the system settings through CppInfoGetter.
            CppInterface.CppInfoGetter.OpenSystemSetDlg();
        }

        // close gui when reconnect
        public void Update()
        {
            // Keeps the banner visible only while there is no connection. Unity skips Update on
            // inactive objects, so once it hides it stays hidden until Show is called, and Show
            // with a working connection hides it again on the next frame.
            gameObject.SetActive(UnityEngine.Application.internetReachability == NetworkReachability.NotReachable);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        private bool m_BHideTemp = false;   // for some case hide temp, after that, restore
        public bool HideTemp
        {
            get { return m_BHideTemp; }
            // Same behavior as GuiQRCodeTip.HideTemp: true hides the object, false does not show
            // it, and the earlier flag is kept for RevertHideTempFlag.
            set { m_BHideTempBackup = m_BHideTemp; m_BHideTemp = value; if (m_BHideTemp) gameObject.SetActive(false); }
        }
        private bool m_BHideTempBackup = false;
        public void RevertHideTempFlag()
        {
            m_BHideTemp = m_BHideTempBackup;
        }
    }

    // common dlg, for repository check
    public class GuiRepositoryLockDlg : MonoBehaviour
    {
        public InputField edtPassWord;

        public Sprite showPasswordSprite;
        public Sprite hidePassportSprite;
        public Image imgHidePassword;
        public Button btnNext;

        /// <summary>
        /// Set with m_StrTempPasswordInfo when the visibility button switches contentType. The
        /// field is emptied during the switch, and Update puts the text back one frame later.
        /// </summary>
        private bool m_BChangingPwContentType = false;
        private string m_StrTempPasswordInfo;

        private GuiCommonDlg.CommonDlgCallBackEx m_DelCallBack;

        protected void Update()
        {
            if (m_BChangingPwContentType)
            {
                m_BChangingPwContentType = false;
                edtPassWord.text = m_StrTempPasswordInfo;
                m_StrTempPasswordInfo = "";
            }
        }

        /// <summary>
        /// Clears any earlier password and moves the dialog to its parent's first child slot before
        /// showing it.
        /// </summary>
        public void Show(GuiCommonDlg.CommonDlgCallBackEx dele = null)
        {
            m_DelCallBack = dele;

            gameObject.transform.SetAsFirstSibling();

            if (edtPassWord != null)
            {
                edtPassWord.text = "";
            }

            gameObject.SetActive(true);
        }

        public void BtnHidePasswordClick()
        {
            if (edtPassWord != null && imgHidePassword != null && showPasswordSprite != null && hidePassportSprite != null)
            {
                // Any contentType other than Standard counts as hidden, so the first click on such
                // a field switches it to Standard.
                if (edtPassWord.contentType == InputField.ContentType.Standard)
                {
                    edtPassWord.contentType = InputField.ContentType.Password;
                    imgHidePassword.sprite = hidePassportSprite;
                }
                else
                {
                    edtPassWord.contentType = InputField.ContentType.Standard;
                    imgHidePassword.sprite = showPasswordSprite;
                }

                m_BChangingPwContentType = true;
                m_StrTempPasswordInfo = edtPassWord.text;
                edtPassWord.text = "";
            }
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        public void OnBtnOkClick()
        {
            // Both buttons pass the current field text. Cancel passes it too, so callers need to
            // check the result before using the text.
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Ok, edtPassWord.text);
        }

        public void OnBtnCancelClick()
        {
            Close();
            if (m_DelCallBack != null)
                m_DelCallBack(GuiCommonDlg.EnumCommonDlgResult.Cancel, edtPassWord.text);
        }
    }
}
