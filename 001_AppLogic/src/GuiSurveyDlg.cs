/*
 * Shows a survey for one task as a scrolling list built from three hidden row templates, records
 * single-choice answers and submits them to the server. Init takes the task id and loads the
 * subject list from the per-account cache file through SurveyManager. When there is no cache it
 * asks the server, and the paged replies to that query are collected in
 * MsgQuerySurveySubjectHandler, cached, then built into rows. Each option row calls back into
 * ItemSelect, which stores the answer, rewrites the cache, refreshes progress and reports the
 * answered count. BtnCommitClick validates and asks for confirmation, CommitSelectResult sends
 * every answer, and MsgAnswerSurveySubjectHandler swaps the progress panel for the reward tip.
 */
using UnityEngine;
using NetMsg;
using MyGUI.CommonDlg;
using System.Collections.Generic;

public class GuiSurveyDlg : GUIBaseWindow
{
    public Transform tfItemTitle;
    public Transform tfItemImage;
    public Transform tfItemSelect;
    public MyGUI.GUICtrl.CtrlWaitLock waitLock;
    public RectTransform rtfContent;
    public UnityEngine.UI.Text txtPg;
    public UnityEngine.UI.Image imgPgFill;
    public Transform tfPgPanel;
    public Transform tfTipPanel;
    public UnityEngine.UI.Text txtTip;

    /// <summary>
    /// Subjects of the current survey in display order; their strAnswer fields hold the chosen
    /// option letters and are what gets cached and submitted. Leave sets this to null.
    /// </summary>
    private List<SurveySubjectInfo> m_SurveySubjectInfoList = new List<SurveySubjectInfo>();
    /// <summary>
    /// Every row cloned into rtfContent, kept so Leave can destroy them all.
    /// </summary>
    private List<GameObject> m_ChildList = new List<GameObject>();
    /// <summary>
    /// Option rows only, searched by ItemSelect to move the highlight within one subject.
    /// </summary>
    private List<GuiSurveyItemSelect> m_SelectItemList = new List<GuiSurveyItemSelect>();
    private uint m_nCurrTaskId;
    /// <summary>
    /// Cache file path for m_nCurrTaskId, set at the end of Init; null when there is no current
    /// account.
    /// </summary>
    private string strFileName;
    /// <summary>
    /// Recomputed by SetPg; BtnCommitClick compares it with the subject count.
    /// </summary>
    private int m_nAnswerCount;
    /// <summary>
    /// The authored text of txtTip, kept as a format string because a successful submit overwrites
    /// txtTip.
    /// </summary>
    private string m_StrTipFormat;
    /// <summary>
    /// Set after a successful submit so a second commit is refused.
    /// </summary>
    private bool m_bAnswered;

    void Awake()
    {
        // Registered in Awake, which runs once per instance, while Init can run each time the
        // dialog is shown.
        Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgQuerySurveySubjectS2C>((short)Network.MessageId.MsgQuerySurveySubjectS2C, MsgQuerySurveySubjectHandler);
        Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<MsgAnswerSurveySubjectS2C>((short)Network.MessageId.MsgAnswerSurveySubjectS2C, MsgAnswerSurveySubjectHandler);

        // The templates stay hidden; only clones made by the Create methods are shown.
        if (tfItemTitle != null)
            tfItemTitle.gameObject.SetActive(false);

        if (tfItemImage != null)
            tfItemImage.gameObject.SetActive(false);

        if (tfItemSelect != null)
            tfItemSelect.gameObject.SetActive(false);

        if(txtTip != null)
        {
            m_StrTipFormat = txtTip.text;
        }
    }

    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        // Each call also subscribes OnlyWifiState, which BtnReturnClick unsubscribes.
        m_bAnswered = false;
        TextureManager.Instance.onlyWifiCallBack += OnlyWifiState;

        if (waitLock != null)
            waitLock.gameObject.SetActive(false);

        if (tfPgPanel != null)
            tfPgPanel.gameObject.SetActive(true);

        if (tfTipPanel != null)
            tfTipPanel.gameObject.SetActive(false);

