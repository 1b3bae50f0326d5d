/*
 * Shows the home screen after login, built around the passports bound to the box. Init adds the
 * shared no-passport, top and bottom panels once, then draws from PassportInfoMgr's locally saved
 * data before asking the network for fresh data. ReflashPassportInfo runs on each
 * PassportInfoHadReflash message. It shows the current passport in the info panel and lists the
 * others in a pooled, collapsible list whose height is computed from item count. The show and
 * collapse buttons swap which panels are visible.
 */
using UnityEngine;
using UnityEngine.UI;
using CppInterface;
using MyGUI.CommonDlg;
using AppLogic.MainScene.AppMain;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Passport;

namespace AppLogic.MainScene
{
    /// <summary>
    /// 登入后的主界面
    /// </summary>
    class GUIAppMainDlg : GUIBaseWindow
    {
        #region Base
        /// <summary>
        /// 与盒子绑定时，通行证列表容器
        /// </summary>
        public Transform ftHavePassportPanel;

        /// <summary>
        /// 当前在盒子上登入了的通行证
        /// </summary>
        public GuiPassportInfoPanel guiPassportInfoPanle;

        /// <summary>
        /// 可进行切换的通行证信息
        /// </summary>
        public Transform tfSwitchPanle;

        public Transform tfCanSwitchPanel;
        public Transform tfCollapsePanle;

        public LayoutElement lePassportList;

        /// <summary>
        /// 可切换通行证列表容器
        /// </summary>
        public Transform ftListContent;

        /// <summary>
        /// 通行证列表单个实例存根
        /// </summary>
        public RectTransform rtListItemTemp;

        /// <summary>
        /// 扫描二维码处理
        /// </summary>
        public Button btn2DCode;


        /// <summary>
        /// 可切换通行证列表item
        /// </summary>
        RectTransform[] m_FtScrollItemList;

        /// <summary>
        /// 没有通行证登入状态下的提示界面
        /// </summary>
        GuiNoPassportPanel m_PanelNoPassport;

        /// <summary>
        /// 主界面公共的顶部通知栏
        /// </summary>
        GuiMainTopPanel m_GuiMainTopPanel;

        /// <summary>
        /// 主界面公共的底部切换栏
        /// </summary>
        GuiMainBottomPanel m_GuiMainBottomPanel;

        /// <summary>
        /// 从本地文件加载
        /// </summary>
        bool m_BInitByLocalInfo;

        private void Awake()
        {
            // Paired with the removal in OnDestroy so the message never calls back into a
            // destroyed window.
            MessageHelper.AddListener(MessageName.PassportInfoHadReflash, this.ReflashPassportInfo);
        }

