/*
 * The third step of the custom server choice. It lists the game servers under the section passed
 * in by its init info, then fetches online statistics and redraws the list so each cell can show
 * its load. A server cell's click reaches it as a broadcast message; when the first step recorded
 * the score-mall actor editor as its target, the click starts a role-info query for the current
 * passport on that server. On success the role and server are stored in the integral data and the
 * actor editor is reopened, and a count of timed-out queries keeps late replies from being taken
 * for the current one.
 */
using System.Collections;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using Data;
using MyGUI.CommonDlg;
using UnityEngine;
using AppLogic.MainScene.ScoreMall;
using CppMsg;
using AppLogic.MainScene.Integral;

public class CustomServerDialogStep3 : GUIBaseWindow, IEnhancedScrollerDelegate
{

    public bool showMainBottomPanel = false;
    public EnhancedScroller myScroller;
    public UnityEngine.UI.Text versionText;
    public UnityEngine.UI.Text label;
    public OnCellClickDelegate onCellClick;
    /// <summary>
    /// Rows for the current section's servers, cleared and refilled by each SetData.
    /// </summary>
    private EnhancedUI.SmallList<ServerScrollerData> _data;

    private AppLogic.MainScene.Common.GuiMainBottomPanel m_GuiMainBottomPanel;
    private CustomChooseServerButtonCellView prefab;
    private SectionScrollerData sdata;
    public float cellHeight = 152f;
    private float offset;
    /// <summary>
    /// The server whose role query is in flight; it is copied to the integral data when a
    /// successful reply arrives, and cleared on each Init.
    /// </summary>
    private ServerScrollerData m_cachedData;
    // Queries that timed out and whose replies have not arrived yet on this app connection; their
    // replies are dropped.
    private int m_staleReplyCount;

    void Awake()
    {
        offset = GetComponent<RectTransform>().rect.width * 2f;
        _data = new EnhancedUI.SmallList<ServerScrollerData>();

        // Listeners live for the whole lifetime of the object, not per Init, and are removed in
        // OnDestroy.
        MessageHelper.AddListener<ServerScrollerData>(MessageName.CustomServerPanelSelectGameServerFinish,
                new MessageHandler<ServerScrollerData>(CustomServerPanelSelectGameServerFinishHandler));

        MessageHelper.AddListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive,
                new MessageHandler<RoleInfoXml>(ScoreMallRoleInfoReceiveHandler));

