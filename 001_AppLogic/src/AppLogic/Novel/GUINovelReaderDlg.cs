/*
 * Shows one novel, picked by an id and a type, as a paged reader with a collapsible table of
 * contents. Init parses the ids, applies the reading settings, and loads the cached episode list
 * and the saved reading position; when contents or chapter text are not on disk it asks the
 * network, and the two reply handlers feed back into the same refresh path. GenCurrPageInfo splits
 * the current chapter into pages by growing text in the textNovel label until its preferred height
 * passes the label height. Page and chapter navigation move through those pages and through
 * contentList, and every page shown saves its start offset as progress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AppLogic.MainScene.Novel;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using EnhancedUI.EnhancedScroller;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;

namespace AppLogic.Novel
{
    public class GUINovelReaderDlg : GUIBaseWindow, IEnhancedScrollerDelegate
    {
        public Text textTitle;
        public Text textChapterInfo;
        public Text txtTime;
        public Image imgTextBg;
        public BatteryStat batteryStat;
        /// <summary>
        /// Body text label; it is also the surface GenCurrPageInfo measures pages on, so its font
        /// size and rect decide how much text fits on a page.
        /// </summary>
        public Text textNovel;
        public GameObject menuPanel;
        public GameObject contentsListPanel;
        public GameObject novelEmptyPanel;
        public GameObject novelFinishedPanel;

        public EnhancedScroller contentScroller;
        public RectTransform rtfContentListValidRect;
        public Transform tfTeachPanel;
        public CtrlWaitLock waitLock;
        public Image imgContentBg;
        public Text textContentTitle;
        

        /// <summary>
        /// Loaded once by LoadContentPrefab: the collapsible episode cell and the chapter row.
        /// Their heights feed fItemHeight in ReflashContentUiListInfo, and the scroller recycles
        /// instances of the episode cell.
        /// </summary>
        private CtrlCollapsableCellView contentItemPrefab;
        private GUINovelReadContentItemCellView chaperItemPrefab;

        /// <summary>
        /// Title record of the open novel, looked up in Init. Requests are sent with it, and both
        /// reply handlers ignore every reply while it is null.
        /// </summary>
        private NovelTitle m_NovelTitleInfo;

        /// <summary>
        /// Episodes and their chapter lists from local novel data; null means the contents have not
        /// been fetched yet, and Init then waits for NovelContentReceiveHandler.
        /// </summary>
        private List<NovelContent> contentList;
        /// <summary>
        /// Scroller rows built from contentList by SetContents: one per episode, each holding its
        /// chapter rows.
        /// </summary>
        private List<NovelReadContentUIData> uiContentList;

        /// <summary>
        /// Novel id and type parsed from the init string; the id starts at 1 but a failed parse
        /// sets it to 0.
        /// </summary>
        private uint m_UCurrentNid = 1;
        private ushort m_UsType;

        /// <summary>
        /// Current reading position: episode id, chapter number and a character offset into that
        /// chapter's text.
        /// </summary>
        private NovelProgressData m_PgData;
        /// <summary>
        /// Copy of the position taken before each chapter change; ReflashText restores it when the
        /// new chapter cannot be downloaded offline.
        /// </summary>
        private NovelProgressData m_PgData_BackUp;
        /// <summary>
        /// Pages of the current chapter in reading order; each holds the offset of its first
        /// character in the whole chapter text and the text it shows.
        /// </summary>
        private readonly List<ChapterPageInfo> m_ChapterPageInfos = new List<ChapterPageInfo>();

        /// <summary>
        /// Index into m_ChapterPageInfos of the page on screen.
        /// </summary>
        private int m_NCurrPage = 0;


        /// <summary>
        /// Size of the textNovel rect, read once in Init; only the height is used, as the page
        /// limit in GenCurrPageInfo.
        /// </summary>
        private float m_SizeX;
        private float m_SizeY;

        private GuiNovelSettingDlg m_GuiNovelSettingDlg;

        /// <summary>
        /// Set once contents are available locally. Until then the navigation methods return true
        /// without doing anything, so their buttons show no tip.
        /// </summary>
        private bool m_BHadInitOk = false;

        /// <summary>
        /// Guards against a second request while one is pending; cleared by the reply handlers and
        /// by BtnReturnClick.
        /// </summary>
        private bool m_BIsRequestContent = false;
        private bool m_BIsReqeustNovelText = false;

        /// <summary>
        /// Length of the current chapter text, used as the denominator of the percent shown in the
        /// chapter info line.
        /// </summary>
        private int m_NTotalWordCount;

        /// <summary>
        /// True when the last pagination began from a non-zero offset and built the pages before it
        /// backwards; NextPage then rebuilds from the start.
        /// </summary>
        bool m_BNeedGenAgain = false;

        private void Awake()
        {
            // Subscribes to the contents reply, the chapter text reply and setting changes;
            // OnDestroy removes the same three listeners so no handler runs on a destroyed dialog.
            MessageHelper.AddListener<bool, uint, ushort>(MessageName.NovelContentReceived, NovelContentReceiveHandler);
            MessageHelper.AddListener<bool, uint, ushort>(MessageName.NovelTextRecive, NovelTextReceiveHandler);

            MessageHelper.AddListener<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange, SettingChange);
        }

        private void OnDestroy()
        {
            MessageHelper.RemoveListener<bool, uint, ushort>(MessageName.NovelContentReceived, NovelContentReceiveHandler);
            MessageHelper.RemoveListener<bool, uint, ushort>(MessageName.NovelTextRecive, NovelTextReceiveHandler);

            MessageHelper.RemoveListener<NovelSettingMgr.SettingType>(MessageName.NovelSettingChange, SettingChange);
        }

        public override void BtnReturnClick()
        {
            // Calls RestoreOriginalValue on the brightness slider. Any exception, such as the one
            // thrown when the setting dialog was never created, is logged and ignored so that the
            // dialog still closes.
            try
            {
                m_GuiNovelSettingDlg.brightnessSlider.RestoreOriginalValue();
            }
            catch (Exception ex)
            {
                LogModule.LogDebug("RestoreOriginalValue" + ex.ToString());
            }

            // Clears the pending flags so the next Init sends fresh requests even if a reply never
            // came.
            m_BIsRequestContent = false;
            m_BIsReqeustNovelText = false;

            base.BtnReturnClick();
        }

        //设置变化
        public void SettingChange(NovelSettingMgr.SettingType settingType)
        {
            //亮度设置
            if (settingType == NovelSettingMgr.SettingType.All || settingType == NovelSettingMgr.SettingType.Bright)
            {
                // Sets the slider position, then calls DoValueChange with the same percent so the
                // change is applied as well as shown.
                m_GuiNovelSettingDlg.brightnessSlider.brightSlider.value =NovelSettingMgr.Instance.BrightPercent;
                m_GuiNovelSettingDlg.brightnessSlider.DoValueChange(NovelSettingMgr.Instance.BrightPercent);
            }

            //主题颜色设置
            if (settingType == NovelSettingMgr.SettingType.All || settingType == NovelSettingMgr.SettingType.ThemeColor)
            {
                if (imgTextBg != null)
                {
                    imgTextBg.color = NovelSettingMgr.Instance.ThemeColor;
                }
                if (textNovel != null)
                {
                    textNovel.color = NovelSettingMgr.Instance.FontColor;
                }

                // Header, clock and battery use the font colour at alpha 0.588, so they look
                // dimmer than the body text.
                Color fontColor = new Color(NovelSettingMgr.Instance.FontColor.r, NovelSettingMgr.Instance.FontColor.g, NovelSettingMgr.Instance.FontColor.b, 0.588f);
                if (textChapterInfo != null)
                {
                    textChapterInfo.color = fontColor;
                }
                if (txtTime != null)
                {
                    txtTime.color = fontColor;
                }

                if (batteryStat != null)
                {
                    batteryStat.SetColor(fontColor);
                }

                if (imgContentBg != null)
                {
                    imgContentBg.color = NovelSettingMgr.Instance.ThemeColor;
                }
                if (textContentTitle != null)
                {
                    textContentTitle.color = NovelSettingMgr.Instance.FontColor;
                }
            }

            //字体设置
            if (settingType == NovelSettingMgr.SettingType.All || settingType == NovelSettingMgr.SettingType.FontSize)
            {
                if (textNovel != null)
                {                    
                    textNovel.fontSize = NovelSettingMgr.Instance.FontSize;

                    // A new font size changes how much text fits on a page. Once a chapter is
                    // loaded, the pages are rebuilt from the saved offset and the current one is
                    // redrawn; before that there is nothing to paginate.
                    if (m_BHadInitOk)
                    {
                        GenCurrPageInfo();
                        ShowCurrProgressText();
                    }
                }
            }
        }

        public override void Init(CppMsg.CppMsgStrInfo initInfo, bool bIsReturn)
        {
            // Reset order matters: UI panels are cleared, settings applied and the text rect
            // measured before any chapter is paginated, because pagination reads the font size and
            // m_SizeY.
            base.Init(initInfo, bIsReturn);

            if (GuiCommonDlg.Instance != null)
            {
                if (GuiCommonDlg.Instance.guiNotNetwork != null)
                {
                    GuiCommonDlg.Instance.guiNotNetwork.HideTemp = true;
                }
            }

            m_BHadInitOk = false;

            if (initInfo != null)
            {
                // The first init string is read as "nid,type"; for example "12,3" opens novel 12
                // of type 3.
                string[] strsResult = initInfo.infos[0].Split(',');
                uint.TryParse(strsResult[0], out m_UCurrentNid);
                ushort.TryParse(strsResult[1], out m_UsType);
            }

            LoadContentPrefab();
            
            HideContentsListPanel();

            if(novelFinishedPanel != null)
            {
                novelFinishedPanel.SetActive(false);
            }
            if(novelEmptyPanel != null)
            {
                novelEmptyPanel.SetActive(false);
            }

            // Clears the text left from a previous opening while the new chapter loads.
            textNovel.text = "";

            if (uiContentList != null)
            {
                uiContentList.Clear();
            }
            
            ShowMenuPanel();

            if (m_GuiNovelSettingDlg == null)
            {
                // The setting dialog is created as a child of this window on the first Init only
                // and kept hidden; later Inits reuse it.
                m_GuiNovelSettingDlg = GuiNovelSettingDlg.AddDlg(this.gameObject.transform);
                m_GuiNovelSettingDlg.gameObject.SetActive(false);
            }

            // Without a saved settings file the dialog writes its default values before they are
            // applied.
            if (!NovelSettingMgr.Instance.LoadFromFile())
            {
                m_GuiNovelSettingDlg.SetDefaultValue();
            }

            SettingChange(NovelSettingMgr.SettingType.All);

            m_NovelTitleInfo = AppManager.Get().novelData.GetNovelTitle(m_UCurrentNid, m_UsType);
            if (m_NovelTitleInfo != null)
            {
                SetTitle(m_NovelTitleInfo.strName);
            }

            // Saved position for this novel; it may be null, and SetDefaultProgress fills it once
            // contents exist.
            m_PgData = AppManager.Get().novelData.LoadProgressData(m_UCurrentNid, m_UsType);

            // A width or height of 1 or less is taken as not yet measured, so the rect is read
            // again; a valid size is kept for later openings.
            if (m_SizeX <= 1 || m_SizeY <= 1)
            {
                RectTransform tf = textNovel.gameObject.gameObject.GetComponent<RectTransform>();
                m_SizeX = tf.rect.width;
                m_SizeY = tf.rect.height;
            }

            {
                ShowTeachPanle();
                contentList = AppManager.Get().novelData.GetContentsByNIDandType(m_UCurrentNid, m_UsType);

                // No cached contents: show the wait lock, send one request and stop here with
                // m_BHadInitOk false. NovelContentReceiveHandler finishes the set-up when the
                // reply arrives.
                if (contentList == null)
                {
                    if (!m_BIsRequestContent)
                    {
                        m_BIsRequestContent = true;

                        if(waitLock != null)
                        {
                            waitLock.ShowMsg(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_WAIT_FOR_CONTENT),"", null, 20, 1);
                        }
                        PostContentRequest(m_UCurrentNid, m_UsType);
                    }
                    return;
                }

                // Cached contents are shown at once, but an update check is still sent; its reply
                // reloads the contents through the handler.
                if (!m_BIsRequestContent)
                {
                    m_BIsRequestContent = true;
                    PostContentRequest(m_UCurrentNid, m_UsType);
                }

                ReflashInfoFromLocal(false);
                m_BHadInitOk = true;
            }
        }

        void ReflashInfoFromLocal(bool bReloadContent = true)
        {
            // Callers pass false when contentList was just read, to skip a second lookup.
            if (bReloadContent)
            {
                contentList = AppManager.Get().novelData.GetContentsByNIDandType(m_UCurrentNid, m_UsType);
            }
            if (contentList == null)
            {
                return;
            }

            m_BHadInitOk = true;

            // Progress must exist before SetContents and ReflashText, because both read m_PgData.
            SetDefaultProgress();

            SetContents(m_UCurrentNid, m_UsType);

            ReflashText();
        }

        /// <summary>
        /// Marks the title as downloaded and clears its change flag, then shows the current
        /// chapter. If its file is on disk it is paginated and shown; otherwise a download is
        /// started, asked about, or refused depending on the network and the Wi-Fi-only setting.
        /// </summary>
        void ReflashText(bool bGenPageInfo = true)
        {
            {
                NovelTitle nvt = AppManager.Instance.novelData.GetNovelTitle(m_NovelTitleInfo.uNID, m_NovelTitleInfo.usType);
                if (nvt != null)
                {
                    bool bWrite = false;
                    if (!nvt.bHadDownLoad)
                    {
                        nvt.bHadDownLoad = true;
                        bWrite = true;
                    }

                    if (nvt.bShowChangeFlag)
                    {
                        nvt.bShowChangeFlag = false;
                        bWrite = true;
                    }

                    // The title file is written only when a flag actually changed, so repeated
                    // refreshes do not rewrite it.
                    if (bWrite)
                    {
                        AppManager.Instance.novelData.WriteTitleDataToFile();
                    }

                }
            }

            NovelContentChapterListUnit ncclu = GetNovelChapterInfo();
            // Position does not match any chapter in contentList, for example an empty episode:
            // the chapter line is blanked and nothing else happens.
            if (ncclu == null)
            {
                textChapterInfo.text = String.Empty;
                return;
            }



            System.String novelUrl = AppManager.Instance.novelData.GetNovelTextUrl(m_UCurrentNid, m_UsType, ncclu.strUrl);
            if (FileUtils.IsFileExist(novelUrl))
            {
                // PrevChapter passes false because it has already paginated and picked the last
                // page; GenCurrPageInfo would reset m_NCurrPage to 0.
                if (bGenPageInfo)
                {
                    GenCurrPageInfo();
                }
                ShowCurrProgressText();
                HideMenuPanel();
                return;
            }

            // No download starts while a contents request or a text request is pending.
            if (!m_BIsRequestContent)
            {
                if (!m_BIsReqeustNovelText)
                {
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
                        ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_NO_NETWORK_NO_DOWNLOAD));
                        // Offline: goes back to the position saved before the last chapter change
                        // and redraws it. With no backup yet, the screen stays as it is.
                        if (m_PgData_BackUp != null)
                        {
                            m_PgData.uEpisode = m_PgData_BackUp.uEpisode;
                            m_PgData.uChapter = m_PgData_BackUp.uChapter;
                            m_PgData.uProgress = m_PgData_BackUp.uProgress;
                            GenCurrPageInfo();
                            ShowCurrProgressText();
                        }
                    }
                    else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork
                    && NovelSettingMgr.Instance.DownLoadWifiOnly)
                    {
                        // On mobile data with Wi-Fi-only downloading, the user decides; the answer
                        // goes to NetSetingMsgBoxHandler.
                        GuiMsgBoxNovelNetSetting.Show(NetSetingMsgBoxHandler);
                        return;
                    }
                    else
                    {
                        NetSetingMsgBoxHandler(GuiCommonDlg.EnumCommonDlgResult.Ok);
                    }
                }
            }

        }

        /// <summary>
        /// Only Ok starts the download: it marks the text request pending, shows the menu and the
        /// wait lock, and asks for the current episode and chapter. Any other answer leaves the
        /// reader unchanged.
        /// </summary>
        void NetSetingMsgBoxHandler(GuiCommonDlg.EnumCommonDlgResult enumResult)
        {
            if (enumResult == GuiCommonDlg.EnumCommonDlgResult.Ok)
            {
                m_BIsReqeustNovelText = true;
                ShowMenuPanel();

                if (waitLock != null)
                {
                    waitLock.ShowMsg(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_WAIT_FOR_CHAPTER), "", null, 20, 1);
                }

                GetNovelTextFromRemote();
            }

        }

        public void BtnPrevPageClick()
        {
            if (!PrevPage())
            {
                ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_NO_PREV_PAGE));
            }
        }

        public bool PrevPage()
        {
            if (!m_BHadInitOk)
            {
                return true;
            }
            // At the first page, moves to the previous chapter and opens its last page; false from
            // there means there is no earlier chapter.
            if (m_NCurrPage == 0)
            {
                return PrevChapter(true);
            }

            --m_NCurrPage;
            ShowCurrProgressText();
            return true;
        }

        public void BtnNextPageClick()
        {
            if (!NextPage())
            {
                if(m_NovelTitleInfo != null)
                {
                    // usStat 3 or 2 opens the finished panel; any other status opens the empty
                    // panel.
                    if(m_NovelTitleInfo.usStat == 3 || m_NovelTitleInfo.usStat == 2)
                    {
                        if(novelFinishedPanel != null)
                        {
                            novelFinishedPanel.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        if(novelEmptyPanel != null)
                        {
                            novelEmptyPanel.gameObject.SetActive(true);
                        }
                    }
                }
            }
        }

        public bool NextPage()
        {
            if (!m_BHadInitOk)
            {
                return true;
            }

            // The first page built backwards may not be a forward page, so the chapter is
            // paginated again from offset 0 before moving on. At that point ShowCurrProgressText
            // has saved page 0's offset, which is 0.
            if (m_NCurrPage == 0 && m_BNeedGenAgain == true)
            {
                GenCurrPageInfo();
            }   
            
            // On the last page, or when there are no pages (Count - 1 is -1), moves to the next
            // chapter's first page.
            if (m_NCurrPage >= m_ChapterPageInfos.Count - 1)
            {
                return NextChapter();
            }

            ++m_NCurrPage;
            ShowCurrProgressText();
            return true;
        }

        public void BtnPrevChapterClick()
        {
            if (!PrevChapter(false))
            {
                ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_NO_PREV_CHP));
            }

        }

        public bool PrevChapter(bool bShowLastPage)
        {
            if (!m_BHadInitOk)
            {
                return true;
            }

            NovelContentChapterListUnit chapter = GetPrevChapter();
            if (chapter == null)
            {
                return false;
            }

            // Saves the old position first, so a failed offline download can return to it.
            BackUpPgInfo();

            m_PgData.uEpisode = chapter.uEId;
            m_PgData.uChapter = chapter.uChapter;
            // Offset 0 makes pagination start at the chapter's beginning.
            m_PgData.uProgress = 0;

            GenCurrPageInfo();

            // If the chapter file is not on disk there are no pages and page 0 is used;
            // ReflashText then tries to download it.
            if (bShowLastPage && m_ChapterPageInfos.Count > 0)
            {
                m_NCurrPage = m_ChapterPageInfos.Count - 1;
            }
            else
            {
                m_NCurrPage = 0;
            }

            ReflashText(false);

            return true;
        }

        public void BtnNextChapterClick()
        {
            if (!NextChapter())
            {
                if (m_NovelTitleInfo != null)
                {
                    if (m_NovelTitleInfo.usStat == 3 || m_NovelTitleInfo.usStat == 2)
                    {
                        ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_ALREADY_FINISH));
                    }
                    else
                    {
                        ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_NO_NEXT_CHP));
                    }
                }
            }
        }

        public bool NextChapter()
        {
            if (!m_BHadInitOk)
            {
                return true;
            }

            NovelContentChapterListUnit chapter = GetNextChapter();
            if (chapter == null)
            {
                return false;
            }

            BackUpPgInfo();

            m_PgData.uEpisode = chapter.uEId;
            m_PgData.uChapter = chapter.uChapter;
            m_PgData.uProgress = 0;
            // ReflashText paginates again, so the chapter opens at its first page.
            m_NCurrPage = 0;
            ReflashText();

            return true;
        }

        public void OpenMenu()
        {
            LogModule.LogDebug("OpenMenu");
        }

        public void OpenContents()
        {
            LogModule.LogDebug("OpenContents");
        }

        void ContentItemClick(CtrlCollapsableCellItem.ISubItemData subItemInfo)
        {
            // Only chapter rows act; episode headers do not reach this path.
            NovelReadChapterUIData data = subItemInfo as NovelReadChapterUIData;

            if (data != null)
            {
                HideMenuPanel();
                LoadChapter(data.strName, data.uEpisode, data.uChapter, data.strUrl);
                HideContentsListPanel();
            }
        }

        void LoadChapter(string title, uint uEpisode, uint uChapter, string url)
        {
            // Picking the chapter already open keeps the current page; any other chapter opens at
            // its start.
            if (m_PgData.uEpisode != uEpisode || m_PgData.uChapter != uChapter)
            {
                BackUpPgInfo();
                m_PgData.uEpisode = uEpisode;
                m_PgData.uChapter = uChapter;
                m_PgData.uProgress = 0;
                m_NCurrPage = 0;
                ReflashText();
            }
        }

        void SetDefaultProgress()
        {
            // Used only when no saved position exists: starts at the first episode and its first
            // chapter if it has one. An empty contentList leaves a fresh record with no fields
            // set.
            if (m_PgData == null && contentList != null)
            {
                m_PgData = new NovelProgressData();

                if (contentList.Count > 0)
                {
                    m_PgData.uEpisode = contentList[0].uFile;

                    if (contentList[0].lists != null && contentList[0].lists.Count > 0)
                    {
                        m_PgData.uChapter = contentList[0].lists[0].uChapter;
                    }

                    m_PgData.uProgress = 0;
                }
            }
        }

        void SetContents(uint uNID, ushort usType)
        {
            // Rebuilt from scratch on each call, so rows of a previous novel or contents version
            // do not remain.
            if (uiContentList != null)
            {
                uiContentList.Clear();
            }

            if (contentList == null)
            {
                return;
            }

            if (uiContentList == null)
            {
                uiContentList = new List<NovelReadContentUIData>();
            }

            for (int i = 0; i < contentList.Count; ++i)
            {
                NovelReadContentUIData uidata = new NovelReadContentUIData();
                uidata.title = contentList[i].strFile_name;
                uidata.uEpisode = contentList[i].uFile;
                uiContentList.Add(uidata);

                uidata.strCollapseBtnTitle = uidata.title;

                // Episodes with a null chapter list keep chapterInfos null and appear as headers
                // without rows.
                if (contentList[i].lists != null)
                {
                    uidata.chapterInfos = new List<CtrlCollapsableCellItem.ISubItemData>();

                    for (int j = 0; j < contentList[i].lists.Count; ++j)
                    {
                        NovelReadChapterUIData nccuidata = new NovelReadChapterUIData();
                        uidata.chapterInfos.Add(nccuidata);

                        nccuidata.unNovelId = uNID;
                        nccuidata.usType = usType;
                        nccuidata.uEpisode = contentList[i].uFile;
                        nccuidata.strName = contentList[i].lists[j].strName;
                        nccuidata.usNew = contentList[i].lists[j].usNew;
                        nccuidata.uChapter = contentList[i].lists[j].uChapter;
                        nccuidata.strUrl = contentList[i].lists[j].strUrl;
                    }
                }
            }

            // The delegate is set after the data is ready; the scroller reads it on ReloadData in
            // ShowContentsListPanel.
            contentScroller.Delegate = this;
        }

        void ReflashContentUiListInfo()
        {
            if (uiContentList != null)
            {
                foreach (NovelReadContentUIData ncuData in uiContentList)
                {
                    // Only the episode holding the current position is expanded.
                    ncuData.isCollapse = !(ncuData.uEpisode == m_PgData.uEpisode);

                    if (contentItemPrefab != null && chaperItemPrefab != null)
                    {
                        // Row height is the collapsed height plus one chapter row per chapter;
                        // with 3 chapters, collapsed + 3 × row height. If a prefab failed to load,
                        // the previous height is kept.
                        ncuData.fItemHeight = contentItemPrefab.GetHeightWhenCollapse();

                        if (!ncuData.isCollapse && ncuData.chapterInfos != null)
                        {
                            ncuData.fItemHeight += chaperItemPrefab.GetItemHeight() * ncuData.chapterInfos.Count;
                        }
                    }

                    if (ncuData.chapterInfos != null)
                    {
                        foreach (CtrlCollapsableCellItem.ISubItemData subdata in ncuData.chapterInfos)
                        {
                            NovelReadChapterUIData ncuiData = subdata as NovelReadChapterUIData;
                            if (ncuiData != null)
                            {
                                // The current chapter is marked only inside the expanded episode.
                                if (ncuData.isCollapse)
                                {
                                    ncuiData.bIsCurrChapter = false;
                                }
                                else
                                {
                                    ncuiData.bIsCurrChapter = ncuiData.uChapter == m_PgData.uChapter;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two passes around the saved offset: forward from it to the chapter end, then backward
        /// from it to the start, so the page starting at the offset becomes current. Each added
        /// character sets textNovel.text and compares preferredHeight with m_SizeY, so the label
        /// ends up holding the last measured string; callers follow with ShowCurrProgressText.
        /// </summary>
        void GenCurrPageInfo()
        {
            m_ChapterPageInfos.Clear();

            NovelContentChapterListUnit ncclu = GetNovelChapterInfo();
            if (ncclu == null)
            {
                return;
            }

            string value = AppManager.Get().novelData.LoadLocalContentText(m_UCurrentNid, m_UsType, ncclu.strUrl);
            // Set before the empty check, so an empty chapter gives a count of 0 and the percent
            // shown stays 0.
            m_NTotalWordCount = value.Length;
            if (!String.IsNullOrEmpty(value))
            {
                // An offset past the end, for example after the chapter text got shorter, starts
                // the chapter over.
                if (m_PgData.uProgress >= value.Length)
                {
                    m_PgData.uProgress = 0;
                }
                
                // With 1000 characters and offset 300, remain is characters 0 to 299 and reserve
                // is 300 to 999.
                string remain = value.Substring(0, (int)m_PgData.uProgress);
                m_BNeedGenAgain = !String.IsNullOrEmpty(remain);

                string reserve = value.Substring((int)m_PgData.uProgress, value.Length - (int)m_PgData.uProgress);

                System.Text.StringBuilder tempString = new System.Text.StringBuilder();
                ChapterPageInfo chapInfo = new ChapterPageInfo();
                chapInfo.nBeginIndex = (int)m_PgData.uProgress;

                for (int i = 0; i < reserve.Length; ++i)
                {
                    tempString.Append(reserve[i]);
                    textNovel.text = tempString.ToString();

                    // The character that overflows starts the next page. If reserve index 250
                    // overflows, the page covers 300 to 549 and the next begins at 550.
                    if (textNovel.preferredHeight > m_SizeY)
                    {
                        tempString.Remove(tempString.Length - 1, 1);
                        chapInfo.strContent = tempString.ToString();
                        m_ChapterPageInfos.Add(chapInfo);
                        chapInfo = new ChapterPageInfo();
                        chapInfo.nBeginIndex = (int)m_PgData.uProgress + i;
                        tempString.Length = 0;
                        tempString.Append(reserve[i]);
                    }
                }

                // The last, partly filled forward page is always added.
                chapInfo.strContent = tempString.ToString();
                m_ChapterPageInfos.Add(chapInfo);

                // Without text before the offset, the current page is the first forward page.
                m_NCurrPage = 0;

                if (!String.IsNullOrEmpty(remain))
                {
                    chapInfo = new ChapterPageInfo();
                    tempString.Length = 0;
                    // Backward pass: characters are put in front one at a time. On overflow, the
                    // page begins at i + 1 and is put first, and the current index moves up one so
                    // it still points at the page starting at the saved offset.
                    for (int i = remain.Length - 1; i >= 0; --i)
                    {
                        tempString.Insert(0, remain[i]);
                        textNovel.text = tempString.ToString();

                        if (textNovel.preferredHeight > m_SizeY)
                        {
                            tempString.Remove(0, 1);
                            chapInfo.strContent = tempString.ToString();
                            chapInfo.nBeginIndex = i + 1;
                            m_ChapterPageInfos.Insert(0, chapInfo);
                            m_NCurrPage++;
                            chapInfo = new ChapterPageInfo();
                            tempString.Length = 0;
                            tempString.Append(remain[i]);
                        }
                    }

                    // Text at the front shorter than a page is not kept as it is. A page is filled
                    // forward from offset 0 to full height, put first, and pagination ends.
                    if (tempString.Length > 0)
                    {
                        m_NCurrPage++;
                        chapInfo = new ChapterPageInfo();
                        chapInfo.nBeginIndex = 0;
                        tempString.Length = 0;
                        for (int i = 0; i < value.Length; ++i)
                        {
                            tempString.Append(value[i]);
                            textNovel.text = tempString.ToString();

                            if (textNovel.preferredHeight > m_SizeY)
                            {
                                tempString.Remove(tempString.Length - 1, 1);
                                chapInfo.strContent = tempString.ToString();
                                m_ChapterPageInfos.Insert(0, chapInfo);
                                return;
                            }
                        }
                    }
                }
            }
        }

        void ShowCurrProgressText()
        {
            // Blank if the page index is past the list, for example with no pages.
            textNovel.text = "";

            if (m_NCurrPage < m_ChapterPageInfos.Count)
            {
                textNovel.text = m_ChapterPageInfos[m_NCurrPage].strContent;
            }

            // The shown page's first character becomes the saved offset, written on every page
            // turn; with no pages the offset becomes 0.
            m_PgData.uProgress = (uint)GetBeginIndexByPageIndex(m_NCurrPage);
            AppManager.Get().novelData.SaveProgressData(m_UCurrentNid, m_UsType, m_PgData);

            if (textChapterInfo != null && m_PgData != null)
            {
                float progress = 0;
                if (m_NTotalWordCount != 0)
                {
                    // Percent read is offset / length × 100; offset 300 in a 1200-character
                    // chapter shows 25.
                    progress = (float)m_PgData.uProgress / m_NTotalWordCount * 100;
                }
                int epId = 0;
                int chapterId = 0;
                NovelContent data = contentList.Find(item => item.uFile.Equals(m_PgData.uEpisode));
                if (data != null)
                {
                    if (data.lists != null)
                    {
                        // Shows the chapter's own episode id and number, or zeros if the position
                        // matches no chapter.
                        NovelContentChapterListUnit chapterUnit = data.lists.Find(chapterItem => chapterItem.uChapter.Equals(m_PgData.uChapter));

                        if (chapterUnit != null)
                        {
                            epId = (int)chapterUnit.uEId;
                            chapterId = (int)chapterUnit.uChapter;
                        }
                    }

                }

                textChapterInfo.text = string.Format(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_PROGRESS_STRING), epId, chapterId, progress);
            }
        }

        NovelContentChapterListUnit GetNovelChapterInfo()
        {
            if (contentList == null)
            {
                return null;
            }
            NovelContentChapterListUnit ret = null;

            // Matches the episode by file id and then the chapter by number; null if either is
            // absent.
            NovelContent content = contentList.Find(item => item.uFile.Equals(m_PgData.uEpisode));
            if (content != null)
            {
                if (content.lists != null)
                {
                    NovelContentChapterListUnit ncclu = content.lists.Find( chapterItem => chapterItem.uChapter.Equals(m_PgData.uChapter));

                    if (ncclu != null)
                    {
                        ret = ncclu;
                    }
                }
            }

            return ret;
        }

        void PostContentRequest(uint uId, ushort usType)
        {
            // Offline: shows a tip and broadcasts a failed contents reply at once. The update
            // check below is still called in either case.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ND.ShowTip(ND.GET_STR(ENUM_STRING_TABLE.STR_NOVEL_NO_NETWORK));                
                MessageHelper.Broadcast<bool, uint, ushort>(MessageName.NovelContentReceived, false, uId, usType);
            }

            NovelRequestManager.GetInstance().CheckContentsUpdate(m_NovelTitleInfo);
        }

        void GetNovelTextFromRemote()
        {
            // Asks for the chapter at the current position; NovelTextReceiveHandler gets the
            // result.
            NovelRequestManager.GetInstance().RequestNovelTextData(m_NovelTitleInfo, m_PgData.uEpisode, m_PgData.uChapter);
        }

        void NovelContentReceiveHandler(bool bSuccess, uint uid, ushort usType)
        {
            if (m_NovelTitleInfo == null)
            {
                return;
            }
            // Replies for any other novel are ignored.
            if (m_NovelTitleInfo.uNID == uid && m_NovelTitleInfo.usType == usType)
            {
                // The flag is cleared before the active check, so a later Init can request again
                // even if the dialog was hidden meanwhile.
                m_BIsRequestContent = false;

                if(!this.gameObject.activeInHierarchy)
                {
                    return;
                }

                if (waitLock != null)
                {
                    waitLock.Close(false);
                }
                LogModule.LogDebug("Content" + uid + "-" + usType + " data received!");
                // Reloads whatever is stored locally whatever bSuccess says; if contents are still
                // null, ReflashInfoFromLocal stops early.
                ReflashInfoFromLocal();
            }
        }

        void NovelTextReceiveHandler(bool bSuccess, uint uid, ushort usType)
        {
            if (m_NovelTitleInfo == null)
            {
                return;
            }
            if (m_NovelTitleInfo.uNID == uid && m_NovelTitleInfo.usType == usType)
            {
                // The wait lock closes before the active check, even if the reply comes after the
                // dialog is hidden.
                if (waitLock != null)
                {
                    waitLock.Close(false);
                }

                if (!this.gameObject.activeInHierarchy)
                {
                    return;
                }

                LogModule.LogDebug("Content" + uid + "-" + usType + " text received!");

                // On failure the screen keeps what it showed; the pending flag is still cleared so
                // the next chapter change may request again.
                if (bSuccess)
                {
                    ReflashText();
                }
                m_BIsReqeustNovelText = false;
            }
        }

        void SetTitle(string value)
        {
            if(textTitle != null)
            {
                // Up to 14 characters use size 36, up to 18 use 28, and longer titles show their
                // first 16 characters plus ".." at 28. A 20-character title shows 16 characters
                // and "..".
                if(value.Length <= 14)
                {
                    textTitle.fontSize = 36;
                    textTitle.text = value;
                }
                else if(value.Length <= 18)
                {
                    textTitle.text = value;
                    textTitle.fontSize = 28;
                }
                else
                {
                    textTitle.text = value.Substring(0, 16) + "..";
                    textTitle.fontSize = 28;
                }
            }

            // The contents panel title follows the same length rules.
            if (textContentTitle != null)
            {
                if (value.Length <= 14)
                {
                    textContentTitle.fontSize = 36;
                    textContentTitle.text = value;
                }
                else if (value.Length <= 18)
                {
                    textContentTitle.text = value;
                    textContentTitle.fontSize = 28;
                }
                else
                {
                    textContentTitle.text = value.Substring(0, 16) + "..";
                    textContentTitle.fontSize = 28;
                }
            }
        }
       // 底部菜单
        public void ShowMenuPanel()
        {
            menuPanel.SetActive(true);
        }

        public void BtnHideMenuClikc()
        {
            if (m_GuiNovelSettingDlg != null)
            {
                // A tap inside the open setting dialog does not close the menu; the check uses the
                // mouse position, which also reflects touches.
                if (m_GuiNovelSettingDlg.gameObject.activeInHierarchy)
                {
                    RectTransform rtf = m_GuiNovelSettingDlg.gameObject.transform as RectTransform;
                    if (rtf != null)
                    {
                        if (RectTransformUtility.RectangleContainsScreenPoint(rtf, Input.mousePosition))
                        {
                            return;
                        }
                    }
                }
            }

            HideMenuPanel();
        }

        public void HideMenuPanel()
        {
            if (menuPanel != null)
            {
                menuPanel.SetActive(false);
            }

            if (m_GuiNovelSettingDlg != null)
            {
                // Hiding the menu also closes the setting dialog.
                m_GuiNovelSettingDlg.BtnCloseClick();
            }
        }

        public void ShowContentsListPanel()
        {
            contentsListPanel.SetActive(true);
            // Expansion and row heights are recomputed before ReloadData, because the scroller
            // asks for cell sizes while reloading.
            ReflashContentUiListInfo();
            contentScroller.ReloadData();
        }

        public void HideContentsListPanel()
        {
            if (contentsListPanel != null)
            {
                contentsListPanel.SetActive(false);
            }
        }

        public void BtnHideContentsListPanel()
        {
            if (contentsListPanel != null)
            {
                if (rtfContentListValidRect != null)
                {
                    // On a mouse release, or on a touch ending while the panel is open, a point
                    // inside the valid rect keeps the list open; any other case closes it.
                    if (Input.GetMouseButtonUp(0) || (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Ended) && contentsListPanel.gameObject.activeInHierarchy))
                    {
                        if (RectTransformUtility.RectangleContainsScreenPoint(rtfContentListValidRect, Input.mousePosition))
                        {
                            return;
                        }
                    }
                }

                HideContentsListPanel();
            }
        }

        public void BtnShowSettingDlg()
        {
            if (m_GuiNovelSettingDlg != null)
            {
                // Toggles the setting dialog.
                m_GuiNovelSettingDlg.gameObject.SetActive(!m_GuiNovelSettingDlg.gameObject.activeInHierarchy);
            }
        }
        // EnhantScroll
        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            // Zero rows until SetContents has built the list.
            return uiContentList == null ? 0 : uiContentList.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            if (uiContentList != null && uiContentList.Count > dataIndex)
            {
                return uiContentList[dataIndex].fItemHeight;
            }

            // Fallback height for an index outside the list.
            return 40.0f;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The scroller recycles episode cells; each gets its chapter rows, the row prefab, the
            // current font colour and ContentItemClick as the row tap callback.
            CtrlCollapsableCellView cell = contentScroller.GetCellView(contentItemPrefab) as CtrlCollapsableCellView;
            NovelReadContentUIData cellViewUIData = uiContentList[dataIndex];

            if (cell != null)
            {
                cell.SetData(scroller, cellViewUIData, NovelSettingMgr.Instance.FontColor, cellViewUIData.chapterInfos, chaperItemPrefab, ContentItemClick);
            }

            return cell;
        }

        int GetBeginIndexByPageIndex(int nPageIndex)
        {
            // An index past the list gives offset 0.
            if (nPageIndex >= m_ChapterPageInfos.Count)
            {
                return 0;
            }

            return m_ChapterPageInfos[nPageIndex].nBeginIndex;
        }
        /// <summary>
        /// nBeginIndex is an offset into the whole chapter text, not into the part GenCurrPageInfo
        /// paginated.
        /// </summary>
        class ChapterPageInfo
        {
            public int nBeginIndex;
            public string strContent;
        }

        /// <summary>
        /// Finds the current episode and chapter by linear search. It returns the chapter before,
        /// or for an episode's first chapter the last chapter of the nearest earlier episode that
        /// has chapters. It returns null at the very first chapter or when the position is not
        /// found. With episodes A[1,2], B[], C[5], going back from C/5 skips B and gives A/2.
        /// </summary>
        public NovelContentChapterListUnit GetPrevChapter()
        {
            if (!m_BHadInitOk)
            {
                return null;
            }
            for(int i = 0; i < contentList.Count; ++i)
            {
                if(contentList[i].uFile == m_PgData.uEpisode)
                {
                    if(contentList[i].lists == null)
                    {
                        return null;
                    }
                    for(int j = 0; j < contentList[i].lists.Count; ++j)
                    {
                        if(contentList[i].lists[j].uChapter == m_PgData.uChapter)
                        {
                            if (j == 0)
                            {
                                if(i == 0)
                                {
                                    return null;
                                }
                                else
                                {
                                    int id = i - 1;
                                    // Steps back over episodes with no chapters but stops at index
                                    // 0, which is then checked and may give null.
                                    while((contentList[id].lists == null || contentList[id].lists.Count == 0) && id > 0)
                                    {
                                        id--;
                                    }

                                    if(contentList[id].lists == null || contentList[id].lists.Count == 0)
                                    {
                                        return null;
                                    }

                                    return contentList[id].lists[contentList[id].lists.Count - 1];
                                }
                            }
                            else
                            {
                                return contentList[i].lists[j - 1];
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of GetPrevChapter: the next chapter, or for an episode's last chapter the first
        /// chapter of the nearest later episode with chapters. With A[1,2], B[], C[5], going
        /// forward from A/2 gives C/5; if every later episode is empty, null.
        /// </summary>
        public NovelContentChapterListUnit GetNextChapter()
        {
            if (!m_BHadInitOk)
            {
                return null;
            }

            for (int i = 0; i < contentList.Count; ++i)
            {
                if (contentList[i].uFile == m_PgData.uEpisode)
                {
                    if (contentList[i].lists == null)
                    {
                        return null;
                    }
                    for (int j = 0; j < contentList[i].lists.Count; ++j)
                    {
                        if (contentList[i].lists[j].uChapter == m_PgData.uChapter)
                        {
                            if (j == contentList[i].lists.Count - 1)
                            {
                                if (i == contentList.Count - 1)
                                {
                                    return null;
                                }
                                else
                                {
                                    int id = i + 1;
                                    // Stops at the last episode so the index stays in range; that
                                    // episode is then checked.
                                    while(id < contentList.Count - 1 && (contentList[id].lists == null || contentList[id].lists.Count == 0))
                                    {
                                        id++;
                                    }

                                    if(contentList[id].lists == null || contentList[id].lists.Count == 0)
                                    {
                                        return null;
                                    }

                                    return contentList[id].lists[0];
                                }
                            }
                            else
                            {
                                return contentList[i].lists[j + 1];
                            }
                        }
                    }
                }
            }

            return null;
        }

        void LoadContentPrefab()
        {
            // Each prefab loads once per dialog; if the episode prefab fails, the method returns
            // before trying the chapter row prefab.
            if(contentItemPrefab == null)
            {
                GameObject go = ResManager.LoadAsset<GameObject>("Prefab/Ctrl/CtrlCollapsableCellItem.prefab");
                if(go != null)
                {
                    contentItemPrefab = go.GetComponent<CtrlCollapsableCellView>();
                }
                if(contentItemPrefab == null)
                {
                    return;
                }
            }

            if (chaperItemPrefab == null)
            {
                GameObject go = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/NovelReadContentButton.prefab");
                if (go != null)
                {
                    chaperItemPrefab = go.GetComponent<GUINovelReadContentItemCellView>();
                }
                if (chaperItemPrefab == null)
                {
                    return;
                }
            }
        }

        void BackUpPgInfo()
        {
            // Fields are copied one by one into a separate object, so later changes to m_PgData
            // leave the backup as it was.
            if (m_PgData_BackUp == null)
            {
                m_PgData_BackUp = new NovelProgressData();
            }

            if (m_PgData != null)
            {
                m_PgData_BackUp.uEpisode    = m_PgData.uEpisode;
                m_PgData_BackUp.uChapter    = m_PgData.uChapter;
                m_PgData_BackUp.uProgress   = m_PgData.uProgress;
                m_PgData_BackUp.lLastOpenDate = m_PgData.lLastOpenDate;
            }


        }

        //退出整个小说逻辑
        public override void Leave()
        {
            // If the title was downloadable and all of its files are now downloaded, clears its
            // download flag on this copy and on the stored title, then writes the title file.
            if(m_NovelTitleInfo != null)
            {
                if(m_NovelTitleInfo.bCanDownLoad == true && NovelDownLoadMgr.GetInstance().IsAllFileDownLoad(m_NovelTitleInfo.uNID, m_NovelTitleInfo.usType) == true)
                {
                    m_NovelTitleInfo.bCanDownLoad = false;
                    NovelTitle title = AppManager.Instance.novelData.GetNovelTitle(m_NovelTitleInfo.uNID, m_NovelTitleInfo.usType);
                    if (title != null)
                    {
                        title.bCanDownLoad = false;
                        AppManager.Instance.novelData.WriteTitleDataToFile();
                    }
                }
            }
            
            if (GuiCommonDlg.Instance != null)
            {
                if (GuiCommonDlg.Instance.guiNotNetwork != null)
                {
                    // Undoes the HideTemp flag that Init set on the no-network notice.
                    GuiCommonDlg.Instance.guiNotNetwork.RevertHideTempFlag();
                }
            }
        }

        public void ShowTeachPanle()
        {
            // The key joins the current account with a fixed suffix, so each account sees the
            // tutorial panel until it dismisses it once.
            if(!PlayerPrefs.HasKey(CppInterface.CppInfoGetter.GetCurrBoxAccount() + "NovelReadTeach"))
            {
                if(tfTeachPanel != null)
                {
                    tfTeachPanel.gameObject.SetActive(true);
                }
            }
        }

        public void BtnHideTeachPanelClick()
        {
            if(tfTeachPanel != null)
            {
                tfTeachPanel.gameObject.SetActive(false);
            }

            // Writing the key keeps ShowTeachPanle from showing the panel again for this account.
            PlayerPrefs.SetInt(CppInterface.CppInfoGetter.GetCurrBoxAccount() + "NovelReadTeach", 1);
        }
    }
}
