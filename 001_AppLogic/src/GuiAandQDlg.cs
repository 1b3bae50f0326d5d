/*
 * Runs a question-and-answer task dialog: it loads the task's questions from a cached file or
 * requests them from the server, shows one question at a time and sends each chosen answer to the
 * server. Init reads the task id and either fills the list from the cache or sends a query; the
 * 556 handler builds the list across one or more pages and saves it. Answers go out from
 * ItemSelect; the 558 handler colours the options, saves progress and schedules the next question,
 * which OnUpdate shows after a configured delay. The 559 handler switches to the completion panel.
 * The question list, answered count and integral total are shared by all these steps.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 问答
/// </summary>
public class GuiAandQDlg : GUIBaseWindow
{
    public Transform tfItemTitle;//题目
    public Transform tfItemImage;//图片
    public Transform tfItemSelect;//选项
    /// <summary>
    /// Shown while a server reply is pending, so the player cannot act until a handler closes it.
    /// </summary>
    public MyGUI.GUICtrl.CtrlWaitLock waitLock;
    public RectTransform rtfContent;
    public Text txtPg;//进度
    public Image imgPgFill;//进度条
    public Transform tfPgPanel;//进度显示界面
    public Transform tfTipPanel;//完成提示界面
    public Text txtTip;//提示
    public Text txtAddIntegralCount;//添加的积分数量

    /// <summary>
    /// One entry per question of the current task, in order. Entries are shared with the option
    /// items and written straight to the cache file, so setting an answer on an entry also changes
    /// what gets saved.
    /// </summary>
    List<NetMsg.AandQSubjectInfo> m_AandQSubjectInfoList = new List<NetMsg.AandQSubjectInfo>();
    /// <summary>
    /// Pool of option items, created on demand and reused across questions by hiding and showing
    /// them.
    /// </summary>
    List<GuiAandQItemSelect> m_SelectItemList = new List<GuiAandQItemSelect>();

    uint m_nCurrTaskId;//当前的任务ID
    string m_StrFileName;//缓存文件名 当前任务的ID用于区分获取到的协议是否是当前任务的数据 缓存文件名用于读取文件数据
    /// <summary>
    /// Recomputed by SetPg from the list, and also used as the index of the next question to show.
    /// </summary>
    int m_NAnswerCount;//当前回答问题数量
    /// <summary>
    /// Original text of txtTip, kept as a format string for the completion message; the text must
    /// hold a {0} slot for the integral.
    /// </summary>
    string m_StrTipFormat;

    /// <summary>
    /// Set after an answer reply to wait before showing the next question; while it is set, clicks
    /// on options are ignored.
    /// </summary>
    bool m_BShowNext = false;//显示下一题
    float m_FShowNextBeginTime = 0;//显示下一题 时间
    float m_FInterval = 0;//T时间间隔

    /// <summary>
    /// Running integral total for this task. It is saved in the first question entry's nIntegral so
    /// it survives in the cache file.
    /// </summary>
    int m_NAddIntegralCount = 0;//总共添加的积分数量

    void Awake()
    {
        // Handlers are registered once per dialog instance, by message id, so replies for any task
        // arrive here and are filtered inside each handler.
        Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgQueryAandQSubjectS2C>(556, MsgQueryAandQSubjectHandler);
        Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgAnswerAandQSubjectS2C>(558, MsgAnswerAandQSubjectHandler);
        Singleton<AppManager>.Instance.appNetwork.msgHandlerMgr.RegisterDelegate<NetMsg.MsgAandQTaskSubmitS2C>(559, MsgAnswerAandQSubmitHandler);

        // The three items are templates: hiding them keeps them off screen until they are copied
        // or filled.
        if (tfItemTitle != null)
        {
            tfItemTitle.gameObject.SetActive(false);
        }
        if (tfItemImage != null)
        {
            tfItemImage.gameObject.SetActive(false);
        }
        if (tfItemSelect != null)
        {
            tfItemSelect.gameObject.SetActive(false);
        }

        if (txtTip != null)
        {
            // Captured before any message overwrites the text, so the format survives repeated
            // submissions.
            m_StrTipFormat = txtTip.text;
        }
    }

    /// <summary>
    /// 每帧调用函数
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();

        if (m_BShowNext)
        {
            // The delay is read from config on first use, because zero marks "not loaded yet".
            if (Mathf.Abs(m_FInterval) < 0.0001f)
            {
                m_FInterval = Singleton<GameContents>.Instance.commonConfig.GetNValue("AandQInterval");
            }

            // Example: an interval of 1.5 and an answer at time 10 means the next question appears
            // on the first frame after time 11.5. m_NAnswerCount has already been advanced by
            // SetPg in the answer handler.
            if (Time.time - m_FShowNextBeginTime > m_FInterval)
            {
                InitAandQSubject(m_NAnswerCount);
                m_BShowNext = false;
            }
        }
    }

    /// <summary>
    /// Resets the panels to progress view, then loads questions for the task id given as the first
    /// init string. If the id does not parse, the list keeps whatever it held before.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        if (tfPgPanel != null)
        {
            tfPgPanel.gameObject.SetActive(true);
        }
        if (tfTipPanel != null)
        {
            tfTipPanel.gameObject.SetActive(false);
        }
        if (waitLock != null)
            waitLock.Close(false);

        if (initInfo != null)
        {
            if (initInfo.infos.Count >= 1)//初始化问答数据
            {
                if (uint.TryParse(initInfo.infos[0], out m_nCurrTaskId))
                {
                    // A null result means the task has no cached questions yet.
                    m_AandQSubjectInfoList = Singleton<AandQManager>.Instance.GetInfoFromFile(m_nCurrTaskId);
                    if (m_AandQSubjectInfoList == null)//如果没有缓存到文件的则向服务器请求
                    {
                        if (waitLock != null)
                            waitLock.ShowMsg(ND.GET_STR(10359u));

                        Singleton<AandQManager>.Instance.SendQueryAandQ(m_nCurrTaskId);
                    }
                    else//初始化界面
                    {
                        SetPg();

                        // Restores the integral total saved in the first entry.
                        SetAddIntegral(false);

                        InitAandQSubject(m_NAnswerCount);
                    }
                }
            }
        }

        // Set after the query is sent; the reply arrives later through the network handler, which
        // saves under this name.
        m_StrFileName = Singleton<AandQManager>.Instance.GetFileName(m_nCurrTaskId);
    }

    /// <summary>
    /// Drops the question data but keeps the pooled option items hidden for reuse the next time the
    /// dialog opens.
    /// </summary>
    public override void Leave()
    {
        if (m_AandQSubjectInfoList != null)
        {
            m_AandQSubjectInfoList.Clear();
            m_AandQSubjectInfoList = null;
        }

        if (m_SelectItemList != null)
        {
            foreach (GuiAandQItemSelect ItemSelect in m_SelectItemList)
            {
                ItemSelect.gameObject.SetActive(false);
            }
        }

        if (tfItemTitle != null)
        {
            tfItemTitle.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 请求 答题数据 协议处理
    /// </summary>
    /// <param name="msg"></param>
    void MsgQueryAandQSubjectHandler(NetMsg.MsgQueryAandQSubjectS2C msg)
    {
        if (msg != null)
        {
            // Handlers are shared by every open instance, so replies for another task are ignored.
            if (msg.unTaskId != m_nCurrTaskId)//返回信息非本界面的信息
                return;

            if (waitLock != null)
                waitLock.Close(false);

            if (msg.err.errcode == 0)
            {
                // Page 0 starts a fresh list, while later pages append to it.
                if (msg.nCurPagIndex == 0)
                {
                    if (m_AandQSubjectInfoList == null)
                        m_AandQSubjectInfoList = new List<NetMsg.AandQSubjectInfo>();
                    else
                        m_AandQSubjectInfoList.Clear();

                    // When fewer questions are sent than the total, placeholder entries with
                    // answer "A" are inserted first. SetPg counts them as answered, so the next
                    // question shown is the first real one. Example: total 10, 7 sent, so 3
                    // placeholders, progress 3/10, and question index 3 is shown.
                    if (msg.nAllCount > msg.nCurSubjectCount)
                    {
                        int nCount = msg.nAllCount - msg.nCurSubjectCount;

                        for (int nIndex = 0; nIndex < nCount; nIndex++)
                        {
                            NetMsg.AandQSubjectInfo info = new NetMsg.AandQSubjectInfo();
                            info.strUserAnswer = "A";
                            m_AandQSubjectInfoList.Add(info);
                        }
                    }
                }

                if (msg.aandQSubjectInfo != null)
                {
                    foreach (NetMsg.AandQSubjectInfo info in msg.aandQSubjectInfo)
                    {
                        // Default-type questions are treated as single-choice, the only type
                        // ItemSelect acts on.
                        if (info.unType == NetMsg.AandQSubjectInfo.SubType.SubType_Default)
                            info.unType = NetMsg.AandQSubjectInfo.SubType.SubType_Single;//暂时没有普通题目类型

                        m_AandQSubjectInfoList.Add(info);
                    }
                }

                // Data is used only once every page has arrived, when the list reaches the
                // announced total.
                if (m_AandQSubjectInfoList.Count >= msg.nAllCount)
                {
                    // Fresh server data starts the integral total at zero and stores it into the
                    // first entry before saving.
                    m_NAddIntegralCount = 0;
                    SetAddIntegral(true);

                    Base.BinFileOper.SaveToFile(m_AandQSubjectInfoList, m_StrFileName);

                    SetPg();

                    InitAandQSubject(m_NAnswerCount);
                }
            }
            else
            {
                // A server description, when present, takes priority over the code-based messages.
                if (!string.IsNullOrEmpty(msg.err.desc))
                {
                    ND.ShowOk(msg.err.desc);
                    return;
                }

                // Codes 11 to 14 map to fixed text ids, and any other code shows a generic prefix
                // followed by the number.
                switch (msg.err.errcode)
                {
                    case 11:
                        ND.ShowOk(10349u);
                        break;
                    case 12:
                        ND.ShowOk(10350u);
                        break;
                    case 13:
                        ND.ShowOk(10351u);
                        break;
                    case 14:
                        ND.ShowOk(10352u);
                        break;
                    default:
                        ND.ShowOk(ND.GET_STR(10013u) + msg.err.errcode);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 初始化 答题内容 用于界面刷新 第nIndex题目
    /// </summary>
    void InitAandQSubject(int nIndex)
    {
        if (m_SelectItemList != null)
        {
            foreach (GuiAandQItemSelect ItemSelect in m_SelectItemList)
            {
                ItemSelect.gameObject.SetActive(false);
            }
        }

        if (tfItemTitle != null)
        {
            tfItemTitle.gameObject.SetActive(false);
        }

        if (m_AandQSubjectInfoList != null && m_AandQSubjectInfoList.Count > nIndex && m_AandQSubjectInfoList[nIndex] != null)
        {
	        CreateTitle(m_AandQSubjectInfoList[nIndex], nIndex);
	
	        if (!string.IsNullOrEmpty(m_AandQSubjectInfoList[nIndex].strOptADesc))
	        {
	   	        // Options are added in A–D order, and because all pool items were just hidden they
	   	        // are reused in list order.
	   	        CreateSelectItem(m_AandQSubjectInfoList[nIndex], m_AandQSubjectInfoList[nIndex].strOptADesc, "A");
	        }
	        if (!string.IsNullOrEmpty(m_AandQSubjectInfoList[nIndex].strOptBDesc))
	        {
	   	        CreateSelectItem(m_AandQSubjectInfoList[nIndex], m_AandQSubjectInfoList[nIndex].strOptBDesc, "B");
	        }
	        if (!string.IsNullOrEmpty(m_AandQSubjectInfoList[nIndex].strOptCDesc))
	        {
	   	        CreateSelectItem(m_AandQSubjectInfoList[nIndex], m_AandQSubjectInfoList[nIndex].strOptCDesc, "C");
	        }
	        if (!string.IsNullOrEmpty(m_AandQSubjectInfoList[nIndex].strOptDDesc))
	        {
	   	        CreateSelectItem(m_AandQSubjectInfoList[nIndex], m_AandQSubjectInfoList[nIndex].strOptDDesc, "D");
	        }
        }
    }

    void CreateTitle(NetMsg.AandQSubjectInfo info, int nIndex)
    {
        if (tfItemTitle != null)
        {
            tfItemTitle.gameObject.SetActive(true);
            GuiAandQItemTitle itemTitle = tfItemTitle.gameObject.GetComponent<GuiAandQItemTitle>();
            if (itemTitle != null)
            {
                itemTitle.SetTitle(info, nIndex);
            }
        }
    }

    /// <summary>
    /// Shows an option by reusing the first hidden pooled item. Only when every pooled item is
    /// already showing does it copy the template under the content panel and add the copy to the
    /// pool.
    /// </summary>
    void CreateSelectItem(NetMsg.AandQSubjectInfo info, string strDesc, string strSelectIndex)
    {
        if (m_SelectItemList != null)
        {
            foreach (GuiAandQItemSelect ItemSelect in m_SelectItemList)
            {
                if(!ItemSelect.gameObject.activeInHierarchy)
                {
                    ItemSelect.gameObject.SetActive(true);
                    ItemSelect.SetData(info, strDesc, strSelectIndex);
                    return;
                }
            }
        }


        if (tfItemSelect != null && rtfContent != null)
        {
            // The copy comes from the hidden template, so it must be activated explicitly below.
            GameObject go = (GameObject)GameObject.Instantiate(tfItemSelect.gameObject);

            RectTransform rtfItemSelect = go.GetComponent<RectTransform>();
            if (rtfItemSelect != null)
            {
                rtfItemSelect.SetParent(rtfContent);
                // Scale is reset because re-parenting keeps the world transform, which can leave a
                // scale other than one under the layout.
                rtfItemSelect.localScale = Vector3.one;
            }

            go.SetActive(true);

            GuiAandQItemSelect itemSelect = go.GetComponent<GuiAandQItemSelect>();
            if (itemSelect != null)
            {
                itemSelect.SetData(info, strDesc, strSelectIndex);
                // Clicks on this item call back into ItemSelect in this dialog.
                itemSelect.delItemSelect = ItemSelect;
                m_SelectItemList.Add(itemSelect);
            }
        }
    }

    /// <summary>
    /// 设置进度 m_NAnswerCount值
    /// </summary>
    void SetPg()
    {
        m_NAnswerCount = 0;

        if (m_AandQSubjectInfoList != null)
        {
            for (int nIndex = 0; nIndex < m_AandQSubjectInfoList.Count; nIndex++)
            {
                if (!string.IsNullOrEmpty(m_AandQSubjectInfoList[nIndex].strUserAnswer))
                {
                    m_NAnswerCount++;
                }
            }

            if (txtPg != null)
            {
                txtPg.text = string.Format(ND.GET_STR(10343u), m_NAnswerCount, m_AandQSubjectInfoList.Count);
            }

            if (imgPgFill != null)
            {
                imgPgFill.fillAmount = (float)m_NAnswerCount / m_AandQSubjectInfoList.Count;
            }
        }
    }

    /// <summary>
    /// With bForSave false, the total is loaded from the first entry; with true, the current total
    /// is written into it so the next file save keeps it. The label updates either way, for example
    /// "+20".
    /// </summary>
    void SetAddIntegral(bool bForSave)
    {
        if (m_AandQSubjectInfoList != null && m_AandQSubjectInfoList.Count > 0)
        {
            if (!bForSave)
            {
                m_NAddIntegralCount = (int)m_AandQSubjectInfoList[0].nIntegral;
            }
            else
            {
                m_AandQSubjectInfoList[0].nIntegral = (uint)m_NAddIntegralCount;
            }
        }
        if (txtAddIntegralCount != null)
        {
            txtAddIntegralCount.text = string.Format("+{0}", m_NAddIntegralCount);
        }
    }

    /// <summary>
    /// 选择某一回答项
    /// </summary>
    /// <param name="info">返回包含选择结果的m_AandQSubjectInfoList中包含的答题对象</param>
    void ItemSelect(NetMsg.AandQSubjectInfo info, string strSelectIndex)
    {
        // Clicks are ignored once every question is answered or while waiting to show the next
        // one.
        if (m_NAnswerCount >= m_AandQSubjectInfoList.Count)
            return;
        if (m_BShowNext)
            return;

        NetMsg.AandQSubjectInfo.SubType type = info.unType;
        if(type==NetMsg.AandQSubjectInfo.SubType.SubType_Single)
        {
            // The answer is written into the shared entry before the server confirms it, so the
            // next SetPg counts this question as answered.
            info.strUserAnswer = strSelectIndex;
            foreach(GuiAandQItemSelect itemSelect in m_SelectItemList)
            {
                // The chosen option shows its pressed look and every other option goes back to
                // normal while the lock waits.
                if (itemSelect.selectIndex == strSelectIndex)
                {
                    itemSelect.SetClicked();
                }
                else
                {
                    itemSelect.SetNormal();
                }
            }
            if (waitLock != null)
                waitLock.ShowMsg(ND.GET_STR(10360u));

            Singleton<AandQManager>.Instance.SendAnswer(m_nCurrTaskId, info);
        }
    }

    /// <summary>
    /// Handles the reply to a single answer: it updates progress and integral, saves, and marks the
    /// options.
    /// </summary>
    void MsgAnswerAandQSubjectHandler(NetMsg.MsgAnswerAandQSubjectS2C msg)
    {
        //屏蔽其他UI界面的reeust
        if (!this.gameObject.activeInHierarchy)
            return;

        if (msg != null)
        {
            if (waitLock != null)
                waitLock.Close(false);

            if (msg.err.errcode == 0)
            {
                // Progress is recounted here, so m_NAnswerCount now points to the next question.
                SetPg();

                if (msg.bCorrect)
                {
                    m_NAddIntegralCount += msg.nIntegral;
                    SetAddIntegral(true);
                }
                else
                {
                    PlatFormFunc.Vibrate();
                }

                // Progress and integral are saved after every answer, so reopening the task
                // resumes here.
                Base.BinFileOper.SaveToFile(m_AandQSubjectInfoList, m_StrFileName);

                // The task system receives the answered count as the task's step.
                Singleton<GameManager>.Instance.taskManager.UpdateTaskInfoStep(m_nCurrTaskId, m_NAnswerCount);

		    	foreach (GuiAandQItemSelect ItemSelect in m_SelectItemList)
		    	{
                    if (ItemSelect != null)
                    {
			    	    // Option letters are upper case, so the server's answer is upper-cased
			    	    // before comparing. The correct option turns green, the player's wrong
			    	    // choice turns red, and the rest stay normal.
			    	    if (ItemSelect.selectIndex == msg.strCurrectAnswer.ToUpper())
			    	    {
			   		        ItemSelect.SetGreen();
			    	    }
			    	    else if (ItemSelect.selectIndex == ItemSelect.subjectInfo.strUserAnswer &&
			        	    ItemSelect.selectIndex != msg.strCurrectAnswer.ToUpper())
			    	    {
			   		        ItemSelect.SetRed();
			    	    }
			    	    else
			    	    {
					        ItemSelect.SetNormal();
			    	    }
                    }
		    	}

                // After the last question nothing more is scheduled, and the final marks stay
                // visible.
                if (m_NAnswerCount < m_AandQSubjectInfoList.Count)
                {
                    m_BShowNext = true;
                    m_FShowNextBeginTime = UnityEngine.Time.time;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(msg.err.desc))
                {
                    ND.ShowOk(msg.err.desc);
                    return;
                }

                switch (msg.err.errcode)
                {
                    case 11:
                        ND.ShowOk(10361u);
                        break;
                    case 12:
                        ND.ShowOk(10362u);
                        break;
                    case 13:
                        ND.ShowOk(10363u);
                        break;
                    case 14:
                        ND.ShowOk(10364u);
                        break;
                    default:
                        ND.ShowOk(ND.GET_STR(10013u) + msg.err.errcode);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Swaps to the completion panel and fills the tip with the integral from the submit reply.
    /// </summary>
    void MsgAnswerAandQSubmitHandler(NetMsg.MsgAandQTaskSubmitS2C msg)
    {
        if (msg != null)
        {
            if(msg.unTaskId != m_nCurrTaskId)
                return;

            if (tfPgPanel != null)
            {
                tfPgPanel.gameObject.SetActive(false);
            }
            if (tfTipPanel != null)
            {
                tfTipPanel.gameObject.SetActive(true);
            }

            if (txtTip != null && !string.IsNullOrEmpty(m_StrTipFormat))
            {
                txtTip.text = string.Format(m_StrTipFormat, msg.nIntegral);
            }
        }
    }

    /// <summary>
    /// Returns from the completion tip to the progress view.
    /// </summary>
    public void BtnCloseTipClick()
    {
        if (tfPgPanel != null)
        {
            tfPgPanel.gameObject.SetActive(true);
        }
        if (tfTipPanel != null)
        {
            tfTipPanel.gameObject.SetActive(false);
        }
    }
}