        if (initInfo != null && initInfo.infos.Count >= 1)
        {
            // The task id is the first init string; if parsing fails, TryParse leaves
            // m_nCurrTaskId at 0 and nothing is loaded or queried.
            if (uint.TryParse(initInfo.infos[0], out m_nCurrTaskId))
            {
                // A cached list is built at once, with any answers saved earlier; null instead
                // sends a query and shows the wait lock until MsgQuerySurveySubjectHandler runs.
                m_SurveySubjectInfoList = Singleton<SurveyManager>.Instance.GetInfoFromFile(m_nCurrTaskId);

                if (m_SurveySubjectInfoList == null)
                {
                    Singleton<SurveyManager>.Instance.SendQueryServey(m_nCurrTaskId);

                    if (waitLock != null)
                        waitLock.ShowMsg(ND.GET_STR(10357), "", null, 20,1);
                }
                else
                {
                    InitSurveySubject();
                }
            }
        }

        // Used later by the query handler and ItemSelect when they save the list.
        strFileName = Singleton<SurveyManager>.Instance.GetFileName(m_nCurrTaskId);
    }
    
    public override void Leave()
    {
        // Dropping the list makes the next Init or page-0 reply start from a fresh one.
        if (m_SurveySubjectInfoList != null)
        {
            m_SurveySubjectInfoList.Clear();
            m_SurveySubjectInfoList = null;
        }

        foreach (GameObject tf in m_ChildList)
        {
            // Object.Destroy only takes effect at the end of the frame, so detaching first removes
            // the row from rtfContent's layout at once.
            tf.transform.SetParent(null);
            Object.Destroy(tf);
        }

        m_ChildList.Clear();

        m_SelectItemList.Clear();
    }

    //查询返回
    void MsgQuerySurveySubjectHandler(MsgQuerySurveySubjectS2C msg)
    {
        if (msg != null)
        {
            // Replies for another task are ignored and leave the wait lock open.
            if (msg.unTaskId != m_nCurrTaskId)
            {
                return;
            }

            if (waitLock != null)
                waitLock.Close(false);

            if (msg.err.errcode == (int)MsgError.ERROR_SUCCEED)
            {
                // Page 0 starts a new list; later pages are appended in arrival order.
                if (msg.nCurPagIndex == 0)
                {
                    if (m_SurveySubjectInfoList != null)
                    {
                        m_SurveySubjectInfoList.Clear();
                    }
                    else
                    {
                        m_SurveySubjectInfoList = new List<SurveySubjectInfo>();
                    }
                }

                if (msg.surveySubjectInfo != null && m_SurveySubjectInfoList != null)
                {
                    foreach (var info in msg.surveySubjectInfo)
                    {
                        m_SurveySubjectInfoList.Add(info);
                    }
                }

                // The list is complete only when its length reaches nAllSubjectCount; e.g. 25
                // subjects sent as pages of 10, 10 and 5 are saved and built on the third reply,
                // and the saved file lets the next Init skip the query.
                if (m_SurveySubjectInfoList != null && m_SurveySubjectInfoList.Count == msg.nAllSubjectCount)
                {
                    Base.BinFileOper.SaveToFile<SurveySubjectInfo>(m_SurveySubjectInfoList, strFileName);
                    
                    InitSurveySubject();

                }
            }
            else
            {
                // A server-supplied description takes precedence over the per-code messages; an
                // unlisted code shows string 10013 followed by the numeric code.
                if (!string.IsNullOrEmpty(msg.err.desc))
                {
                    ND.ShowOk(msg.err.desc);
                    return;
                }

                if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_NOT_OPEN))
                {
                    ND.ShowOk(10349);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_NOT_ACCEPT))
                {
                    ND.ShowOk(10350);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_SPACE_NOT_MEAT_TARGET))
                {
                    ND.ShowOk(10351);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_TIME_OUT))
                {
                    ND.ShowOk(10352);
                    return;
                }

                ND.ShowOk(ND.GET_STR(10013) + msg.err.errcode);
            }
        }
    }

    void InitSurveySubject()
    {
        if (m_SurveySubjectInfoList != null)
        {
            // Rows are appended in order, so each subject appears as its title, its picture if
            // strPicPath is set, then options A to D, skipping any option with an empty
            // description.
            for (int i = 0; i < m_SurveySubjectInfoList.Count; i++)
            {
                CreateTitle(m_SurveySubjectInfoList[i], i);

                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strPicPath))
                {
                    CreatePicItem(m_SurveySubjectInfoList[i].strPicPath);
                }

                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strOptADesc))
                {
                    CreateSelectItem(m_SurveySubjectInfoList[i], m_SurveySubjectInfoList[i].strOptADesc, "A");
                }

                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strOptBDesc))
                {
                    CreateSelectItem(m_SurveySubjectInfoList[i], m_SurveySubjectInfoList[i].strOptBDesc, "B");
                }

                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strOptCDesc))
                {
                    CreateSelectItem(m_SurveySubjectInfoList[i], m_SurveySubjectInfoList[i].strOptCDesc, "C");
                }

                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strOptDDesc))
                {
                    CreateSelectItem(m_SurveySubjectInfoList[i], m_SurveySubjectInfoList[i].strOptDDesc, "D");
                }
            }

            // Progress counts answers already in the list, such as those restored from the cache.
            SetPg();
        }
    }
    void CreateTitle(SurveySubjectInfo info, int nIndex)
    {
        if (tfItemTitle != null && rtfContent != null)
        {
            // SetParent keeps the world transform and so changes the clone's local scale, which is
            // why localScale is reset after reparenting.
            GameObject instance = (GameObject)GameObject.Instantiate(tfItemTitle.gameObject);
            RectTransform rectLoaded = instance.GetComponent<RectTransform>(); 
            if (rectLoaded != null)
            {
                rectLoaded.SetParent(rtfContent);
				rectLoaded.localScale = Vector3.one;
            }

            // Activated explicitly because the template it was cloned from is inactive.
            instance.SetActive(true);

            GuiSurveyItemTitle comp = instance.GetComponent<GuiSurveyItemTitle>();
            if (comp != null)
            {
                // nIndex is the zero-based position in the list.
                comp.SetTitle(info, nIndex);
            }

            m_ChildList.Add(instance);
        }
    }

    void CreatePicItem(string strPath)
    {
        if (tfItemImage != null && rtfContent != null)
        {
            GameObject instance = (GameObject)GameObject.Instantiate(tfItemImage.gameObject);
            RectTransform rectLoaded = instance.GetComponent<RectTransform>();
            if (rectLoaded != null)
            {
                rectLoaded.SetParent(rtfContent);
				rectLoaded.localScale = Vector3.one;
            }

            instance.SetActive(true);

            GuiSurveyItemImage comp = instance.GetComponent<GuiSurveyItemImage>();
            if (comp != null)
            {
                comp.SetImg(strPath);
            }

            m_ChildList.Add(instance);
        }
    }

    void CreateSelectItem(SurveySubjectInfo info, string strDesc, string strSelectIndex)
    {
        if (tfItemSelect != null && rtfContent != null)
        {
            GameObject instance = (GameObject)GameObject.Instantiate(tfItemSelect.gameObject);
            RectTransform rectLoaded = instance.GetComponent<RectTransform>();
            if (rectLoaded != null)
            {
                rectLoaded.SetParent(rtfContent);
				rectLoaded.localScale = Vector3.one;
            }

            instance.SetActive(true);

            GuiSurveyItemSelect comp = instance.GetComponent<GuiSurveyItemSelect>();
            if (comp != null)
            {
                comp.SetData(info, strDesc, strSelectIndex);
                // Clicks come back to ItemSelect with this subject and option letter.
                comp.delItemSelect = ItemSelect;

                // Only rows that have the component are tracked for highlighting, while every
                // clone goes into m_ChildList.
                m_SelectItemList.Add(comp);
            }

            m_ChildList.Add(instance);
        }
    }

    void SetPg()
    {
        m_nAnswerCount = 0;
        if (m_SurveySubjectInfoList != null && m_SurveySubjectInfoList.Count > 0)
        {
            for (int i = 0; i < m_SurveySubjectInfoList.Count; i++)
            {
                // A subject counts as answered when strAnswer is non-empty.
                if (!string.IsNullOrEmpty(m_SurveySubjectInfoList[i].strAnswer))
                {
                    m_nAnswerCount++;
                }
            }

            if (txtPg != null)
            {
                txtPg.text = string.Format(ND.GET_STR(10343),m_nAnswerCount, m_SurveySubjectInfoList.Count);
            }

            if (imgPgFill != null)
            {
                // e.g. 3 answered out of 4 gives a fill of 0.75.
                imgPgFill.fillAmount = m_nAnswerCount * 1.0f / m_SurveySubjectInfoList.Count;
            }
        }
        else
        {
            if (txtPg != null)
            {
                // With no subjects the text shows 0 of 0 and the bar is drawn full, with no
                // division.
                txtPg.text = string.Format(ND.GET_STR(10343), 0, 0);
            }

            if (imgPgFill != null)
            {
                imgPgFill.fillAmount = 1f;
            }
        }
    }

    void ItemSelect(SurveySubjectInfo info, string strSelectIndex)
    {
        SurveySubjectInfo.SubType subType = info.unType;
        // Only single-choice subjects react to clicks; any other type passes through unchanged.
        switch (subType)
        {
            case SurveySubjectInfo.SubType.SubType_Single:
                //更新选项状态
                foreach (GuiSurveyItemSelect item in m_SelectItemList)
                {
                    // Rows are matched to the subject by reference, so the highlight moves only
                    // among this subject's options: the clicked letter is selected and its
                    // siblings cleared.
                    if (item.SubjectInfo == info)
                    {
                        if (item.SelectIndex == strSelectIndex)
                        {
                            item.SetSelect(true);
                        }
                        else
                        {
                            item.SetSelect(false);
                        }
                    }
                }
                
                // Clicking the option that is already chosen stops here. A new choice is stored on
                // the shared subject object and written to the cache, so a reopened dialog
                // restores it.
                if (string.IsNullOrEmpty(info.strAnswer) || info.strAnswer != strSelectIndex)
                {
                    info.strAnswer = strSelectIndex;

                    Base.BinFileOper.SaveToFile(m_SurveySubjectInfoList, strFileName);

                    // Must run before the step is reported, because it refreshes m_nAnswerCount.
                    SetPg();

                    TaskManager.TaskInfoCache tmp = new TaskManager.TaskInfoCache();
                    tmp.idtask = m_nCurrTaskId;
                    tmp.number = (uint)m_nAnswerCount;
                    Singleton<SurveyManager>.Instance.SendStepMsg(m_nCurrTaskId, m_nAnswerCount);
                    Singleton<GameManager>.Instance.taskManager.UpdateTaskInfoStep(m_nCurrTaskId,m_nAnswerCount);
                }

                break;
        }
    }

    public void BtnCommitClick()
    {
        // Checks run in order: already submitted, no network, unanswered subjects. Only when all
        // pass is a confirmation shown, whose result goes to CommitSelectResult.
        if(m_bAnswered)
        {
            ND.ShowOk(10354);
            return;
        }

        if (UnityEngine.Application.internetReachability == NetworkReachability.NotReachable)
        {
            ND.ShowOk(ND.GET_STR(10347));
            return;
        }

        // With a null list this check is skipped and the confirmation still appears;
        // CommitSelectResult then sends nothing.
        if(m_SurveySubjectInfoList != null && m_nAnswerCount < m_SurveySubjectInfoList.Count)
        {
            ND.ShowOk(ND.GET_STR(10346));
            return;
        }

        ND.ShowOkCancel(ND.GET_STR(10345), CommitSelectResult);
    }

    void CommitSelectResult(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            if (m_SurveySubjectInfoList != null)
            {
                MsgAnswerSurveySubjectC2S msg = new MsgAnswerSurveySubjectC2S();
                msg.unTaskId = m_nCurrTaskId;
                // One answer entry per subject, carrying its subject and repository ids with the
                // stored letter.
                foreach (SurveySubjectInfo item in m_SurveySubjectInfoList)
                {
                    SurveySubjectAnswerInfo an = new SurveySubjectAnswerInfo();
                    an.unSubjectId = item.unSubjectId;
                    an.unRepositoryId = item.unRepositoryId;
                    an.strAnswer = item.strAnswer;

                    msg.surveySubjectAnswerInfo.Add(an);
                }

                // The wait lock stays up until MsgAnswerSurveySubjectHandler closes it.
                if (waitLock != null)
                    waitLock.ShowMsg(ND.GET_STR(10358), "", null, 20,1);

                Singleton<AppManager>.Instance.appNetwork.SendPacket(msg, (short)Network.MessageId.MsgAnswerSurveySubjectC2S);
            }
        }
    }
    void MsgAnswerSurveySubjectHandler(MsgAnswerSurveySubjectS2C msg)
    {
        // Closed before the null check, so any reply releases the wait lock.
        if (waitLock != null)
            waitLock.Close(false);

        if (msg != null)
        {
            if (msg.err.errcode == (int)MsgError.ERROR_SUCCEED)
            {
                // Success hides the progress panel and shows the tip, filling the saved format
                // with the returned nIntegral.
                if (tfPgPanel != null)
                    tfPgPanel.gameObject.SetActive(false);

                if (tfTipPanel != null)
                {
                    m_bAnswered = true;
                    tfTipPanel.gameObject.SetActive(true);
                }

                if (txtTip != null && !string.IsNullOrEmpty(m_StrTipFormat))
                {
                    txtTip.text = string.Format(m_StrTipFormat, msg.nIntegral);
                }
            }
            else
            {
                // Same precedence as the query handler, with its own message for each error code.
                if (!string.IsNullOrEmpty(msg.err.desc))
                {
                    ND.ShowOk(msg.err.desc);
                    return;
                }

                if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_NOT_OPEN))
                {
                    ND.ShowOk(10353);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_NOT_ACCEPT))
                {
                    ND.ShowOk(10354);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_SPACE_NOT_MEAT_TARGET))
                {
                    ND.ShowOk(10355);
                    return;
                }
                else if (msg.err.errcode == (int)(MsgError.ERROR_SURVEY_TIME_OUT))
                {
                    ND.ShowOk(10356);
                    return;
                }


                ND.ShowOk(ND.GET_STR(10013) + msg.err.errcode);
            }
        }
    }

    public void BtnCloseTipClick()
    {
        // Restores the progress view; m_bAnswered stays set, so a further commit is still refused.
        if (tfPgPanel != null)
            tfPgPanel.gameObject.SetActive(true);

        if (tfTipPanel != null)
            tfTipPanel.gameObject.SetActive(false);
    }

    void OnlyWifiState()
    {
        // Raised by TextureManager through the subscription made in Init; the choice goes to
        // OnSetNetClick.
        MyGUI.CommonDlg.GuiCommonDlg.Instance.dlgOkCancel.ShowMsg(ND.GET_STR(40028), OnSetNetClick, null, ND.GET_STR(40020), ND.GET_STR(40027));
    }
    void OnSetNetClick(MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        // Ok opens the settings dialog; either choice then clears TextureManager.callBack and
        // leaves this dialog.
        if (enumResult == MyGUI.CommonDlg.GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.SettingsDlg, null, AppLogic.AppMainScene.EnumSubDlgAppCommon.CloseWhenReturn, false);
        }

        TextureManager.Instance.callBack = null;
        BtnReturnClick();
    }
    /// <summary>
    /// 返回
    /// </summary>
    public override void BtnReturnClick()
    {
        // Removes the subscription added in Init before the base class handles the return.
        TextureManager.Instance.onlyWifiCallBack -= OnlyWifiState;
        base.BtnReturnClick();
    }

}