        MessageHelper.AddListener<int>(MessageName.NetworkConnectLose, OnConnectLost);
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<ServerScrollerData>(MessageName.CustomServerPanelSelectGameServerFinish, CustomServerPanelSelectGameServerFinishHandler);
        MessageHelper.RemoveListener<RoleInfoXml>(MessageName.ScoreMallRoleInfoReceive, ScoreMallRoleInfoReceiveHandler);
        MessageHelper.RemoveListener<int>(MessageName.NetworkConnectLose, OnConnectLost);
    }

    /// <summary>
    /// Replies of a lost app connection never arrive, so no later reply is taken for one of them.
    /// </summary>
    private void OnConnectLost(int nNetworkIndex)
    {
        // Only a loss of the app logic connection clears the counter; other connection indexes are
        // ignored.
        if (Singleton<AppManager>.Instance.appNetwork.CppNetWorkLogicIndex == nNetworkIndex)
        {
            m_staleReplyCount = 0;
        }
    }

    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        m_cachedData = null;
        if (showMainBottomPanel)
        {
            RectTransform mCWindowRectTransform = base.gameObject.GetComponent<RectTransform>();
            if (mCWindowRectTransform != null)
            {
                if (m_GuiMainBottomPanel == null)
                {
                    m_GuiMainBottomPanel = AppLogic.MainScene.Common.GuiMainBottomPanel.AddBottom(mCWindowRectTransform);
                    if (m_GuiMainBottomPanel != null)
                    {
                        m_GuiMainBottomPanel.SelectButton(AppLogic.MainScene.Common.GuiMainBottomPanel.EnumButtomType.MyGame);
                    }
                }
            }
        }
        // The entries are the section id, name, display name, version name and version id as built
        // by CustomChooseSectionButtonCellView. With fewer than five the list is left as it was,
        // and a non-numeric id is logged and skipped.
        if (initInfo != null && initInfo.infos.Count >= 5)
        {
            SectionScrollerData sdata = new SectionScrollerData();
            try
            {
                sdata.id = int.Parse(initInfo.infos[0]);
                sdata.name = initInfo.infos[1];
                sdata.showname = initInfo.infos[2];
                sdata.versionname = initInfo.infos[3];
                sdata.versionId = int.Parse(initInfo.infos[4]);
                SetData(sdata);
            }
            catch (System.Exception e)
            {
                LogModule.Warn("Show GameServer SectionView Excepe:{0}", e.Message);
            }
        }
    }

    private void SetData(SectionScrollerData data)
    {
        sdata = data;
        versionText.text = data.versionname;
        label.text = data.showname;

        _data.Clear();

        GameManager gm = Singleton<GameManager>.Instance;
        int key = data.id;
        if (gm != null)
        {
            // The second argument is true only when the version id is 3.
            List<MyServerXmlData> list = gm.serverListData.GetServersByParentKey(key, data.versionId == 3);
            if (list != null && list.Count > 0)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    MyServerXmlData svr = list[i];
                    _data.Add(new ServerScrollerData()
                    {
                        id = svr.key,
                        name = svr.name,
                        showname = svr.name,
                        versionID = data.versionId,
                        sectionID = key
                    });
                }
            }
        }

        // Rows are shown at once, before the online statistics arrive; SetOnlineStatus redraws
        // them afterwards.
        myScroller.Delegate = this;
        myScroller.ReloadData();
        myScroller.ScrollRect.verticalNormalizedPosition = 1;

        StartCoroutine(SetOnlineStatus());
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return cellHeight;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        if (prefab == null)
        {
            prefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/ServerDialog/CustomChooseServerButton.prefab").GetComponent<CustomChooseServerButtonCellView>();
        }
        CustomChooseServerButtonCellView cview = scroller.GetCellView(prefab) as CustomChooseServerButtonCellView;
        // A cell view of another type comes back from the cast as null and gets no data.
        if(cview != null)
            cview.SetData(_data[dataIndex]);
        return cview;
    }

    private IEnumerator ReloadForOnlineStatus()
    {
        myScroller.ReloadData();
        yield return null;
    }

    /// <summary>
    /// Waits for the config's online status coroutine to finish, then reloads the scroller so that
    /// each cell's SetData reads the new statistics.
    /// </summary>
    private IEnumerator SetOnlineStatus()
    {
        yield return StartCoroutine(Singleton<GameManager>.Instance.serverConfigXML.GetOnlineStatus());
        yield return StartCoroutine(ReloadForOnlineStatus());
    }

    private void CustomServerPanelSelectGameServerFinishHandler(ServerScrollerData data)
    {
        // A click acts only when three things hold: the first step's target is the score-mall
        // actor editor, the editor has a current passport name, and no role query is running. In
        // any other case the click is ignored.
        if(CustomServerDialogStep1.SelectFinishDlg != null && CustomServerDialogStep1.SelectFinishDlg.Equals("GUIScoreMallEditActor"))
        {
            string playerName = AppLogic.MainScene.ScoreMall.GUIScoreMallEditActor.m_CurrOperPassportInfo.passportName;
            if (!string.IsNullOrEmpty(playerName))
            {
                if (!MsgIntegral.isQueryingRoleInfo)
                {
                    // The server is cached before the query is sent so that the reply handler can
                    // pair them, and the wait dialog with its timeout is shown first.
                    m_cachedData = data;
                    ND.ShowWaitWithTimeoutCallback(ND.GET_STR(20087), MsgIntegralQueryRoleInfoTimeout);
                    MsgIntegral.SendMsgQueryRoleInfoC2S(data.versionID, data.id, playerName);
                }
            }
        }
    }

    private void MsgIntegralQueryRoleInfoTimeout(GuiCommonDlg.EnumCommonDlgResult enumresult)
    {
        // On timeout the query flag is cleared, so another server can be tried, and the late
        // reply of this query is counted so it is not paired with a later selection.
        MsgIntegral.isQueryingRoleInfo = false;
        m_staleReplyCount++;
    }

    private void ScoreMallRoleInfoReceiveHandler(RoleInfoXml roleInfo)
    {
        // Each timed-out query owes one reply, so after two timeouts the next two replies are
        // dropped and the third is handled.
        if (m_staleReplyCount > 0)
        {
            m_staleReplyCount--;
            return;
        }

        // An inactive dialog ignores the reply without touching the wait dialog or the cached
        // data.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        ND.CloseWait();
        // An iError of 0 is success: the role info and cached server are stored, then the actor
        // editor is opened with a single "CallbackFromServerSelection" entry.
        if (roleInfo.iError == 0)
        {
            Singleton<AppManager>.Get().integralData.cachedTempRoleInfo = roleInfo;
            Singleton<AppManager>.Get().integralData.cachedServerData = m_cachedData;
            CppMsgStrInfo initInfo = new CppMsgStrInfo();
            initInfo.infos.Add("CallbackFromServerSelection");
            AppLogic.AppMainScene.ShowAppCommonDlg(AppLogic.AppMainScene.EnumSubDlgAppCommon.ScoreMallEditActor, initInfo,
                            AppLogic.AppMainScene.EnumSubDlgAppCommon.ScoreMallPlaceOrder);
        }
        else
        {
            // Each listed error code shows its own tip string; any other non-zero code shows
            // nothing.
            switch (roleInfo.iError)
            {
                case -1000:
                    ND.ShowTip(ND.GET_STR(20118));
                    break;
                case -1001:
                    ND.ShowTip(ND.GET_STR(20119));
                    break;
                case -1002:
                    ND.ShowTip(ND.GET_STR(20120));
                    break;
                case -1003:
                    ND.ShowTip(ND.GET_STR(20121));
                    break;
                case 6:
                    ND.ShowTip(ND.GET_STR(20122));
                    break;
                case -3:
                    ND.ShowTip(ND.GET_STR(20126));
                    break;
                case -2:
                    ND.ShowTip(ND.GET_STR(20125));
                    break;
                case -1:
                    ND.ShowTip(ND.GET_STR(20124));
                    break;
                case 7:
                    ND.ShowTip(ND.GET_STR(20123));
                    break;
                case -123123:
                    ND.ShowTip(ND.GET_STR(20128));
                    break;
                case -114114:
                    ND.ShowTip(ND.GET_STR(20129));
                    break;
                case -115115:
                    ND.ShowTip(ND.GET_STR(20130));
                    break;
                case 110119:
                    ND.ShowTip(ND.GET_STR(20127));
                    break;
                default:
                    break;
            }
        }
    }

    public delegate void OnCellClickDelegate(ServerScrollerData data);
}
