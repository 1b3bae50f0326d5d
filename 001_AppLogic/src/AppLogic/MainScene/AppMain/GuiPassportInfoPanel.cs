/*
 * Shows the selected passport's name, ban state, game-lock icon, last login time and security
 * check result. Awake registers a handler for network message 108 and a listener for
 * PassportExamHadReflash, and OnDestroy removes both. SetInfo drives the display: for a valid
 * passport it fills the last login either from the local login record cache or by sending a
 * recent-login query, whose reply lands in HandleLoginRecordMsg. It then either requests a new
 * exam and shows the waiting panel, or shows the stored exam result. m_SCurrPassportName ties
 * later exam refreshes to the shown passport, and m_HadQueryLastLoginInfo records whether a server
 * reply has already filled the last login text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CppMsg;
using AppLogic;
using UnityEngine.UI;
using NetMsg;
using AppLogic.MainScene.ConnectionLog;
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.AppSafetyCheck;

namespace AppLogic.MainScene.AppMain
{
    class GuiPassportInfoPanel : MonoBehaviour
    {
        public Text txtPassportName;
        public RectTransform rtfPassportName;
        public Text txtUnValidTip;
        public Image imgLocalIcno;
        public Text txtLastLoginInfo;
        public Image imgHeadBg;
        public Image imgHead;
        public Image imgHeadBgUnvalid;
        public Image imgHeadUnvalid;
        public Image imgGameLock;
        public Transform tfSecretCheckResultPanel;
        public Transform tfSecretCheckWaitingPanel;
        public Transform tfSecretLevelHight;
        public Transform tfSecretLevelMid;
        public Transform tfSecretLevelLow;
        public Text txtCheckResult;
        public Transform tfSecretPanel;

        /// <summary>
        /// Name of the passport last given to SetInfo. It stays empty until the first call, and
        /// ReflashPassportExamResult treats empty as no passport shown.
        /// </summary>
        private string m_SCurrPassportName = string.Empty; // 记录当前选择的帐号
        /// <summary>
        /// Set true only when a server reply carries at least one record, and reset when SetInfo
        /// switches to a different passport. While it is true, a local cache miss keeps the
        /// server's text instead of writing the placeholder.
        /// </summary>
        private bool m_HadQueryLastLoginInfo = false;

        void Awake()
        {
            // Registered under id 108 here and removed with the same id in OnDestroy, so the two
            // ids must change together.
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQueryLoginRecordS2C>(108, HandleLoginRecordMsg);
            MessageHelper.AddListener<string>(MessageName.PassportExamHadReflash, ReflashPassportExamResult); // 更新结果
        }

        void OnDestroy()
        {
            Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RemoveDelegate<MsgQueryLoginRecordS2C>(108, HandleLoginRecordMsg);
            MessageHelper.RemoveListener<string>(MessageName.PassportExamHadReflash, ReflashPassportExamResult); // 更新结果
        }

        public void SetInfo(CppMsgPassportInfo passportInfo, bool bInitByLocalInfo)
        {
            // 记录
            if (m_SCurrPassportName != passportInfo.passportName)
            {
                // A different passport means any earlier server reply described someone else, so
                // the placeholder may be written again.
                m_HadQueryLastLoginInfo = false;
            }
            
            // 没有登录的ID，置它是没有请求过的  
            m_SCurrPassportName = passportInfo.passportName;

            txtPassportName.text = PassportInfoMgr.TransForShow(passportInfo.passportName);

            // 程序需要设置为大小合适的
            rtfPassportName.sizeDelta = new Vector2(txtPassportName.preferredWidth, rtfPassportName.sizeDelta.y);

            bool bValid = (passportInfo.state == CppMsgPassportInfo.PassportState.NORMAL);

            txtUnValidTip.gameObject.SetActive(!bValid);  //被封禁了
            imgLocalIcno.gameObject.SetActive(bValid);
            txtLastLoginInfo.gameObject.SetActive(bValid);

            imgHeadBg.gameObject.SetActive(bValid);
            imgHead.gameObject.SetActive(bValid);

            imgHeadBgUnvalid.gameObject.SetActive(!bValid);
            imgHeadUnvalid.gameObject.SetActive(!bValid);

            // The game-lock icon follows bGameLock whether or not the passport is valid.
            imgGameLock.gameObject.SetActive(passportInfo.bGameLock);

            // Only this panel is null-checked; the other serialized fields are used directly.
            if (tfSecretPanel != null)
            {
                tfSecretPanel.gameObject.SetActive(bValid);
            }

            // 如果是一个合法的状态
            if (bValid)
            {
                // With bInitByLocalInfo set, only the local cache is used and nothing is sent.
                // Without it, a query is always sent and the local cache is not read.
                if (bInitByLocalInfo)
                {
                    // 先找本地文件
                    bool bIniteOk = false;

                    if (Singleton<AppManager>.Instance.loginRecordData != null)
                    {
                        // 加载  最近登录通知
                        if (!Singleton<AppManager>.Instance.loginRecordData.IsLogExist(m_SCurrPassportName))
                        {
                            // The file is loaded only when no log is held for this name, so
                            // repeated SetInfo calls for one passport reuse what is in memory.
                            Singleton<AppManager>.Instance.loginRecordData.LoadFileByPassportName(m_SCurrPassportName);
                        }

                        List<LoginRecordLog> saveList = null;
                        Singleton<AppManager>.Instance.loginRecordData.LoginRecordDic.TryGetValue(m_SCurrPassportName, out saveList);
                        // Entry 0 is shown as the latest login. A missing or empty list leaves
                        // bIniteOk false.
                        if (saveList != null && saveList.Count > 0)
                        {
                            string timestamp = DateTimeEx.ConvertServerTime(saveList[0].loginTimestamp);
                            txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018U), timestamp);
                            bIniteOk = true;
                        }
                    }

                    // 没有才用网络获取
                    if (!bIniteOk && !m_HadQueryLastLoginInfo)
                    {
                        // Writes format 10018 filled with text 10019, but only when the cache had
                        // nothing and no server reply has set the text yet.
                        txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018U), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10019U));
                    }
                }
                else
                {
                    // The reply arrives through HandleLoginRecordMsg.
                    MsgLoginRecord.SendQuery(passportInfo.passportName, RecordType.RecordType_recently, 0, 0);
                }


                // 显示帐号安全检测
                if (bValid && Singleton<PassportExamDataManager>.Instance.IsNeedCheck(m_SCurrPassportName) && !bInitByLocalInfo)
                {
                    // A new exam is requested only outside local init and when the exam manager
                    // says a check is needed. The waiting panel stays up until
                    // PassportExamHadReflash reaches ReflashPassportExamResult for this name.
                    tfSecretCheckResultPanel.gameObject.SetActive(false);
                    tfSecretCheckWaitingPanel.gameObject.SetActive(true);

                    MsgPassportExam.SendQuery(passportInfo.passportName);
                    return;
                }
                // Otherwise the stored result is shown. If none is stored, both exam panels are
                // left as they were.
                ShowSecretResult(passportInfo.passportName);
                return;
            }
            else
            {
                // For a banned passport, both exam panels are hidden and no login or exam query is
                // made.
                tfSecretCheckResultPanel.gameObject.SetActive(false);
                tfSecretCheckWaitingPanel.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 刷新帐号体检结果 
        /// </summary>
        private void ReflashPassportExamResult(string strPassport)  
        {
            // Refreshes for other passports, or arriving before any SetInfo, are ignored.
            if (!String.IsNullOrEmpty(m_SCurrPassportName) && strPassport == m_SCurrPassportName)
            {
                ShowSecretResult(strPassport);
            }
        }

        /// <summary>
        /// 显示安全检测结果
        /// </summary>
        private void ShowSecretResult(string strPassportName)
        {
            PassportExamData passportExamData = Singleton<PassportExamDataManager>.Instance.GetExamData(strPassportName);
            // Without exam data this returns before touching the panels, so a waiting panel
            // already shown stays visible.
            if (passportExamData == null)
            {
                return;
            }

            tfSecretCheckResultPanel.gameObject.SetActive(true);
            tfSecretCheckWaitingPanel.gameObject.SetActive(false);

            Int32 nLevel = passportExamData.accountLevel;
            // accountLevel 2 shows high, 1 shows mid and 0 shows low; any other value hides all
            // three.
            tfSecretLevelHight.gameObject.SetActive(nLevel == 2);
            tfSecretLevelMid.gameObject.SetActive(nLevel == 1);
            tfSecretLevelLow.gameObject.SetActive(nLevel == 0);

            Int32 nNoPass = passportExamData.nShowNotPasscont;

            // For example, 0 failed items shows text 10026, while 3 shows text 10027 formatted
            // with 3.
            if (nNoPass == 0)
            {
                txtCheckResult.text = Singleton<GameContents>.Instance.strDefConfig.GetStrById(10026U);
            }
            else
            {
                txtCheckResult.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10027U), nNoPass);
            }
        }

        /// <summary>
        /// 处理上次登录信息
        /// </summary>
        private void HandleLoginRecordMsg(MsgQueryLoginRecordS2C msg)
        {
            if (msg == null)
                return;

            // Replies with any other subtype leave the text unchanged.
            if (msg.subType == RecordType.RecordType_recently)
            {
                // The first record is taken as the most recent login, and the flag marks that a
                // server reply has supplied the text.
                if (msg.records.Count >= 1)
                {
                    string timestamp = DateTimeEx.ConvertServerTime(msg.records[0].LoginTime);
                    //数据转换
                    txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018U), timestamp);
                    m_HadQueryLastLoginInfo = true;
                    return;
                }

                // An empty record list writes the placeholder and leaves the flag false.
                txtLastLoginInfo.text = string.Format(Singleton<GameContents>.Instance.strDefConfig.GetStrById(10018U), Singleton<GameContents>.Instance.strDefConfig.GetStrById(10019U));
            }
        }

        /// <summary>
        /// 帐号管理
        /// </summary>
        public void BtnManageClick()
        {
            // Opens the passport list with no init info, returning to AppMainDlg.
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.PassportListDlg, null, AppMainScene.EnumSubDlg.AppMainDlg, false); //  进入管理多个帐号界面
        }

        /// <summary>
        /// 显示帐号安检
        /// </summary>
        public void BtnPassportExamCheck()
        {
            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.AppSafetyCheckDlg, null, AppMainScene.EnumSubDlg.AppMainDlg, false); //  进入安全检测界面
        }
    }
}
