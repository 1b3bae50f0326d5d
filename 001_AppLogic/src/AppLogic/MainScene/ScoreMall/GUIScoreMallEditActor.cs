/*
 * Lets the player choose which bound passport account, and which game server and role under it,
 * should receive virtual score-mall rewards, and then sends an add or modify request for that
 * record. Init reads space-separated directive lines from CppMsgStrInfo: "ConsigneeID <id>" loads
 * a stored record, and "CallbackFromServerSelection" takes the server and role cached in
 * integralData. ReflashPassportInfo decides the current passport, and
 * TempleChangeCurrPassportInner redraws the panel for it. The static m_CurrOperPassportInfo is
 * shared with dropdown rows, which reach the live window through the static
 * TempleChangeCurrPassport. Server replies arrive through MessageHelper listeners that Awake
 * registers and OnDestroy removes.
 */
using System;
using AppLogic.MainScene.Common;
using AppLogic.MainScene.Integral;
using CppMsg;
using Data;
using MyGUI.CommonDlg;
using NetMsg;
using UnityEngine;
using UnityEngine.UI;

namespace AppLogic.MainScene.ScoreMall
{
    public class GUIScoreMallEditActor : GUIBaseWindow
    {
        public Text txtRoleName;
        public Text txtServerInfo;
        public Button btnConfirm;
        public GUIScoreMallEditActorCheckPassportInfo guiCurrPassportInfo;
        public GUIScoreMallEditActorCheckPassportList guiPassportList;
        /// <summary>
        /// Static, so it survives re-initialisation and new instances. Init clears it only on the
        /// ConsigneeID path and on a fresh open, which keeps the chosen passport when the window
        /// comes back from server selection or via return.
        /// </summary>
        public static CppMsgPassportInfo m_CurrOperPassportInfo;
        /// <summary>
        /// Role picked through server selection. Its strAccount is compared with the current
        /// passport to decide whether the picked server still applies.
        /// </summary>
        private RoleInfoXml m_roleInfo = null;

        /// <summary>
        /// m_ServerData is the picked server. m_ServerDataReadyToSave is set only while that server
        /// is shown for the matching passport, and Save sends a request only when it is set.
        /// </summary>
        private ServerScrollerData m_ServerData = null;
        private ServerScrollerData m_ServerDataReadyToSave = null;

        /// <summary>
        /// Stored virtual consignee record found from integralData.cachedVirtualId; null when that
        /// id is negative.
        /// </summary>
        private ConsigneeVirtualData m_cvdata = null;

        /// <summary>
        /// Becomes true once the stored record's role name is shown for the current passport; Save
        /// uses it to detect an unchanged record.
        /// </summary>
        private bool m_isOriginalSelected = false;

