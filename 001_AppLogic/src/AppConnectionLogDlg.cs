/*
 * Builds and drives the connection-log screen for one chosen passport, with a pull-to-refresh
 * gesture on its scroll view. Choosing a passport clears the list, loads its cached records and
 * sends queries; a LoginRecordReceived message for that passport then rebuilds the list from the
 * shared login record data. The list is rebuilt with date and year separators followed by one item
 * per record. Drag callbacks move the scroll view's top edge and resize a refresh tip. Releasing
 * past the threshold sends new queries. OnUpdate collapses the tip once a reply has arrived and at
 * least intervalTime has passed since the refresh started.
 */
using AppLogic.MainScene.Passport;
using AppLogic.MainScene.ConnectionLog;
using CppMsg;
using MyGUI.CommonDlg;
using NetMsg;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Dialog window whose lists are rebuilt from scratch on each refresh: ClearAll destroys every row
/// before UpdateUI instantiates new ones.
/// </summary>
public class AppConnectionLogDlg : GUIBaseWindow
{
    /// <summary>
    /// Prefab component, loaded on first use by AddLogItem and then reused for every row.
    /// </summary>
    private AppConnectionLogItem  _logItemPrefab;

    public Transform     contentNode;


    /// <summary>
    /// Separator GameObjects (date and year) created by AddSpliter and AddYearSpliter, kept only so
    /// ClearAll can destroy them.
    /// </summary>
    private List<GameObject> spliterPool = new List<GameObject>();
    /// <summary>
    /// Log row components created by AddLogItem; ClearAll destroys their GameObjects.
    /// </summary>
    private List<AppConnectionLogItem>   logPool = new List<AppConnectionLogItem>();

    /// <summary>
    /// Shared separator prefab, lazily loaded by whichever of AddSpliter or AddYearSpliter runs
    /// first.
    /// </summary>
    private AppConnectionLogSpliter _spliter;

    public ScrollRect scrollRect;
    public ScrollRectDelegate scrollRectDelegate;
    public RectTransform refreshTip;
    
    public AppConnectionLogInformationDlg infoDlg;


    public GUIConnectionLogPassportInfo guiCurrPassportInfo;
    public GUIConnectionLogPassportList guiPassportList;

    public RectTransform passportInfoRT;
    public RectTransform passportListRT;
 
    public Image arrow;
    public Text pullrefreshText;
    public Text lastdateText;

    public GameObject noRecord;

    public RectTransform contentPanel;
    public RectTransform userPanel;
    /// <summary>
    /// Holds the panel's starting anchored y position, so ChangePanelsHeight can offset from it and
    /// restore it.
    /// </summary>
    float contentPanelOriginalHeight = 0;

    /// <summary>
    /// Passport whose records are shown; null after Leave, which makes OnEndDrag return early and
    /// LoginRecordReceived ignore every message.
    /// </summary>
    private CppMsgPassportInfo m_CurrOperPassportInfo;
    /// <summary>
    /// Name captured when a query is sent; used to read and set the per-passport "receiving" flag
    /// in the login record data.
    /// </summary>
    private string strRequestingPassportName;

    /// <summary>
    /// Default texts, replaced in Awake by configured strings when a string config exists.
    /// </summary>
    private string m_LastUpdateTag = "上次更新:";
    private string m_Pull = "下拉刷新...";
    private string m_Release = "释放刷新...";

