/*
 * Drives the "Me" tab: the shared bottom bar with Me selected, a task list placed under
 * tfTaskPanel, and buttons that open the score mall, lottery, sign-in and game-lock dialogs. Init
 * creates the bottom bar and the task list once and reopens the task view on each call. The
 * RefreshTaskList message makes the task list reload from the network.
 */
using UnityEngine;
using MyGUI.CommonDlg;
using AppLogic.MainScene.AppMain;

namespace AppLogic.MainScene
{
    /// <summary>
    /// 我的界面
    /// </summary>
    public class GuiMeDlg : GUIBaseWindow
    {
        #region Base
        public Transform tfTaskPanel;

        private AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
        WndTaskList wndTaskList;
        private void Awake()
        {
            // The listener is added here and removed in OnDestroy.
            MessageHelper.AddListener(MessageName.RefreshTaskList, this.RefreshTaskList);
        }

        private void OnDestroy()
        {
            MessageHelper.RemoveListener(MessageName.RefreshTaskList, this.RefreshTaskList);
        }

        

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            if (m_GuiMainBottomPanel == null)
            {
                // Added only on the first Init, with the Me button selected.
                m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(this.transform);
                if (m_GuiMainBottomPanel != null)
                {
                    m_GuiMainBottomPanel.SelectButton(AppLogic.MainScene.Common.GuiMainBottomPanel.EnumButtomType.Me);
                }
            }
            if(wndTaskList == null && tfTaskPanel != null)
            {
                wndTaskList = WndTaskList.AddToParent(tfTaskPanel);
            }
            // bIsReturn is passed through so the task list can tell a return to this tab from a
            // fresh open.
            wndTaskList.OpenTaskMain(bIsReturn);
        }

        void RefreshTaskList()
        {
            // Runs on each RefreshTaskList message and reloads the task list's network data.
            wndTaskList.FlushNetWork();
        }
        #endregion

        #region ActionBtn
        public void BtnScoreMallClick()
        {
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.ScoreMall, null, AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn);
        }

        public void BtnIntegralLottery()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.LotteryMap, null, AppMainScene.EnumSubDlg.MeDlg);
        }
        public void BtnSignInClick()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.SignIn, null, AppMainScene.EnumSubDlg.MeDlg);
        }

        public override void BtnReturnClick()
        {
            base.BtnReturnClick();
            // After the base return handling, also closes the shared task notice window.
            GuiCommonDlg.Instance.wndTaskNotice.OnClose();
        }

        public void BtnGameLockClick()
        {
            // The game-lock dialog needs a default passport; without one a tip shows for 2 seconds
            // instead.
            if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetDefaultPassport() == null)
            {
                GuiCommonDlg.Instance.dlgTip2.ShowMsg("未绑定有效的通行证", 2.0f);
            }
            else
            {
                // The current dialog becomes the return target, so going back lands wherever the
                // user came from.
                AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.GameLockDlg, null, AppMainScene.CurrShowDlg);
            }
        } 
        #endregion
    }
}