        void Awake()
        {
            // Each listener added here has a matching removal in OnDestroy with the same message
            // name and handler.
            MessageHelper.AddListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, ScoreMallRoleInfoReceiveHandler);
            MessageHelper.AddListener<MsgAddIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralAddConsigneeVirtualSuccess, IntegralAddConsigneeVirtualSuccessHandler);
            MessageHelper.AddListener<MsgModifyIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralModifyConsigneeVirtualSuccess, IntegralModifyConsigneeVirtualSuccessHandler);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, ScoreMallRoleInfoReceiveHandler);
            MessageHelper.RemoveListener<MsgAddIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralAddConsigneeVirtualSuccess, IntegralAddConsigneeVirtualSuccessHandler);
            MessageHelper.RemoveListener<MsgModifyIntegralConsigneeVirtualS2C.returnCode>(MessageName.IntegralModifyConsigneeVirtualSuccess, IntegralModifyConsigneeVirtualSuccessHandler);
        }

        /// <summary>
        /// Clears the texts and the per-open state first, then takes one of three paths: load a
        /// stored record, restore a server-selection result, or, with no directives, refresh or
        /// start fresh.
        /// </summary>
        public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
        {
            base.Init(initInfo, bIsReturn);

            ResetUI();
            m_cvdata = null;
            m_ServerDataReadyToSave = null;
            m_isOriginalSelected = false;

            // A negative cachedVirtualId means there is no stored record, so m_cvdata stays null.
            if (Singleton<AppManager>.Get().integralData.cachedVirtualId >= 0)
            {
                m_cvdata = Singleton<AppManager>.Get().integralData.GetConsigneeVirtualDataById(Singleton<AppManager>.Get().integralData.cachedVirtualId);
            }

            this.guiPassportList.gameObject.SetActive(false);
            this.guiCurrPassportInfo.Init();

            if (initInfo != null && initInfo.infos.Count > 0)
            {
                for (int i = 0; i < initInfo.infos.Count; i++)
                {
                    string strLine = initInfo.infos[i];
                    string[] strs = strLine.Split(' ');
                    if (strLine.Contains("ConsigneeID"))
                    {
                        // For example "ConsigneeID 12" splits into ["ConsigneeID", "12"], and 12
                        // is parsed. long.Parse throws on text that is not a number.
                        if (strs.Length > 1)
                        {
                            long consigneeCId = long.Parse(strs[1]);
                            // Clears the previous selection so ReflashPassportInfo resolves the
                            // passport from m_cvdata alone.
                            m_CurrOperPassportInfo = null;
                            m_ServerData = null;
                            m_roleInfo = null;

                            // Continues only when the resolved passport is the record's own NORMAL
                            // passport. ReflashPassportInfo may already have drawn the record
                            // through TempleChangeCurrPassportInner.
                            if (!ReflashPassportInfo())
                            {
                                return;
                            }

                            this.SetData(consigneeCId);
                        }
                    }
                    else if (strLine.Contains("CallbackFromServerSelection"))
                    {
                        // ReflashPassportInfo is not called on this path, so the passport kept in
                        // the static field is used as is. SetData needs m_roleInfo.info to be
                        // non-null.
                        m_ServerData = Singleton<AppManager>.Get().integralData.cachedServerData;
                        m_roleInfo = Singleton<AppManager>.Get().integralData.cachedTempRoleInfo;
                        SetData(m_ServerData, m_roleInfo);
                        m_ServerDataReadyToSave = m_ServerData;
                    }
                }
            }
            else
            {
                // Coming back without directives keeps the static passport and only re-resolves
                // it.
                if (bIsReturn)
                {
                    ReflashPassportInfo();
                    return;
                }

                m_ServerData = null;
                m_roleInfo = null;

                // Clearing the shared cache stops an earlier server choice from coming back on a
                // fresh open.
                Singleton<AppManager>.Get().integralData.cachedServerData = null;
                m_CurrOperPassportInfo = null;
                ReflashPassportInfo();
            }
        }

        public void ChooseActor()
        {
            CppMsgStrInfo info = new CppMsgStrInfo();
            // Title text, plus a line naming this window, passed to the server-choice dialog.
            info.infos.Add("Title " + ND.GET_STR(20086));
            info.infos.Add("SelectFinishDlg GUIScoreMallEditActor");
            AppMainScene.ShowAppCommonDlg(AppMainScene.EnumSubDlgAppCommon.CustomChooseServerVersion, info, AppMainScene.EnumSubDlgAppCommon.ScoreMallEditActor, false);
        }

        /// <summary>
        /// When a new server is ready, sends an add request if no virtual consignee exists yet, and
        /// otherwise a modify request for cachedVirtualId. The add path reads
        /// m_CurrOperPassportInfo.passportName, so a passport must be resolved before this is
        /// called.
        /// </summary>
        public void Save()
        {
            if (m_ServerDataReadyToSave != null)
            {
                if (Singleton<AppManager>.Get().integralData.CheckIsConsigneeVirtualDataEmpty())
                {
                    AppLogic.MainScene.Integral.MsgIntegral.SendMsgAddIntegralConsigneeVirtualC2S(m_CurrOperPassportInfo.passportName, m_ServerDataReadyToSave.versionID, m_ServerDataReadyToSave.sectionID, m_ServerDataReadyToSave.id);
                }
                else
                {
                    AppLogic.MainScene.Integral.MsgIntegral.SendMsgModifyIntegralConsigneeVirtualC2S(Singleton<AppManager>.Get().integralData.cachedVirtualId, m_CurrOperPassportInfo.passportName, m_ServerDataReadyToSave.versionID, m_ServerDataReadyToSave.sectionID, m_ServerDataReadyToSave.id);
                }
            }
            else
            {
                // Only reached with no server ready, so the only outcome here is detecting an
                // unchanged stored record.
                if (m_cvdata != null && m_CurrOperPassportInfo.passportName.Equals(m_cvdata.passport_account))
                {
                    if (m_ServerDataReadyToSave != null)
                    {
                        if (m_ServerDataReadyToSave.versionID == m_cvdata.game_type && m_ServerDataReadyToSave.sectionID == m_cvdata.region_id && m_ServerDataReadyToSave.id == m_cvdata.server_id)
                        {
                            ND.ShowTip(ND.GET_STR(20096));
                            this.BtnReturnClick();
                            return;
                        }

                        if (Singleton<AppManager>.Get().integralData.CheckIsConsigneeVirtualDataEmpty())
                        {
                            AppLogic.MainScene.Integral.MsgIntegral.SendMsgAddIntegralConsigneeVirtualC2S(m_CurrOperPassportInfo.passportName, m_ServerDataReadyToSave.versionID, m_ServerDataReadyToSave.sectionID, m_ServerDataReadyToSave.id);
                        }
                        else
                        {
                            AppLogic.MainScene.Integral.MsgIntegral.SendMsgModifyIntegralConsigneeVirtualC2S(Singleton<AppManager>.Get().integralData.cachedVirtualId, m_CurrOperPassportInfo.passportName, m_ServerDataReadyToSave.versionID, m_ServerDataReadyToSave.sectionID, m_ServerDataReadyToSave.id);
                        }
                    }
                    else if (m_isOriginalSelected)
                    {
                        // The record's own role is shown for its own passport, so nothing changed:
                        // it shows the saved tip and closes without a request.
                        ND.ShowTip(ND.GET_STR(20096));
                        this.BtnReturnClick();
                        return;
                    }
                }
                // Reached when there is no stored record, the passport differs from the record's,
                // or the record's role name has not been confirmed.
                ND.ShowTip(ND.GET_STR(20113));
            }
        }

        /// <summary>
        /// Draws a stored record: passport header, version/section/server text and role name. Ids
        /// of 0 or below are ignored, although Init accepts a cachedVirtualId of 0.
        /// </summary>
        private void SetData(long consigneeId)
        {
            if (consigneeId <= 0)
            {
                return;
            }

            ConsigneeVirtualData cvdata = Singleton<AppManager>.Get().integralData.GetConsigneeVirtualDataById(consigneeId);
            if (cvdata != null)
            {
                // The header is updated only if a dropdown row shows the record's account.
                CppMsgPassportInfo cppMsgPortInfo = guiPassportList.GetPassportInfoFromListByName(cvdata.passport_account);
                if (cppMsgPortInfo != null)
                {
                    guiCurrPassportInfo.SetCurrPassportInfo(cppMsgPortInfo);
                }

                // game_type values 1, 2, 3 and 5 get localised labels. Any other value is shown as
                // its number, so 4 gives "4".
                string strVersion = cvdata.game_type.ToString();
                if (cvdata.game_type == 1)
                {
                    strVersion = ND.GET_STR(20082);
                }
                else if (cvdata.game_type == 2)
                {
                    strVersion = ND.GET_STR(20083);
                }
                else if (cvdata.game_type == 3)
                {
                    strVersion = ND.GET_STR(20084);
                }
                else if (cvdata.game_type == 5)
                {
                    strVersion = ND.GET_STR(20085);
                }

                // Section and server fall back to their numeric ids when serverListData does not
                // know them, so an unknown region 7 shows as "<version>/7/<server>".
                string sectionName = cvdata.region_id.ToString();
                MySectionXmlData sectionData = Singleton<GameManager>.Get().serverListData.GetSectionByServerParentKey(cvdata.region_id);
                if (sectionData != null)
                {
                    sectionName = sectionData.name;
                }

                string serverName = cvdata.server_id.ToString();
                MyServerXmlData serverData = Singleton<GameManager>.Get().serverListData.GetServerByKey(cvdata.server_id);
                if (serverData != null)
                {
                    serverName = serverData.name;
                }
                this.txtServerInfo.text = strVersion + "/" + sectionName + "/" + serverName;

                // Uses the cached role when there is one. Otherwise it queries the server, and the
                // reply is handled by ScoreMallRoleInfoReceiveHandler.
                RoleInfoXml roleInfo = Singleton<AppManager>.Get().integralData.GetRoleInfo(cvdata.passport_account);
                if (roleInfo != null && roleInfo.info != null)
                {
                    this.txtRoleName.text = roleInfo.info.strName;
                    m_isOriginalSelected = true;
                }
                else
                {
                    AppLogic.MainScene.Integral.MsgIntegral.SendMsgQueryRoleInfoC2S(cvdata.game_type, cvdata.server_id, cvdata.passport_account);
                }
            }
        }

        private void ResetUI()
        {
            this.txtRoleName.text = string.Empty;
            this.txtServerInfo.text = string.Empty;
        }

        /// <summary>
        /// Same text formatting as SetData(long), but for a server picked in the chooser. roleInfo
        /// and roleInfo.info must both be non-null, and m_isOriginalSelected is left untouched.
        /// </summary>
        public void SetData(ServerScrollerData serverData, RoleInfoXml roleInfo)
        {
            this.txtRoleName.text = roleInfo.info.strName;

            string strVersion = serverData.versionID.ToString();
            switch (serverData.versionID)
            {
                case 1:
                    strVersion = ND.GET_STR(20082);
                    break;
                case 2:
                    strVersion = ND.GET_STR(20083);
                    break;
                case 3:
                    strVersion = ND.GET_STR(20084);
                    break;
                case 5:
                    strVersion = ND.GET_STR(20085);
                    break;
            }

            string sectionName = serverData.sectionID.ToString();
            MySectionXmlData sectionData = Singleton<GameManager>.Get().serverListData.GetSectionByServerParentKey(serverData.sectionID);
            if (sectionData != null)
            {
                sectionName = sectionData.name;
            }

            string serverName = serverData.id.ToString();
            MyServerXmlData serverData2 = Singleton<GameManager>.Get().serverListData.GetServerByKey(serverData.id);
            if (serverData2 != null)
            {
                serverName = serverData2.name;
            }

            txtServerInfo.text = strVersion + "/" + sectionName + "/" + serverName;
        }

        /// <summary>
        /// Does nothing and returns false while the window is inactive. Otherwise it resolves the
        /// passport in this order: the same passport refetched by name, then the picked role's
        /// account, then the record's account if that passport is NORMAL, then the default
        /// passport.
        /// </summary>
        private bool ReflashPassportInfo()
        {
            if (!this.gameObject.activeInHierarchy)
            {
                return false;
            }

            if (AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetBingPassportCount() >= 1)
            {
                if (m_CurrOperPassportInfo != null)
                {
                    m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
                }
                else if (m_roleInfo != null)
                {
                    m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(m_roleInfo.strAccount);
                }
                else if (m_cvdata != null)
                {
                    CppMsgPassportInfo cmpiData = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetInfo(m_cvdata.passport_account);
                    if (cmpiData != null && cmpiData.state == CppMsgPassportInfo.PassportState.NORMAL)
                    {
                        m_CurrOperPassportInfo = cmpiData;
                    }
                    else
                    {
                        m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetDefaultPassport();
                        // This passport is redrawn again at the final step of this method.
                        TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                    }
                }

                if (m_cvdata == null)
                {
                    // Without a stored record, a missing or UNVALID passport is replaced by the
                    // default one.
                    if (m_CurrOperPassportInfo == null || m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
                    {
                        m_CurrOperPassportInfo = AppLogic.MainScene.Passport.PassportInfoMgr.Instance.GetDefaultPassport();
                    }
                }

                if (m_CurrOperPassportInfo != null)
                {
                    TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
                }
                else if (m_CurrOperPassportInfo == null)
                {
                    // No usable passport: the OK dialog's callback DoReturn closes the window.
                    GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
                }
            }
            else
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
            }

            // True only for the record's own NORMAL passport. For example, if the record's account
            // is not NORMAL and the default passport is chosen instead, this returns false and
            // Init skips drawing the record.
            return m_CurrOperPassportInfo != null && m_cvdata != null && m_CurrOperPassportInfo.passportName.Equals(m_cvdata.passport_account) && m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.NORMAL;
        }

        /// <summary>
        /// Entry point for dropdown rows. It finds a live edit window with FindObjectOfType and
        /// does nothing if there is none.
        /// </summary>
        public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
        {
            GUIScoreMallEditActor editActor = FindObjectOfType(typeof(GUIScoreMallEditActor)) as GUIScoreMallEditActor;
            if (editActor != null)
            {
                editActor.TempleChangeCurrPassportInner(info);
            }
        }

        /// <summary>
        /// Stores the passport even when it is null. For a non-null passport it updates the header,
        /// rebuilds the dropdown without this passport, collapses the dropdown and blanks the texts
        /// before redrawing.
        /// </summary>
        private void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
        {
            m_CurrOperPassportInfo = info;
            if (m_CurrOperPassportInfo == null)
            {
                return;
            }

            guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo);
            guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);
            guiCurrPassportInfo.HidePassportList();
            ResetUI();

            // Cleared so Save never sends a server picked under another passport. It is restored
            // only when the picked role belongs to this passport.
            m_ServerDataReadyToSave = null;
            if (m_roleInfo != null && m_ServerData != null && info.passportName.Equals(m_roleInfo.strAccount))
            {
                SetData(m_ServerData, m_roleInfo);
                m_ServerDataReadyToSave = m_ServerData;
            }
            else
            {
                // Otherwise the stored record is drawn if it belongs to this passport.
                if (Singleton<AppManager>.Get().integralData.cachedVirtualId >= 0 && m_cvdata != null && info.passportName.Equals(m_cvdata.passport_account))
                {
                    SetData(Singleton<AppManager>.Get().integralData.cachedVirtualId);
                }
            }
        }

        private void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                BtnReturnClick();
            }
        }

        /// <summary>
        /// A role reply applies only when it matches the current passport, so replies that arrive
        /// after switching passports are dropped.
        /// </summary>
        private void ScoreMallRoleInfoReceiveHandler(RoleInfoXml roleInfo)
        {
            if (roleInfo != null && roleInfo.info != null)
            {
                if (m_CurrOperPassportInfo != null && m_CurrOperPassportInfo.passportName.Equals(roleInfo.strAccount))
                {
                    txtRoleName.text = roleInfo.info.strName;
                    m_isOriginalSelected = true;
                }
            }
        }

        /// <summary>
        /// Success refreshes the cached role from m_roleInfo, shows a tip and closes the window.
        /// Failure codes only show tips, and codes that are not listed do nothing.
        /// </summary>
        private void IntegralAddConsigneeVirtualSuccessHandler(MsgAddIntegralConsigneeVirtualS2C.returnCode arg)
        {
            switch (arg)
            {
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.success:
                    Singleton<AppManager>.Get().integralData.UpdateRoleInfoXml(m_roleInfo);
                    ND.ShowTip(ND.GET_STR(20096));
                    this.BtnReturnClick();
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.exceedMaximum:
                    ND.ShowTip(ND.GET_STR(20099));
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.alreadyExist:
                    ND.ShowTip(ND.GET_STR(20100));
                    break;
                case MsgAddIntegralConsigneeVirtualS2C.returnCode.fullEmptyContent:
                    ND.ShowTip(ND.GET_STR(20095));
                    break;
            }
        }

        /// <summary>
        /// Same pattern as the add reply. Success closes the window, and the listed errors each
        /// show their own tip.
        /// </summary>
        private void IntegralModifyConsigneeVirtualSuccessHandler(MsgModifyIntegralConsigneeVirtualS2C.returnCode arg)
        {
            switch (arg)
            {
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.Success:
                    Singleton<AppManager>.Get().integralData.UpdateRoleInfoXml(m_roleInfo);
                    ND.ShowTip(ND.GET_STR(20097));
                    this.BtnReturnClick();
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.Error:
                    ND.ShowTip(ND.GET_STR(20095));
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.PARA_ERROR:
                    ND.ShowTip(ND.GET_STR(20093));
                    break;
                case MsgModifyIntegralConsigneeVirtualS2C.returnCode.DB_ERROR:
                    ND.ShowTip(ND.GET_STR(20098));
                    break;
                default:
                    break;
            }
        }
    }
}