    /// <summary>
    /// Wires the drag callbacks and the passport-info click handler, and records the layout
    /// baselines used later. scrollRectValue is the scroll view's resting top offset: every drag
    /// and move-back animation measures from it.
    /// </summary>
    void Awake()
    {
        GameContent.Config.StrDefConfig strConfig = Singleton<GameContents>.Get().strDefConfig;
        if (strConfig != null)
        {
            m_Pull = strConfig.GetStrById(20010);
            m_Release = strConfig.GetStrById(20011);
            m_LastUpdateTag = strConfig.GetStrById(20012);
        }
        
        scrollRectDelegate.onBeginDrag = OnBeginDrag;
        scrollRectDelegate.onEndDrag = OnEndDrag;
        scrollRectDelegate.onDrag = OnDrag;

        guiCurrPassportInfo.onClicked = ChangePanelsHeight;

        contentPanelOriginalHeight = contentPanel.anchoredPosition.y;

        if (infoDlg != null)
        {
            infoDlg.gameObject.SetActive(false);
        }

        // Paired with the RemoveListener in OnDestroy, so a destroyed dialog stops receiving
        // record messages.
        MessageHelper.AddListener<string>(MessageName.LoginRecordReceived, LoginRecordReceived);
        scrollRectValue = scrollRect.GetComponent<RectTransform>().offsetMax.y;
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<string>(MessageName.LoginRecordReceived, LoginRecordReceived);
    }

