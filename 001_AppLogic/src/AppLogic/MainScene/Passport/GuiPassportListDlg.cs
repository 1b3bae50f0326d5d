/*
 * Shows the bound passports as a scroll list of pooled items plus a trailing add item, and redraws
 * it whenever PassportInfoHadReflash is raised. Holding an item opens an operation menu through
 * the static ShowOperMenu. The passport chosen there is kept in m_StrCurrOperPassportInfo and used
 * by the switch, unbind and rebind buttons. Switching and unbinding are sent as commands to the
 * native side behind a wait dialog, and replies come back through the registered message handlers.
 * A successful unbind-code request moves on to PassportUnBindDlg, and a newly bound passport
 * passed in through Init is highlighted.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using CppMsg;

namespace AppLogic.MainScene.Passport
{
    class GuiPassportListDlg : GUIBaseWindow
    {
        public Transform tfScrollContent;

        public RectTransform panelOperMenu;
        public RectTransform panelOperMenuParent;
        public Text txtBtnSwitch;
        public Button btnSwitch;
        public Button btnRebind;

        /// <summary>
        /// Name of a passport just bound, passed to each item so that it is drawn highlighted;
        /// empty when there is none.
        /// </summary>
        string m_StrNewBindPassprot = "";
        /// <summary>
        /// Pool built once by ReflashPassportInfo: MaxBindPassportCount passport items, followed by
        /// one add item in the last slot.
        /// </summary>
        RectTransform[] ftScrollItemList = null;
        /// <summary>
        /// Passport whose menu was last opened. Only ShowOperMenuInner sets it, and the menu
        /// buttons read it.
        /// </summary>
        private CppMsgPassportInfo m_StrCurrOperPassportInfo;
        /// <summary>
        /// Set when an item opens the menu, so that the next OnUpdate skips the outside-click test
        /// instead of closing the menu at once.
        /// </summary>
        private bool m_BShowByClickItem = false;

        void Awake()
        {
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);

            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(108, OnUnBindPassport);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RegisterDelegate<CppMsgStrInfo>(110, OnReqUnBindVeriCode);   
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(108, OnUnBindPassport);
            MySingleton<CppMsgReceiver>.Instance.msgHandlerMgr.RemoveDelegate<CppMsgStrInfo>(110, OnReqUnBindVeriCode);
        }

        protected override void OnUpdate()
        {
            base.OnUpdate();

            if (m_BShowByClickItem)
            {
                m_BShowByClickItem = false;
                return;
            }

            // Closes the menu when a mouse release or a finished touch lands outside the menu
            // panel. By operator precedence the activeInHierarchy test applies only to the touch
            // branch, and the hit test uses Input.mousePosition in both cases.
            if (Input.GetMouseButtonUp(0) ||
                (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && panelOperMenu.gameObject.activeInHierarchy))
            {
                if (!RectTransformUtility.RectangleContainsScreenPoint(panelOperMenu, Input.mousePosition))
                {
                    CloseMenuInner();
                }
            }
        }

        public override void Init( CppMsgStrInfo initInfo, bool bIsReturn)
        {
            CloseMenuInner(); // 关闭打开的菜单操作条

            // 每次激活需要更新一下列表，因为有可能从添加dlg刚刚跳回来，警戒更新。先更新再查询
            ReflashPassportInfo();
            Singleton<PassportInfoMgr>.Instance.ReqPassportInfo(false);

            // The new-bind name is set after the first redraw above, so its highlight appears on a
            // later PassportInfoHadReflash redraw. Only the "newbindpassport" tag from the add
            // flow's success path sets it, and Leave clears it.
            m_StrNewBindPassprot = "";
            if (initInfo != null)
            {
                if (initInfo.infos.Count >= 2)
                {
                    if (initInfo.infos[0] == "newbindpassport")
                    {
                        m_StrNewBindPassprot = initInfo.infos[1];
                    }
                }
            }
        }

        public override void Leave()
        {
            m_StrNewBindPassprot = "";
        }

        void ReflashPassportInfo()
        {
            // Skipped while hidden, because the listener stays registered; Init redraws when the
            // dialog is shown again.
            if ( gameObject.activeInHierarchy == false )
            {
                return;
            }

            if (tfScrollContent != null && gameObject.activeInHierarchy)
            {
                int nPassportMaxCount = Singleton<GameContents>.Instance.commonConfig.GetNValue("MaxBindPassportCount");

                //clear.
                CloseMenuInner(); // 关闭打开的菜单操作条

                //create item.
                if (ftScrollItemList == null)
                {
                    // Example: with MaxBindPassportCount 3 the array holds 4 slots, with clones in
                    // slots 0 to 2 and the add item in slot 3. The templates found under the
                    // content are cloned and then hidden, so only the clones are visible.
                    ftScrollItemList = new RectTransform[nPassportMaxCount + 1];
                    GuiPassportListItem itemorg = tfScrollContent.gameObject.GetComponentInChildren<GuiPassportListItem>();
                    for (int i = 0; i < nPassportMaxCount; i++)
                    {
                        GameObject objItem
                            = GameObject.Instantiate(itemorg.gameObject) as GameObject;
                        ftScrollItemList[i] = objItem.GetComponent<RectTransform>();
                        ftScrollItemList[i].SetParent(tfScrollContent);
                        ftScrollItemList[i].localScale = Vector3.one;
                    }
                    itemorg.gameObject.SetActive(false);


                    Component itemAddorg = tfScrollContent.gameObject.GetComponentInChildren<GuiPassportAddItem>();
                    GameObject objItemAdd
                        = GameObject.Instantiate(itemAddorg.gameObject) as GameObject;
                    ftScrollItemList[nPassportMaxCount] = objItemAdd.GetComponent<RectTransform>();
                    ftScrollItemList[nPassportMaxCount].SetParent(tfScrollContent);
                    ftScrollItemList[nPassportMaxCount].localScale = Vector3.one;
                    ftScrollItemList[nPassportMaxCount].gameObject.SetActive(true);
                    itemAddorg.gameObject.SetActive(false);
                }

                // Every passport slot is hidden, then the first min(bound count, max) are filled;
                // with 5 bound and a max of 3, only the first 3 show. The add item's slot is left
                // as it is.
                for (int i = 0; i < nPassportMaxCount; i++)
                {
                    ftScrollItemList[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() && i < nPassportMaxCount; i++)
                {
                    ftScrollItemList[i].gameObject.SetActive(true);
                    GuiPassportListItem item = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                    if (item != null)
                    {
                        item.SetPassPortInfo(Singleton<PassportInfoMgr>.Instance.GetInfo(i), m_StrNewBindPassprot);
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the passport stored by ShowOperMenuInner, not on the current default.
        /// </summary>
        public void MenuBtnSwitchClick()
        {
            CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, "ChangeDefaultPassport", m_StrCurrOperPassportInfo.passportName);
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10200), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012));
        }

        public void MenuBtnUnBindClick()
        {
            // A false result from CanReqCheck ends the click without any message, so unbinding
            // waits out the same per-passport SMS cooldown that OnReqUnBindVeriCode records.
            if (Singleton<SMSCheckCodeMgr>.Instance.CanReqCheck(SMSCheckCodeMgr.EnumOperType.PassportOper, m_StrCurrOperPassportInfo.passportName) == false)
            {
                return;
            }

            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10105),
                OnConfirmUnBind, "",
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10106),
                Singleton<GameContents>.Instance.strDefConfig.GetStrById(10107));
        }

        public void MenuBtnRebindClicK()
        {
            CppMsgStrInfo setData = new CppMsgStrInfo();
            setData.infos.Add(m_StrCurrOperPassportInfo.passportName);
            // Reopens the add-passport flow for this passport and returns to this list afterwards;
            // the menu offers this only for UNVALID passports.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AddPassportDlg, setData, AppMainScene.EnumSubDlg.PassportListDlg);
        }

        void OnConfirmUnBind(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            // Only Ok sends the "UnBind" command; any other result does nothing here.
            if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.ShowMsg(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10109), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10012));
                CppGuiEventHandler.Instance.Handle(CrtlIdDef.AppMain_PassportListDlg, EnumGuiEventType.Command, "UnBind", m_StrCurrOperPassportInfo.passportName);
            }
        }

        public void MenuBtnCloseClick()
        {
            CloseMenuInner();
        }

        /// <summary>
        /// Entry point for list items, which hold no reference to the dialog. It finds an active
        /// instance in the scene and does nothing if none exists.
        /// </summary>
        public static void ShowOperMenu(CppMsgPassportInfo passportInfo)
        {
            GuiPassportListDlg dlg = GameObject.FindObjectOfType(typeof(GuiPassportListDlg)) as GuiPassportListDlg;
            if (dlg != null)
            {
                dlg.ShowOperMenuInner(passportInfo);
            }
        }

        void ShowOperMenuInner(CppMsgPassportInfo passportInfo)
        {
            // 显示操作菜单
            if (panelOperMenuParent != null && txtBtnSwitch != null && btnSwitch != null && btnRebind != null)
            {
                // NORMAL shows Switch only when the passport is not already the default, and hides
                // Rebind; UNVALID offers only Rebind. Any other state leaves both buttons as the
                // last call set them.
                if (passportInfo.state == CppMsgPassportInfo.PassportState.NORMAL)
                {
                    btnSwitch.gameObject.SetActive(!passportInfo.bIsCurrPassport);
                    btnRebind.gameObject.SetActive(false);
                }
                else if (passportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                {
                    btnSwitch.gameObject.SetActive(false);
                    btnRebind.gameObject.SetActive(true);
                }

                m_StrCurrOperPassportInfo = passportInfo;
                panelOperMenuParent.gameObject.SetActive(true);             // 显示操作菜单
                // An item that stays held keeps calling this, so the flag is set again on each
                // such frame and holds off the outside-click check in OnUpdate.
                m_BShowByClickItem = true;
            }

            // 设置选中
            for (int i = 0; i < ftScrollItemList.Length; i++)
            {
                // Each item compares the name with its own passport, so only items holding that
                // name are drawn selected. Slots without a GuiPassportListItem are skipped by the
                // null check.
                GuiPassportListItem item = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                if (item != null)
                {
                    item.SetSelect(passportInfo.passportName);
                }
            }
        }

        /// <summary>
        /// Hides the menu and passes an empty name to every item to clear the selection; it also
        /// works before the pool exists.
        /// </summary>
        void CloseMenuInner()
        {
            // 关闭操作菜单
            if (panelOperMenuParent != null)
            {
                panelOperMenuParent.gameObject.SetActive(false);
            }

            if (ftScrollItemList != null)
            {
                for (int i = 0; i < ftScrollItemList.Length; i++)
                {
                    GuiPassportListItem item = ftScrollItemList[i].gameObject.GetComponent<GuiPassportListItem>();
                    if (item != null)
                    {
                        item.SetSelect("");
                    }
                }
            }
        }

        void OnUnBindPassport(CppMsgStrInfo msg)
        {
            if (msg.infos.Count >= 1)
            {
                // On success only the menu closes here.
                if (msg.infos[0] == "success")
                {
                    CloseMenuInner();// 收到解绑消息 关闭界面
                }
                else
                {
                    // Errors close the wait dialog opened in OnConfirmUnBind and show the
                    // translated reason.
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
                    string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10110), PassportErrorCodeTranslate.TranslateUnbindPassportError(msg.infos[0]));
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg);
                }
            }
        }

        public void OnReqUnBindVeriCode(CppMsgStrInfo msg)
        {
            // Ignored while hidden, because the handler stays registered.
            if (gameObject.activeInHierarchy == false)
            {
                return;
            }

            // msg.infos[0] 校验结果，当成功时传递success，失败时传递错误原因 
            // msg.infos[1]  time
            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgWait.Close(false);
            if (msg.infos.Count >= 1)
            {
                if (msg.infos[0] == "success")
                {
                    string strTime = "";
                    if (msg.infos.Count >= 2)
                    {
                        strTime = msg.infos[1];
                    }
                    string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10066), strTime);
                    // Records the request time so that CanReqCheck in MenuBtnUnBindClick enforces
                    // the cooldown. It then opens PassportUnBindDlg with the passport and the time
                    // text, returning to this list afterwards.
                    Singleton<SMSCheckCodeMgr>.Instance.SaveLastReqTime(SMSCheckCodeMgr.EnumOperType.PassportOper, m_StrCurrOperPassportInfo.passportName);
                    MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg);
                    CppMsgStrInfo setData = new CppMsgStrInfo();
                    setData.infos.Add(m_StrCurrOperPassportInfo.passportName);
                    setData.infos.Add(strTime);
                    AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportUnBindDlg, setData, AppMainScene.EnumSubDlg.PassportListDlg);
                }
                else
                {
                    if (msg.infos.Count >= 2)
                    {
                        // A non-empty infos[1] is server text shown as is; an empty one means
                        // infos[0] is an error code to translate. A failure with only one entry
                        // shows nothing.
                        if (msg.infos[1] != string.Empty)
                        {
                            // 特殊情况显示
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10120), msg.infos[1]);
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg);
                        }
                        else
                        {
                            // 正常情况
                            string strMsg = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10120),
                                PassportErrorCodeTranslate.TranslateReqUnbindVericodeErrorCode(msg.infos[0]));
                            MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOk.ShowMsg(strMsg);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A tap on the menu background closes the menu, as the close button does.
        /// </summary>
        public void MenuBgClick()
        {
            CloseMenuInner();
        }
    }
}
