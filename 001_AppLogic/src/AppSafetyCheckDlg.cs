/*
 * Runs an animated security check for one bound passport account and shows its result. A passport
 * is chosen through Init, the PassportInfoHadReflash message or TempleChangeCurrPassport. If the
 * exam manager reports that no check is needed, all seven items are shown at once from cached
 * data; otherwise SendQuery resets the view and requests fresh data. Once PassportExamHadReflash
 * names the current passport, LateUpdate reveals one item every CheckDeltaTime seconds through
 * ShowCheckItem, which tweens the progress number and level bar. After the seventh item it waits
 * one more interval before ShowCheckResult moves failed items into a suggested group and sets
 * backgrounds, with item views pooled in itemList across runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using AppLogic;
using AppLogic.MainScene.AppSafetyCheck;
using AppLogic.MainScene.Passport;

using MyGUI;
using MyGUI.CommonDlg;

using CppMsg;


public class AppSafetyCheckDlg : GUIBaseWindow
{
    public RectTransform progressPanel;
    public RectTransform progressingPanel;
    public RectTransform contentPanel;
    public RectTransform itemListContentPanel;
    public RectTransform userPanel;
    public GameObject completePanel;
    public RectTransform rotatingSprite;
    public Image levelImage;
    public Image levelResultImage0;
    public Image levelResultImage1;
    public Image levelResultImage2;
    public Text progressText;
    public Text problemsCountText;
    public Text suggestText;
    public Text checkingText;
    public GUISafetyCheckPassportInfo guiCurrPassportInfo;
    public GUISafetyCheckPassportList guiPassportList;
    public RectTransform passportInfoRT;
    public RectTransform passportListRT;

    private GameObject _accountListItemPrefab;
    /// <summary>
    /// Loaded from resources on first access and cached, so every later item view is instantiated
    /// from the same asset.
    /// </summary>
    public GameObject Prefab
    {
        get
        {
            if (_accountListItemPrefab == null)
            {
                _accountListItemPrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/AppMainScene/AppSafetyCheck/SafeCheckItem.prefab");
            }
            return _accountListItemPrefab;
        }
    }

    /// <summary>
    /// Original anchored y positions, read once in Awake; ChangePanelsHeight offsets the content
    /// panel from its stored value.
    /// </summary>
    private float progressPanelOriginalHeight;
    private float contentPanelOriginalHeight;
    /// <summary>
    /// Passport being checked; every exam lookup and the exam message filter use its passportName.
    /// Null until ReflashPassportInfo or TempleChangeCurrPassportInner sets it.
    /// </summary>
    private CppMsgPassportInfo m_CurrOperPassportInfo;

    /// <summary>
    /// Pool of item views, filled lazily; index i holds the view for item ID i+1 once created, and
    /// views are hidden rather than destroyed between runs.
    /// </summary>
    List<AppSafetyCheckItem> itemList;
    /// <summary>
    /// isRefreshing is true from SendQuery until the seventh item is shown and gates the timed
    /// reveal in LateUpdate.
    /// </summary>
    bool isRefreshing = false;
    bool isDataReceived = false;    //数据是否请求成功
    bool isCheckFinished = false;   //检查是否完成

    /// <summary>
    /// Reset by ResetUI; checkedCount runs from 1 to TotalCheckCount and doubles as the item ID
    /// passed to SetData.
    /// </summary>
    ushort checkedCount = 0;    //检查完成的条目
    ushort checkedNotPassCount = 0; //检查没有通过的条目
    ushort checkedPassCount = 0;    //检查已经通过的条目

    /// <summary>
    /// fTime samples realtimeSinceStartup, so item pacing ignores Time.timeScale, while
    /// fCheckFinishTime sums scaled Time.deltaTime for the final delay.
    /// </summary>
    float fTime = 0f;   //计时器
    float fCheckFinishTime = 0f;    //检查完成之后显示分值变化

    /// <summary>
    /// Matches the item IDs 1 to 7 named by the SECURITY_PASSWORD constants; the reveal loops and
    /// the progress fraction both use it.
    /// </summary>
    const short TotalCheckCount = 7;    //总检查次数
    public const uint SECURITY_PASSWORD_PWD = 1;                //密码安全性
    public const uint SECURITY_PASSWORD_QUESTION = 2;           //安全问题
    public const uint SECURITY_PASSWORD_BIND_PHONE = 3;         //安全手机
    public const uint SECURITY_PASSWORD_BIND_MAIL = 4;          //安全邮箱
    public const uint SECURITY_PASSWORD_IDENTITY_REMIND = 5;    //身份证
    public const uint SECURITY_PASSWORD_LOCK_INSTRUCTION = 6;   //账户锁
    public const uint SECURITY_PASSWORD_SETTING = 7;            //安全密码
    /// <summary>
    /// Seconds between revealed items, also the pause before the result panel and the duration
    /// passed to each item's Show.
    /// </summary>
    const float CheckDeltaTime = 1.5F; //检查项目之间的时间差

    /// <summary>
    /// Last values written by ChangeProgress and ChangeLevel, used as the start of the next tween
    /// so the bars continue from what is displayed.
    /// </summary>
    float nowValue = 0f;    //记录ProgressText中展示的值
    float nowLevelValue = 0f;   //记录levelImage中展示的值

    bool isCurrentItemPassed;    //记录检查项是否合格
    /// <summary>
    /// isShowStart lets LateUpdate record fReferenceTime only on the first frame after data
    /// arrives; ShowCheckItem then moves fReferenceTime forward after each reveal.
    /// </summary>
    bool isShowStart = false;   //开始检查安全码
    float fReferenceTime = 0; //记录开始检测的参考时间
    /// <summary>
    /// Item revealed most recently; it receives LoadFinish when the next one appears, and ResetUI
    /// clears it.
    /// </summary>
    private AppSafetyCheckItem lastItem;

    /// <summary>
    /// Child indices under itemListContentPanel: header text goes to 1 and each inserted item to 2,
    /// so the newest inserted item sits directly below the text.
    /// </summary>
    const int textSiblingIndex = 1;
    const int itemSiblingIndex = 2;

    //可能出现在Header位置的Text依次是；检测不通过的条数、未通过检测信息、已经通过检测信息，
    //可能出现在Footer位置的Item依次是；该手机安全性等级、建议修改的选项
    AppLogic.MainScene.AppSafetyCheck.PassportExamData currentPassportExamData;

    /// <summary>
    /// Registers the panel-shift callback and both message listeners; OnDestroy removes the same
    /// listeners so messages stop reaching a destroyed dialog.
    /// </summary>
    void Awake()
    {
        guiCurrPassportInfo.onClicked = ChangePanelsHeight;

        progressPanelOriginalHeight = progressPanel.anchoredPosition.y;
        contentPanelOriginalHeight = contentPanel.anchoredPosition.y;

        MessageHelper.AddListener<string>(MessageName.PassportExamHadReflash, OnPassportExamHadReflash);
        MessageHelper.AddListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);     
    }

    void OnDestroy()
    {
        MessageHelper.RemoveListener<string>(MessageName.PassportExamHadReflash, OnPassportExamHadReflash);
        MessageHelper.RemoveListener(MessageName.PassportInfoHadReflash, ReflashPassportInfo);
    }

    /// <summary>
    /// Closes the passport list when the user clicks or taps outside both the info and list rects.
    /// A mouse press counts whether or not those rects are active; a finished touch counts only
    /// while one of them is active.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();

        if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && (passportInfoRT.gameObject.activeInHierarchy || passportListRT.gameObject.activeInHierarchy)))
        {
            if (!(RectTransformUtility.RectangleContainsScreenPoint(passportInfoRT, Input.mousePosition) || RectTransformUtility.RectangleContainsScreenPoint(passportListRT, Input.mousePosition)))
            {
                CloseMenuInner();
            }
        }
    }
    private void CloseMenuInner()
    {
        guiCurrPassportInfo.HidePassportList();
    }
    /// <summary>
    /// Marks data as arrived only when the refreshed exam belongs to the current passport; exams
    /// for other passports are ignored and the run keeps waiting.
    /// </summary>
    private void OnPassportExamHadReflash(string strPassportName)
    {
        if (m_CurrOperPassportInfo != null && strPassportName == m_CurrOperPassportInfo.passportName)
        {
            isDataReceived = true;
        }
    }

    /// <summary>
    /// While refreshing, the spinner turns at 150 degrees per second and, once data has arrived,
    /// one item is shown per CheckDeltaTime elapsed since fReferenceTime.
    /// </summary>
    void LateUpdate()
    {
        if (isRefreshing)
        {
            rotatingSprite.Rotate(Vector3.back, Time.deltaTime * 150, Space.World);

            if (isDataReceived && !isShowStart)
            {
                isShowStart = true;
                fReferenceTime = Time.realtimeSinceStartup;
            }
            if (isDataReceived && checkedCount < TotalCheckCount)
            {
                fTime = Time.realtimeSinceStartup;
                // Whole intervals since the last reveal. Example: 3.2 s after the reference,
                // floor(3.2 / 1.5) = 2, so two items are shown in this frame; the loop stops early
                // at the seventh.
                int count = Mathf.FloorToInt((fTime - fReferenceTime) / CheckDeltaTime);
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        ShowCheckItem();
                        if (checkedCount >= TotalCheckCount)
                        {
                            break;
                        }
                    }
                }
            }
        }

        // After the seventh item the spinner keeps turning for one more CheckDeltaTime, then the
        // flag is cleared so the result is shown only once.
        if (isCheckFinished)
        {
            rotatingSprite.Rotate(Vector3.back, Time.deltaTime * 150, Space.World);
            fCheckFinishTime += Time.deltaTime;

            if (fCheckFinishTime > CheckDeltaTime)
            {
                fCheckFinishTime = 0f;
                isCheckFinished = false;
                ShowCheckResult();
            }
        }

    }
    /// <summary>
    /// With flag false the content panel is lowered by one userPanel height per bound passport
    /// beyond the first, e.g. height 80 with 3 passports moves it down 160; with flag true it
    /// returns to the position saved in Awake.
    /// </summary>
    void ChangePanelsHeight(bool flag)
    {
        if (!flag)
        {
            float targetHeight = userPanel.rect.height * (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() - 1);
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight - targetHeight);
        }
        else
        {
            contentPanel.anchoredPosition = new Vector2(contentPanel.anchoredPosition.x, contentPanelOriginalHeight);
        }
    }
    #region SendQuery
    /// <summary>
    /// Starts a fresh run: clears the view and cached exam data, arms the reveal in LateUpdate and
    /// waits for PassportExamHadReflash. With no current passport no query is sent, so the run
    /// stays waiting.
    /// </summary>
    public void SendQuery()
    {
        ResetUI();

        currentPassportExamData = null;

        isRefreshing = true;
        isCheckFinished = false;
        isDataReceived = false;

        if (m_CurrOperPassportInfo != null)
        {
            MsgPassportExam.SendQuery(m_CurrOperPassportInfo.passportName);
        }
    }
    #endregion
    #region ShowCheckItem

    /// <summary>
    /// Reveals the next item: takes or creates its pooled view, fills it for the current passport,
    /// updates the pass and not-pass counts and tweens progress and level toward the new totals.
    /// Called from LateUpdate once per elapsed interval.
    /// </summary>
    void ShowCheckItem()
    {
        checkedCount++;

        if (itemList == null)
        {
            itemList = new List<AppSafetyCheckItem>();
        }

        // Exam data is fetched once per run and cached; SendQuery and ResetUI clear it so a new
        // run reads fresh data.
        if (currentPassportExamData == null)
        {
            currentPassportExamData = Singleton<PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        }

        AppSafetyCheckItem listItem = null;

        // The pool holds fewer views than items shown so far, so a new view is created off-screen
        // to the left and parented to the list; otherwise the view already made for this ID is
        // reused.
        if (itemList.Count < checkedCount)
        {
            var listItemClone = (GameObject)Instantiate(Prefab
                , new Vector3(-Screen.width, 0, 0), Quaternion.Euler(Vector3.zero));
            listItemClone.transform.SetParent(itemListContentPanel);
            listItemClone.transform.localScale = Vector3.one;
            listItem = listItemClone.GetComponent<AppSafetyCheckItem>();
            if (listItem)
            {
                itemList.Add(listItem);
            }
        }
        else
        {
            listItem = itemList[checkedCount - 1];
            listItem.gameObject.transform.SetParent(itemListContentPanel);
        }
        // SetData returns whether this item passed.
        isCurrentItemPassed = listItem.SetData(checkedCount, m_CurrOperPassportInfo.passportName);
        
        if (listItem)
        {
            listItem.bItemMovedToSuggestedFlag = false;
            // The previous item is told to finish before the new one starts its Show animation.
            if (lastItem != null)
            {
                lastItem.LoadFinish();
            }
            
            // Inserting at index 2 puts the newest item right below the header text and pushes
            // earlier items down.
            listItem.gameObject.transform.SetSiblingIndex(itemSiblingIndex);
            listItem.Show(CheckDeltaTime, true);
            lastItem = listItem;
        }

        if (isCurrentItemPassed)
        {
            checkedPassCount++;
        }

        // Item 7 is left out of the not-passed count shown in suggestText while checking.
        if (!isCurrentItemPassed && listItem.ItemID != 7)
        {
            checkedNotPassCount++;
            suggestText.text = string.Format(ND.GET_STR(ENDGUISTRING.GUI_SECURITY_CHECK_CHECKED_BUT_NOT_PASS), checkedNotPassCount);
        }

        //在动画过程中重新展示数据的时候，需要停止进度条动画的继续显示
        try
        {
            iTween.StopByName(gameObject, "AppSafetyCheckDlgShowCheckItem");
        }
        catch (System.Exception)
        {
            throw;
        }
        try
        {
            iTween.StopByName(gameObject, "AppSafetyCheckDlgShowCheckItem2");
        }
        catch (System.Exception)
        {
            throw;
        }

        // Progress target is the share of items shown, e.g. 3 of 7 gives about 0.43, displayed as
        // 43 by ChangeProgress.
        float x = checkedCount / (float)TotalCheckCount;
        iTween.ValueTo(gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem",
                "from", nowValue,
                "to", x,
                "time", 0.5f,
                 "onupdate", "ChangeProgress"));

        // With failed checks, the level target is the passed share of the items that can pass,
        // scaled to the account level ceiling (0.33 for level 0, 0.67 for level 1, else 1).
        // Example: 2 failed, level 1, 3 passed so far gives 3 / 5 × 0.67 ≈ 0.40.
        if (currentPassportExamData.nNotPasscont > 0)   //当用户所持有的账号有安全漏洞时，需要细化算法
        {
            float value = (float)checkedPassCount / (float)(TotalCheckCount - currentPassportExamData.nNotPasscont);
            //通过所有安全检测的账户等级
            float maxLevelValue = 1f;
            if (currentPassportExamData.accountLevel == 0)
            {
                maxLevelValue = 0.33f;
            }
            else if (currentPassportExamData.accountLevel == 1)
            {
                maxLevelValue = 0.67f;
            }

            float x2 = maxLevelValue * value;

            iTween.ValueTo(gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem2",
                "from", nowLevelValue,
                "to", x2,
                "time", 0.5f,
                "onupdate", "ChangeLevel"));

        }
        else
        {
            // With nothing failed, the level bar follows progress, checkedCount / 7.
            float realValue = checkedCount / (float)TotalCheckCount;
            iTween.ValueTo(gameObject, iTween.Hash(
                    "name", "AppSafetyCheckDlgShowCheckItem2",
                    "from", nowLevelValue,
                    "to", realValue,
                    "time", 0.5f,
                    "onupdate", "ChangeLevel"));
        }

        // Reset after each reveal so the next interval is measured from now.
        fReferenceTime = Time.realtimeSinceStartup;
        
        // The seventh item ends the reveal phase and hands over to the finish delay in LateUpdate.
        if (checkedCount >= TotalCheckCount)
        {
            isRefreshing = false;
            isCheckFinished = true;
        }

    }
    #endregion

    #region 进入安全码的时候展示账户的信息
    /// <summary>
    /// Shows all seven items at once from cached exam data without the timed reveal, then tweens
    /// the level bar from 0 and calls ShowCheckResult when that tween completes. Returns without
    /// change if there is no passport or no cached data.
    /// </summary>
    void ShowAllCheckItemsByLocalData()
    {
        if (null == m_CurrOperPassportInfo)
        {
            return;
        }
        var examData = Singleton<PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        if (null == examData)
        {
            return;
        }

        if (itemList == null)
        {
            itemList = new List<AppSafetyCheckItem>();
        }

        // Same pool rule as ShowCheckItem: index i maps to item ID i+1, and each view is inserted
        // at index 2, so ID 7 ends up on top.
        for (var i = 0; i < TotalCheckCount; i++)
        {
            var listItem = default(AppSafetyCheckItem);
            if (itemList.Count <= i)
            {
                var listItemClone = (GameObject)Instantiate(Prefab
                    , new Vector3(-Screen.width, 0, 0), Quaternion.Euler(Vector3.zero));
                listItemClone.transform.SetParent(itemListContentPanel);
                listItemClone.transform.localScale = Vector3.one;
                listItem = listItemClone.GetComponent<AppSafetyCheckItem>();
                if (listItem)
                {
                    itemList.Add(listItem);
                }
            }
            else
            {
                listItem = itemList[i];
                listItem.gameObject.transform.SetParent(itemListContentPanel);
            }

            if (listItem)
            {
                listItem.bItemMovedToSuggestedFlag = false;
                listItem.gameObject.transform.SetSiblingIndex(itemSiblingIndex);
                listItem.SetData((uint)(i + 1), m_CurrOperPassportInfo.passportName);
                listItem.Show(CheckDeltaTime, false);
            }
        }

        // Here the level value depends only on accountLevel: 0 gives 0.33, 1 gives 0.67, anything
        // else fills the bar.
        float realLevenl = 1f;
        if (examData.accountLevel == 0)
        {
            realLevenl = 0.33f;
        }
        else if (examData.accountLevel == 1)
        {
            realLevenl = 0.67f;
        }
        iTween.ValueTo(gameObject, iTween.Hash(
                "name", "AppSafetyCheckDlgShowCheckItem2",
                "from", 0,
                "to", realLevenl,
                "time", 0.5f,
                "onupdate", "ChangeLevel",
                "oncomplete", "ShowCheckResult"));
    }
    #endregion

    #region Progress Method
    /// <summary>
    /// iTween onupdate callback invoked by name; clamps to 0..1, shows the rounded percentage
    /// (0.4286 becomes 43) and stores the value as the start of the next progress tween.
    /// </summary>
    void ChangeProgress(float value)
    {
        if (value < 0)
        {
            value = 0f;
        }
        if (value > 1)
        {
            value = 1;
        }

        progressText.text = Mathf.RoundToInt(value * 100).ToString();
        nowValue = value;
    }

    /// <summary>
    /// iTween onupdate callback for the level bar; clamps to 0..1, sets the fill and stores it as
    /// the start of the next level tween.
    /// </summary>
    void ChangeLevel(float value)
    {
        if (value < 0f)
        {
            value = 0;
        }
        if (value > 1)
        {
            value = 1f;
        }

        levelImage.fillAmount = value;
        nowLevelValue = value;
    }
    #endregion

    #region Show Result
    /// <summary>
    /// Fills the completed view from cached exam data: one of three level images for accountLevel
    /// 0, 1 or 2, the header text, then the suggested group and the backgrounds of the remaining
    /// items. Returns early without a passport or exam data.
    /// </summary>
    void ShowResultPanel()
    {
        if (m_CurrOperPassportInfo == null)
        {
            return;
        }
        var exam = Singleton<PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        if (exam == null)
        {
            return;
        }

        levelResultImage0.gameObject.SetActive(exam.accountLevel == 0);
        levelResultImage2.gameObject.SetActive(exam.accountLevel == 2);
        levelResultImage1.gameObject.SetActive(exam.accountLevel == 1);

        problemsCountText.transform.SetSiblingIndex(textSiblingIndex);
        problemsCountText.gameObject.SetActive(true);
        // The header reads as passed only when no check failed; otherwise it shows the not-passed
        // tip.
        problemsCountText.text = exam.nNotPasscont == 0 ? Singleton<GameContents>.Get().strDefConfig.GetStrById((uint)ENDGUISTRING.GUI_SECURITY_CHECK_PASSED)
        : ND.GET_STR(ENDGUISTRING.GUI_SECURITY_CHECK_ITEMS_NOT_PASS_TIP);
        
        // Order matters: the suggested step flags the moved items, and
        // ChangeDownsideItemsBgBySibling styles only the items left unflagged.
        ShowSuggestedItemIfNeeded();
        ChangeDownsideItemsBgBySibling();

    }

    /// <summary>
    /// Reached from LateUpdate after the finish delay or from the local tween's oncomplete; swaps
    /// the progress panel for the complete panel.
    /// </summary>
    void ShowCheckResult()
    {
        completePanel.gameObject.SetActive(true);
        progressingPanel.gameObject.SetActive(false);

        ShowResultPanel();
    }

    /// <summary>
    /// Shows cached results without a query: resets the view, hides the spinner and progress panel
    /// and displays all items at once.
    /// </summary>
    void ShowLocalResult()
    {
        ResetUI();
        rotatingSprite.gameObject.SetActive(false);
        progressingPanel.gameObject.SetActive(false);
        ShowAllCheckItemsByLocalData();
    }
    #endregion

    #region 展示安全操作建议
    /// <summary>
    /// Builds the suggested group for failed password strength, identity and login lock checks and
    /// sets suggestText. The second tip appears only when the login lock is the single failure
    /// among these and the secKey check passed; any other failure here gives the first tip, and
    /// with none the text is hidden.
    /// </summary>
    void ShowSuggestedItemIfNeeded()
    {
        if (currentPassportExamData == null)
        {
            currentPassportExamData = Singleton<PassportExamDataManager>.Instance.GetExamData(m_CurrOperPassportInfo.passportName);
        }
        if (!currentPassportExamData.isloginLockPass || !currentPassportExamData.isidCardStatusPass
                || !currentPassportExamData.ispwdLevelPass)
        {
            suggestText.transform.SetSiblingIndex(textSiblingIndex);
            suggestText.text = !currentPassportExamData.isloginLockPass && currentPassportExamData.issecKeyPass
                && currentPassportExamData.isidCardStatusPass && currentPassportExamData.ispwdLevelPass ?
                ND.GET_STR(ENDGUISTRING.GUI_SECURITY_CHECK_NOT_GOOD_TIP_2) :
                ND.GET_STR(ENDGUISTRING.GUI_SECURITY_CHECK_NOT_GOOD_TIP_1);
        }
        else
        {
            suggestText.gameObject.SetActive(false);
        }

        List<AppSafetyCheckItem> tempItemList = new List<AppSafetyCheckItem>();

        // Items are found by ID 1, 5 and 6 and each is inserted at index 2, so a later one sits
        // above an earlier one. Flagging them keeps ChangeDownsideItemsBgBySibling from restyling
        // them.
        if (!currentPassportExamData.ispwdLevelPass)    //不是强密码
        {
            AppSafetyCheckItem passwordItem = itemList.Find(x => x.ItemID == 1);
            passwordItem.transform.SetSiblingIndex(itemSiblingIndex);
            passwordItem.Show(0, false);
            passwordItem.bItemMovedToSuggestedFlag = true;
            tempItemList.Add(passwordItem);
        }

        if (!currentPassportExamData.isidCardStatusPass)    //身份证不通过
        {
            AppSafetyCheckItem indentificationItem = itemList.Find(x => x.ItemID == 5);
            indentificationItem.transform.SetSiblingIndex(itemSiblingIndex);
            indentificationItem.Show(0, false);
            indentificationItem.bItemMovedToSuggestedFlag = true;
            tempItemList.Add(indentificationItem);
        }

        if (!currentPassportExamData.isloginLockPass)       //未设置账户锁
        {
            AppSafetyCheckItem loginLockItem = itemList.Find(x => x.ItemID == 6);
            loginLockItem.transform.SetSiblingIndex(itemSiblingIndex);
            loginLockItem.Show(0, false);
            loginLockItem.bItemMovedToSuggestedFlag = true;
            tempItemList.Add(loginLockItem);
        }

        // Position types by group size: one item gets 3; with two, the first added gets 2 and the
        // second 0; with three, the first gets 2 and the last 0 while the middle keeps its type.
        // Each item then redraws its background from that type.
        if (tempItemList.Count > 0)
        {
            if (tempItemList.Count == 1)
            {
                tempItemList[0].ListPositionType = 3;
            }
            else if (tempItemList.Count == 2)
            {
                tempItemList[0].ListPositionType = 2;
                tempItemList[1].ListPositionType = 0;
            }
            else
            {
                tempItemList[0].ListPositionType = 2;
                tempItemList[tempItemList.Count - 1].ListPositionType = 0;
            }

            for (int i=0;i<tempItemList.Count;i++)
            {
                tempItemList[i].ChangeBgState(tempItemList[i].ListPositionType);
            }
        }
    }

    /// <summary>
    /// Styles the items left out of the suggested group: firstItem is the first unflagged item in
    /// pool order and firstIndex the last. If they are the same item it gets type 3; otherwise the
    /// first gets 2 and the last 0, and items between keep their backgrounds.
    /// </summary>
    void ChangeDownsideItemsBgBySibling()
    {
        var childCount = itemListContentPanel.childCount;

        int firstIndex = 0;
        AppSafetyCheckItem firstItem = null;
        AppSafetyCheckItem secondItem = null;
        for (int i=0;i < itemList.Count;i++)
        {
            AppSafetyCheckItem item = itemList[i];
            
            if (!item.bItemMovedToSuggestedFlag)
            {
                if (firstItem == null)
                {
                    firstItem = item;
                }

                firstIndex = i;
            }
        }

        if (firstItem != null)
        {
            if (firstItem.ItemID == itemList[firstIndex].ItemID)
            {
                firstItem.ListPositionType = 3;
            }
            else
            {
                secondItem = itemList[firstIndex];
                firstItem.ListPositionType = 2;
                secondItem.ListPositionType = 0;
            }
            firstItem.ChangeBgState(firstItem.ListPositionType);
        }

        if (secondItem != null)
        {
            secondItem.ChangeBgState(secondItem.ListPositionType);
        }
    }
    #endregion

    /// <summary>
    /// Deactivates every pooled view without destroying it, so the next run can reuse it.
    /// </summary>
    void HideItems()
    {
        if (itemList == null)
        {
            return;
        }

        for (var i = 0; i < itemList.Count; i++)
        {
            itemList[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the view and counters to the start state: stops both tweens, drops cached exam data,
    /// hides items, restores the default tip at index 1, hides the problem count and zeroes
    /// progress and level. isDataReceived and isCheckFinished are left as they are; SendQuery sets
    /// them.
    /// </summary>
    public void ResetUI()
    {
        try
        {
            iTween.StopByName(gameObject, "AppSafetyCheckDlgShowCheckItem");
        }
        catch (System.Exception)
        {
            throw;
        }
        try
        {
            iTween.StopByName(gameObject, "AppSafetyCheckDlgShowCheckItem2");
        }
        catch (System.Exception)
        {
            throw;
        }

        currentPassportExamData = null;
        
        HideItems();

        suggestText.gameObject.SetActive(true);
        suggestText.text = ND.GET_STR(ENDGUISTRING.GUI_SECURITY_CHECK_NOT_GOOD_TIP_3);
        suggestText.transform.SetSiblingIndex(textSiblingIndex);
        problemsCountText.gameObject.SetActive(false);

        nowValue = 0f;
        checkedCount = 0;
        checkedNotPassCount = 0;
        checkedPassCount = 0;
        fTime = 0;
        isShowStart = false;
        isRefreshing = false;

        completePanel.SetActive(false);
        rotatingSprite.gameObject.SetActive(true);
        progressingPanel.gameObject.SetActive(true);

        progressText.text = "0";
        levelImage.fillAmount = 0f;
        nowLevelValue = levelImage.fillAmount;

        levelResultImage0.gameObject.SetActive(false);
        levelResultImage1.gameObject.SetActive(false);
        levelResultImage2.gameObject.SetActive(false);

        lastItem = null;
    }
    #region 界面状态切换
    /// <summary>
    /// On a fresh entry the current passport is cleared and chosen again through
    /// ReflashPassportInfo; on return the passport is kept and a new query is sent only if the
    /// manager says a check is needed.
    /// </summary>
    public override void Init(CppMsgStrInfo initInfo, bool bIsReturn)
    {
        base.Init(initInfo, bIsReturn);

        guiPassportList.gameObject.SetActive(false);
        guiCurrPassportInfo.Init();

        if (!bIsReturn)
        {
            m_CurrOperPassportInfo = null;
            ReflashPassportInfo();
        }
        else
        {
            if (m_CurrOperPassportInfo != null && Singleton<PassportExamDataManager>.Instance.IsNeedCheck(m_CurrOperPassportInfo.passportName))
            {
                SendQuery();
            }
        }
    }

    public override void Leave()
    {
    }
    #endregion

    #region 码通管理
    /// <summary>
    /// Also runs on the PassportInfoHadReflash message and is skipped while the dialog is inactive.
    /// A current passport that is still valid is refreshed by name and kept without a new check; a
    /// missing or UNVALID one is replaced by the default passport and switched to. With no bound
    /// passport or no default, an error dialog is shown whose OK leaves this dialog.
    /// </summary>
    void ReflashPassportInfo()
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (Singleton<PassportInfoMgr>.Instance.GetBingPassportCount() >= 1)
        {
            bool bIsNewPassport = true;
            if (m_CurrOperPassportInfo != null)
            {
                m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetInfo(m_CurrOperPassportInfo.passportName);
            }

            if (m_CurrOperPassportInfo == null || m_CurrOperPassportInfo.state == CppMsgPassportInfo.PassportState.UNVALID)
            {
                bIsNewPassport = false;
                m_CurrOperPassportInfo = Singleton<PassportInfoMgr>.Instance.GetDefaultPassport();
            }

            if (m_CurrOperPassportInfo != null && !bIsNewPassport)
            {
                TempleChangeCurrPassportInner(m_CurrOperPassportInfo);
            }
            else if (m_CurrOperPassportInfo == null)
            {
                GuiCommonDlg.Instance.dlgOk.ShowMsg(ENDGUISTRING.GUIACCOUNT_EDIT_ERROR, DoReturn, "");
            }
        }
        else
        {
            GuiCommonDlg.Instance.dlgOk.ShowMsg(ENDGUISTRING.GUIACCOUNT_EDIT_ERROR, DoReturn, "");
        }
    }

    /// <summary>
    /// Lets other code switch the passport of the dialog found in the scene by FindObjectOfType;
    /// does nothing when none exists.
    /// </summary>
    public static void TempleChangeCurrPassport(CppMsgPassportInfo info)
    {
        AppSafetyCheckDlg dlg = FindObjectOfType(typeof(AppSafetyCheckDlg)) as AppSafetyCheckDlg;
        if (dlg != null)
        {
            dlg.TempleChangeCurrPassportInner(info);
        }
    }

    /// <summary>
    /// Stores the passport, updates the info widget and list, closes the list, then shows cached
    /// results or starts a query depending on IsNeedCheck. A null passport is stored and nothing
    /// else happens.
    /// </summary>
    void TempleChangeCurrPassportInner(CppMsgPassportInfo info)
    {
        m_CurrOperPassportInfo = info;

        if (m_CurrOperPassportInfo == null)
        {
            return;
        }

        guiCurrPassportInfo.SetCurrPassportInfo(m_CurrOperPassportInfo);
        guiPassportList.AddInfoToList(m_CurrOperPassportInfo.passportName);
        guiCurrPassportInfo.HidePassportList();

        if (!Singleton<PassportExamDataManager>.Instance.IsNeedCheck(m_CurrOperPassportInfo.passportName))
        {
            ShowLocalResult();
        }
        else
        {
            SendQuery();
        }
    }
    #endregion

    /// <summary>
    /// Error dialog callback: leaves this dialog only when the user pressed OK.
    /// </summary>
    void DoReturn(GuiCommonDlg.EnumCommonDlgResult enumResult)
    {
        if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
        {
            BtnReturnClick();
        }
    }
}