    public void Init()
    {
        if (infoDlg != null)
        {
            infoDlg.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only a message naming the passport currently shown triggers a rebuild; any other name is
    /// ignored. Setting isReceived lets OnUpdate collapse the refresh tip on a later frame.
    /// </summary>
    void LoginRecordReceived(string arg)
    {
        if (m_CurrOperPassportInfo == null || string.IsNullOrEmpty(m_CurrOperPassportInfo.passportName))
        {
            return;
        }

        if (!m_CurrOperPassportInfo.passportName.Equals(arg))
        {
            return;
        }

        UpdateUI();

        isReceived = true;
    }
    
    void Start()
    {
        
    }

    /// <summary>
    /// Closes the passport dropdown when the user clicks or ends a touch outside both passport
    /// rects, while either rect is visible. It also collapses the refresh tip once a reply has come
    /// in and more than intervalTime seconds have passed since reflashTime. A new drag clears
    /// isReceived, which cancels that pending collapse.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();

        if (Input.GetMouseButtonDown(0) || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended)
        {
            if (passportInfoRT.gameObject.activeInHierarchy || passportListRT.gameObject.activeInHierarchy)
            {
                if (!RectTransformUtility.RectangleContainsScreenPoint(passportInfoRT, Input.mousePosition) && !RectTransformUtility.RectangleContainsScreenPoint(passportListRT, Input.mousePosition))
                {                
                    CloseMenuInner();
                }
            }
        }

        if(isReceived && Time.realtimeSinceStartup - reflashTime > intervalTime)
        {
            ReflashInfo();
        }
        
    }

    void CloseMenuInner()
    {
        guiCurrPassportInfo.HidePassportList();
    }

    /// <summary>
    /// When flag is false, moves the content panel down by one user-panel height for every bound
    /// passport after the first. For example, 3 passports and a 100-unit panel give an offset of
    /// 200 below the original y. Any other value restores the original position.
    /// </summary>
    void ChangePanelsHeight(bool flag)
    {
        if (flag == false)
        {
            float needOffset = (userPanel.rect.height) * (PassportInfoMgr.Instance.GetBingPassportCount() - 1);
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight - needOffset);
        }
        else
        {
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight);
        }
    }

    /// <summary>
    /// Destroys every row and separator and empties both pools; Unity destroys objects at the end
    /// of the frame, so rows added in the same frame are not affected.
    /// </summary>
    void ClearAll()
    {
        for (int i = 0; i < logPool.Count; i++)
        {
            GameObject.Destroy(logPool[i].gameObject);
        }
        logPool.Clear();

        for (int i = 0; i < spliterPool.Count; i++)
        {
            GameObject.Destroy(spliterPool[i].gameObject);
        }
        spliterPool.Clear();
    }

    /// <summary>
    /// Rebuilds the list from the stored records of the current passport, in stored order. The
    /// first record always opens a date group. A later record opens a new group only when its date
    /// is strictly earlier than the current group's date; otherwise it joins that group. A year
    /// separator is added before a group whose year is earlier than the previous group's year. For
    /// example, records from today, today, and a day last year give a date header, two rows, then a
    /// year header, a date header and one row. Only the first row is marked online.
    /// </summary>
    void UpdateUI()
    {
        ClearAll();
       
        var lastDate = DateTime.Now.Date;

        List<LoginRecordLog> list = null;
        if (AppManager.Instance.loginRecordData.LoginRecordDic.TryGetValue(m_CurrOperPassportInfo.passportName, out list) && list != null && list.Count > 0)
        {
            noRecord.SetActive(false);

            for (int i = 0; i < list.Count; i++)
            {
                var msg = list[i];
                if (i == 0)
                {
                    lastDate = Base.TimeStamp.StampToDateTime(msg.loginTimestamp.ToString()).Date;
                    // The first group gets a year header only when it is older than the current
                    // local year.
                    if (lastDate.Year < System.DateTime.Now.Year)
                    {
                        AddYearSpliter(lastDate.Year);
                    }
                    AddSpliter(msg.loginTimestamp.ToString());
                }
                else
                {
                    var currDate = Base.TimeStamp.StampToDateTime(msg.loginTimestamp.ToString()).Date;

                    if (currDate < lastDate)
                    {
                        if (currDate.Year < lastDate.Year)
                        {
                            AddYearSpliter(currDate.Year);
                        }

                            AddSpliter(msg.loginTimestamp.ToString());
                        lastDate = currDate;
                    }
                }
                AddLogItem(msg, (i == 0));
            }
        }
        else
        {
            noRecord.SetActive(true);
        }

        // Stored as text and shown after m_LastUpdateTag by ShowRefreshTip, Pull and Release.
        PlayerPreferenceData.ConnectionLogLastUpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>
    /// Loads the cached records for the current passport and marks it as receiving. It then sends
    /// two queries, one with 0 and one with 1 as the third argument. Each starts from the last
    /// stored log time for that value, so only newer records are requested.
    /// </summary>
    void RefreshAndQueryData()
    {
        if (m_CurrOperPassportInfo != null)
        {
            strRequestingPassportName = m_CurrOperPassportInfo.passportName;
            AppManager.Instance.loginRecordData.LoadFileByPassportName(this.strRequestingPassportName);
            AppManager.Instance.loginRecordData.SetIsReceivingMessageByName(this.strRequestingPassportName, true);
            var userTime = AppManager.Instance.loginRecordData.GetLastLogTimeByPassportName(m_CurrOperPassportInfo.passportName);
            MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, RecordType.RecordType_online, 0, userTime);
            var autoTime = AppManager.Instance.loginRecordData.GetLastLogTimeByPassportName(m_CurrOperPassportInfo.passportName, 1);
            MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, RecordType.RecordType_online, 1, autoTime);
        }
    }

    /// <summary>
    /// Hides the passport list and selects a passport, which also sends queries. It then scrolls to
    /// the top and shows the refresh tip until the first reply arrives.
    /// </summary>
    public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);


        guiPassportList.gameObject.SetActive(false);

        guiCurrPassportInfo.Init();
        ReflashPassportInfo();

        scrollRect.verticalNormalizedPosition = 1.0f;

        ShowRefreshTip();

        noRecord.SetActive(false);
    }

    /// <summary>
    /// Opens the tip at 120 units and sets the scroll view's top offset to -270, which is the same
    /// limit OnDrag uses for a full pull. It also restarts the reflashTime clock that OnUpdate uses
    /// for collapsing.
    /// </summary>
    void ShowRefreshTip()
    {
        RefreshTipChangeHeight(120f);
        ScrollRectChangePos(-270f);
        scrollRect.GetComponent<RectTransform>().offsetMin = new Vector2(scrollRect.GetComponent<RectTransform>().offsetMin.x, 0f);
        pullrefreshText.text = ND.GET_STR(10060);
        reflashTime = Time.realtimeSinceStartup;

        // The last-update line is hidden until UpdateUI has stored a date at least once.
        if (PlayerPreferenceData.ConnectionLogLastUpdateDate == null)
        {
            lastdateText.gameObject.SetActive(false);
        }
        else
        {
            lastdateText.gameObject.SetActive(true);
            lastdateText.text = m_LastUpdateTag + PlayerPreferenceData.ConnectionLogLastUpdateDate;
        }
    }

    public override void Leave()
    {
        m_CurrOperPassportInfo = null;
    }

    /// <summary>
    /// Sends a single query for the current passport, with 0 as the third and fourth arguments,
    /// independent of the passport shown in the dialog.
    /// </summary>
    public void Initalize()
    {
        if (PassportInfoMgr.Instance.GetCurrPassport() != null)
        {
            MsgLoginRecord.SendQuery(PassportInfoMgr.Instance.GetCurrPassport().passportName, RecordType.RecordType_online, 0, 0);
        }
    }
    /// <summary>
    /// Any exception while creating a row is logged and swallowed, so one bad record skips its row
    /// but the UpdateUI loop continues. A row without the component is destroyed only if it is in
    /// logPool, so it is added only when SetData ran.
    /// </summary>
    void AddLogItem(LoginRecordLog msg, bool flag)
    {
        try
        {
            if(_logItemPrefab == null)
            {
                _logItemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AppConnectionLog/AppConnectionLogItem.prefab").GetComponent<AppConnectionLogItem>();
            }
            GameObject g = GameObject.Instantiate(_logItemPrefab.gameObject);
            g.transform.SetParent(contentNode);
            g.transform.localScale = Vector3.one;
            var component = g.GetComponent<AppConnectionLogItem>();
            if(component != null)
            {
                component.SetData(msg.serverName, msg.ip, msg.loginTimestamp.ToString(), msg.loginDevice, msg.location, flag, msg.passportName, msg.deviceModel, msg.logChannel);
                // Row clicks open the detail dialog for that row.
                component.onClick = ShowInfo;
                logPool.Add(component);
            }
        }
        catch (Exception exception)
        {
            LogModule.LogDebug("AddLogItem Exception:{0}, StackTrace:{1}", exception.ToString(), exception.StackTrace);
        }
    }

    /// <summary>
    /// Date separator for the record timestamp; the separator itself decides between a relative
    /// label and month/day.
    /// </summary>
    void AddSpliter(string time)
    {
        var dt = Base.TimeStamp.StampToDateTime(time);
        if (_spliter == null)
        {
            _spliter = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AppConnectionLog/SpliterText.prefab").GetComponent<AppConnectionLogSpliter>();
        }
        GameObject g = GameObject.Instantiate(_spliter.gameObject);
        g.transform.SetParent(contentNode);
        g.transform.localScale = Vector3.one;

        var component = g.GetComponent<AppConnectionLogSpliter>();
        component.SetData(dt);
        spliterPool.Add(g);
    }

    void AddYearSpliter(int value)
    {
        if (_spliter == null)
        {
            _spliter = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AppConnectionLog/SpliterText.prefab").GetComponent<AppConnectionLogSpliter>();
        }
        GameObject g = GameObject.Instantiate(_spliter.gameObject);
        g.transform.SetParent(contentNode);
        g.transform.localScale = Vector3.one;

        var component = g.GetComponent<AppConnectionLogSpliter>();
        component.SetYear(value);
        spliterPool.Add(g);
    }
    



    /// <summary>
    /// Every new drag starts in the "pull" state with no distance and clears isReceived. This stops
    /// OnUpdate from collapsing the tip in the middle of a gesture.
    /// </summary>
    public void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        isReleaseFlagShow = false;
        isTopDrag = false;
        isReceived = false;
        fDelta = 0f;
        Pull();
    }

    private float fDelta;
    private float fStartPos;

    private bool isReleaseFlagShow = false;
    /// <summary>
    /// After a release past the threshold, new queries are sent unless the passport is already
    /// marked as receiving. The tip stays open until OnUpdate sees a reply. A short pull animates
    /// the tip and scroll view back to rest.
    /// </summary>
    public void OnEndDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (m_CurrOperPassportInfo == null)
            return;

        scrollRect.vertical = true;
        if (isReleaseFlagShow)
        {
            if (!AppManager.Instance.loginRecordData.GetIsReceivingMessageByName(this.strRequestingPassportName))
            {
                AppManager.Instance.loginRecordData.SetIsReceivingMessageByName(this.strRequestingPassportName, true);
                var userTime = AppManager.Instance.loginRecordData.GetLastLogTimeByPassportName(m_CurrOperPassportInfo.passportName);
                MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, RecordType.RecordType_online, 0, userTime);
                var autoTime = AppManager.Instance.loginRecordData.GetLastLogTimeByPassportName(m_CurrOperPassportInfo.passportName, 1);
                MsgLoginRecord.SendQuery(m_CurrOperPassportInfo.passportName, RecordType.RecordType_online, 1, autoTime);
            }

            reflashTime = Time.realtimeSinceStartup;
            pullrefreshText.text = ND.GET_STR(10060);

        }
        else
        {
            RefreshTipMoveback();
            ScrollRectMoveback();
            isTopDrag = false;
        }
    }

    bool isTopDrag = false;
    bool isReceived = false;//是否收到消息
    float scrollRectValue = 0f;

    /// <summary>
    /// Only acts while the content is pulled below its top (local y &lt; 0). fStartPos is set so
    /// fDelta starts at -scrollRectValue, which makes the tip height fDelta + scrollRectValue begin
    /// at 0. fDelta is clamped to the range -scrollRectValue to 270; reaching 270 switches to
    /// Release. For example, with scrollRectValue -100, a 170-pixel pull gives fDelta 270,
    /// offsetMax.y -270 and tip height 170.
    /// </summary>
    public void OnDrag(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (contentNode.localPosition.y < 0f)  
        {
            if (!isTopDrag)
            {
                fStartPos = eventData.position.y - scrollRectValue;
                isTopDrag = true;
            }
            fDelta = fStartPos - eventData.position.y;

            if (fDelta < -scrollRectValue)
                fDelta = -scrollRectValue;

            if (fDelta < 270f)
                Pull();
            else 
            {
                fDelta = 270f;
                Release();
            }

            scrollRect.GetComponent<RectTransform>().offsetMax = new Vector2(0f, -fDelta);
            RefreshTipChangeHeight(fDelta + scrollRectValue);
        }
        else 
        {                
            // Once the content scrolls back above its top during the same drag, the top offset is
            // raised by the content's position, but never past scrollRectValue, and the tip
            // shrinks to match.
            if (isTopDrag)
            {
                Pull();
                float value = scrollRect.GetComponent<RectTransform>().offsetMax.y + contentNode.localPosition.y;
                if (value > scrollRectValue)
                    value = scrollRectValue;

                scrollRect.GetComponent<RectTransform>().offsetMax = new Vector2(0f, value);
                RefreshTipChangeHeight(scrollRectValue - scrollRect.GetComponent<RectTransform>().offsetMax.y);
            }
        }
    }

    void Pull()
    {
        arrow.transform.localRotation = Quaternion.Euler(Vector3.zero);
        pullrefreshText.text = m_Pull;
        lastdateText.text = m_LastUpdateTag + PlayerPreferenceData.ConnectionLogLastUpdateDate;
        isReleaseFlagShow = false;
    }
    /// <summary>
    /// The guard makes the arrow flip and label change happen only once per crossing of the
    /// threshold, not on every drag frame.
    /// </summary>
    void Release()
    {
        if (!isReleaseFlagShow)
        {
            arrow.transform.localRotation = Quaternion.Euler(Vector3.forward * 180);
            pullrefreshText.text = m_Release;
            lastdateText.text = m_LastUpdateTag + PlayerPreferenceData.ConnectionLogLastUpdateDate;
            isReleaseFlagShow = true;
        }
    }

    void RefreshTipChangeHeight(float value)
    {
        refreshTip.sizeDelta = new Vector2(refreshTip.sizeDelta.x, value);
    }

    /// <summary>
    /// iTween calls RefreshTipChangeHeight by its name on each animation step, so renaming that
    /// method would silently stop the animation.
    /// </summary>
    void RefreshTipMoveback()
    {
        iTween.ValueTo(this.gameObject, iTween.Hash("from", refreshTip.sizeDelta.y, "to", 0, "time", 0.4f, "easetype", iTween.EaseType.easeOutSine, "onupdate", "RefreshTipChangeHeight"));
    }

    void ShowInfo(AppConnectionLogItem item)
    {
        infoDlg.SetData(item);
        infoDlg.gameObject.SetActive(true);
    }

    /// <summary>
    /// Does nothing while the dialog is inactive. With at least one bound passport it re-fetches
    /// the shown passport by name, which gives null if that passport is no longer found. It then
    /// falls back to the current passport and then to the passport at index 0, and selects the
    /// result. With none bound it shows a message whose OK button leaves the dialog.
    /// </summary>
    void ReflashPassportInfo()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (PassportInfoMgr.Instance.GetBingPassportCount() >= 1)
        {
            if (m_CurrOperPassportInfo != null)
            {
                m_CurrOperPassportInfo = PassportInfoMgr.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
            }
            if (m_CurrOperPassportInfo == null)
            {
                m_CurrOperPassportInfo = PassportInfoMgr.Instance.GetCurrPassport();
                if (m_CurrOperPassportInfo == null)
                {
                    m_CurrOperPassportInfo = PassportInfoMgr.Instance.GetInfo(0);
                }
            }
            if (m_CurrOperPassportInfo != null)
            {
                TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
            }
        }
        else
        {
            GuiCommonDlg.Instance.dlgOk.ShowMsg(10180, DoReturn, "");
        }
    }

    /// <summary>
    /// Static entry point that finds the dialog instance in the scene and switches its passport;
    /// does nothing when no instance exists.
    /// </summary>
    public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
    {
        var temp = UnityEngine.Object.FindObjectOfType(typeof(AppConnectionLogDlg)) as AppConnectionLogDlg;
        if (temp != null)
        {
            temp.TempleChangeCurrPassportInner(info);
        }
    }

    /// <summary>
    /// Switching passports clears the rows right away, so the old passport's records are never
    /// shown under the new one. It then queries again and reopens the refresh tip.
    /// </summary>
    void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
    {
        m_CurrOperPassportInfo = info;

        guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo);

        guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);

        guiCurrPassportInfo.HidePassportList();

        ClearAll();
      
        RefreshAndQueryData();
        ShowRefreshTip();
    }

    void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            BtnReturnClick();
        }
    }

    /// <summary>
    /// Resets the gesture state and animates the tip to 0 and the scroll view back to its resting
    /// top offset.
    /// </summary>
    void ReflashInfo()
    {
        isReleaseFlagShow = false;
        isTopDrag = false;
        isReceived = false;
        RefreshTipMoveback();
        ScrollRectMoveback();
    }

    float reflashTime = 0f;
    float intervalTime = 0.5f;
    void ScrollRectChangePos(float value)
    {
        scrollRect.GetComponent<RectTransform>().offsetMax = new Vector2(scrollRect.GetComponent<RectTransform>().offsetMax.x, value);
    }
    /// <summary>
    /// Also driven by iTween by method name, through ScrollRectChangePos.
    /// </summary>
    void ScrollRectMoveback()
    {
        iTween.ValueTo(this.gameObject, iTween.Hash("from", scrollRect.GetComponent<RectTransform>().offsetMax.y, "to", scrollRectValue, "time", 0.4f, "easetype", iTween.EaseType.linear, "onupdate", "ScrollRectChangePos"));
    }
}