        private void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, this.ReflashPassportInfo);
        }

        /// <summary>
        /// 主界面信息刷新
        /// </summary>
        private void ReflashPassportInfo()
        {
            // Refreshes are ignored while the window is hidden; Init calls this method directly,
            // which redraws the window when it opens.
            if (!this.gameObject.activeInHierarchy)
            {
                return;
            }

            GuiCommonDlg.Instance.dlgWait.Close();

            if (PassportInfoMgr.Instance.GetBingPassportCount() >= 1)
            {
                string strDefaultPassport = "";
                string strToListPassport = "";
                // The entry marked current goes into the info panel, and its name is kept so the
                // list below leaves it out.
                for (int i = 0; i < PassportInfoMgr.Instance.GetBingPassportCount(); i++)
                {
                    if (PassportInfoMgr.Instance.GetInfo(i).bIsCurrPassport)
                    {
                        this.guiPassportInfoPanle.SetInfo(PassportInfoMgr.Instance.GetInfo(i), m_BInitByLocalInfo);
                        strDefaultPassport = PassportInfoMgr.Instance.GetInfo(i).passportName;
                        strToListPassport = strDefaultPassport;
                        break;
                    }
                }

                if(strDefaultPassport == "")
                {
                    // When no entry is marked current, the first bound passport is shown instead
                    // and excluded from the list.
                    guiPassportInfoPanle.SetInfo(PassportInfoMgr.Instance.GetInfo(0), m_BInitByLocalInfo);
                    strToListPassport = PassportInfoMgr.Instance.GetInfo(0).passportName;
                }


                // The switch controls appear only with two or more passports, since with one there
                // is nothing to switch to.
                if (PassportInfoMgr.Instance.GetBingPassportCount() >= 2)
                {
                    tfSwitchPanle.gameObject.SetActive(true);
                    tfCanSwitchPanel.gameObject.SetActive(true);
                }
                else
                {
                    tfSwitchPanle.gameObject.SetActive(false);
                    tfCanSwitchPanel.gameObject.SetActive(false);
                }

                // Each refresh leaves the list collapsed, with the QR button visible.
                tfCollapsePanle.gameObject.SetActive(false);
                lePassportList.gameObject.SetActive(false);
                btn2DCode.gameObject.SetActive(true);
                if (PassportInfoMgr.Instance.GetBingPassportCount() >= 2)
                {
                    AddInfoToList(strToListPassport);
                }

                this.m_PanelNoPassport.gameObject.SetActive(false);
                this.ftHavePassportPanel.gameObject.SetActive(true);
            }
            else
            {
                this.m_PanelNoPassport.gameObject.SetActive(true);
                this.ftHavePassportPanel.gameObject.SetActive(false);
            }

            AppManager.Instance.safetyNoticeData.FlushJumpAction();
        }

        /// <summary>
        /// Fills the switch list with every bound passport whose name differs from
        /// strIgnorePassport. It needs at least two bound passports and a MaxBindPassportCount
        /// above 1.
        /// </summary>
        private void AddInfoToList(string strIgnorePassport)
        {
            if (PassportInfoMgr.Instance.GetBingPassportCount() < 2)
            {
                return;
            }

            //可绑定的最大通行证数
            int nBindPassportMaxCount = GameContents.Instance.commonConfig.GetNValue("MaxBindPassportCount");
            if (nBindPassportMaxCount <= 1)
            {
                return;
            }

            //处理scoll列表item创建
            if (this.m_FtScrollItemList == null)
            {
                // The pool has MaxBindPassportCount - 1 slots, one fewer than the bind limit
                // because one passport sits in the info panel. Slot 0 reuses the template itself
                // and the rest are clones under ftListContent. The pool is built once, so its size
                // is fixed at the first call.
                this.m_FtScrollItemList = new RectTransform[nBindPassportMaxCount - 1];
                this.m_FtScrollItemList[0] = rtListItemTemp;
                for (int i = 1; i < this.m_FtScrollItemList.Length; ++i)
                {
                    GameObject go = (GameObject)UnityEngine.Object.Instantiate(this.rtListItemTemp.gameObject);
                    this.m_FtScrollItemList[i] = go.GetComponent<RectTransform>();
                    this.m_FtScrollItemList[i].SetParent(this.ftListContent);
                    this.m_FtScrollItemList[i].localScale = Vector3.one;
                }
            }
            //关闭显示item
            for (int i = 0; i < this.m_FtScrollItemList.Length; ++i)
            {
                this.m_FtScrollItemList[i].gameObject.SetActive(false);
            }

            //获取单个item高度
            float fItemTotalHeight = 0.0f;
            int nHavePassPortCount = 0;
            // Default row height, used when the template has no LayoutElement; otherwise the
            // template's preferredHeight is used.
            float fItemHeight = 129;
            LayoutElement itemLayoutElement = rtListItemTemp.gameObject.GetComponent<LayoutElement>();
            if (itemLayoutElement != null)
            {
                fItemHeight = itemLayoutElement.preferredHeight;
            }
            //处理多盒子列表切换
            for (int i = 0; i < PassportInfoMgr.Instance.GetBingPassportCount() && (nHavePassPortCount < m_FtScrollItemList.Length); ++i)
            {
                // Every entry matching the ignored name is skipped, not just the first one.
                if (PassportInfoMgr.Instance.GetInfo(i).passportName != strIgnorePassport)
                {
                    this.m_FtScrollItemList[nHavePassPortCount].gameObject.SetActive(true);
                    fItemTotalHeight += fItemHeight;

                    GuiAppMainPassportListItem t = this.m_FtScrollItemList[nHavePassPortCount].gameObject.GetComponent<GuiAppMainPassportListItem>();
                    if (t != null)
                    {
                        t.SetPassPortInfo(PassportInfoMgr.Instance.GetInfo(i));
                    }
                    nHavePassPortCount += 1;
                }
            }
            // Sets the list's height from the visible rows so its layout fits them exactly.
            this.lePassportList.preferredHeight = fItemTotalHeight;
        }

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Caps this screen at 15 frames per second.
            Application.targetFrameRate = 15;
            RectTransform rtBase = this.gameObject.GetComponent<RectTransform>();
            if (rtBase != null)
            {
                //无通行证登入的通知
                if (this.m_PanelNoPassport == null)
                {
                    m_PanelNoPassport = GuiNoPassportPanel.AddNoPassportPanel(rtBase, AppMainScene.EnumSubDlg.AppMainDlg);
                }
                //公共顶部通知栏
                if (this.m_GuiMainTopPanel == null)
                {
                    m_GuiMainTopPanel = GuiMainTopPanel.AddTop(rtBase);
                }
                //公共底部的切换栏
                if (this.m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = GuiMainBottomPanel.AddBottom(rtBase);
                    if (m_GuiMainBottomPanel != null)
                    {
                        this.m_GuiMainBottomPanel.SelectButton(GuiMainBottomPanel.EnumButtomType.AppMain);
                    }
                }
            }
            //首先从本地文件读取
            PassportInfoMgr.Instance.LoadInfoFromFile();
            // The flag is true only for this first refresh, so the info panel knows it is drawing
            // local file data; later refreshes from the message see false.
            m_BInitByLocalInfo = true;
            ReflashPassportInfo();
            m_BInitByLocalInfo = false;
            //请求网络信息
            GuiMainTopPanel.FlashNoticeState();
            // Requests fresh passport data; ReflashPassportInfo redraws the window each time
            // PassportInfoHadReflash is raised.
            PassportInfoMgr.Instance.ReqPassportInfo(false);
        }

        public override void Leave()
        {
        }
        #endregion

        #region AcionBtn
        /// <summary>
        /// Expands the passport list and hides the switch controls and QR button; BtnCollapseClick
        /// does the opposite.
        /// </summary>
        public void BtnShowListClick()
        {
            this.lePassportList.gameObject.SetActive(true);
            this.tfSwitchPanle.gameObject.SetActive(false);
            this.tfCanSwitchPanel.gameObject.SetActive(false);
            this.tfCollapsePanle.gameObject.SetActive(true);
            this.btn2DCode.gameObject.SetActive(false);
        }

        public void BtnCollapseClick()
        {
            this.lePassportList.gameObject.SetActive(false);
            this.tfSwitchPanle.gameObject.SetActive(true);
            this.tfCanSwitchPanel.gameObject.SetActive(true);
            this.tfCollapsePanle.gameObject.SetActive(false);
            this.btn2DCode.gameObject.SetActive(true);
        }

        /// <summary>
        /// 此登入界面二维码扫码
        /// </summary>
        public void BtnQrCodeClick()
        {
            // Opens QR login with this dialog as the one to return to.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.QRCodeLoginDlg, null, AppMainScene.EnumSubDlg.AppMainDlg);
        }
        #endregion
    }
}
