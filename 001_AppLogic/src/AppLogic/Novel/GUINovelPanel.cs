/*
 * Shows the novel titles as a vertically scrolling grid, grouping them into rows of two or three
 * and acting as the EnhancedScroller's delegate to supply those rows. Initalize loads and sorts
 * the locally stored titles and builds the rows. If the network is reachable and no request is
 * pending, it also posts a title request, showing a wait message when no titles exist yet. When
 * the titles-received message arrives, the pending flag is cleared and the wait lock is closed; on
 * success the titles are re-sorted and the rows rebuilt. Clicking a title opens the reader dialog
 * unless that title is still downloading.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using AppLogic.MainScene.Novel;
using MyGUI.CommonDlg;
using AppLogic;
using MyGUI.GUICtrl;
using CppMsg;

namespace AppLogic.Novel
{
    public class GUINovelPanel : MonoBehaviour, IEnhancedScrollerDelegate
    {
        public EnhancedScroller scroller;
        public CtrlWaitLock waitLock;

        private GUINovelItemsLineCellView cellLinePrefab;
        /// <summary>
        /// One inner list per scroller row, looked up by the cell's dataIndex; rebuilt by SetData.
        /// </summary>
        private List<List<NovelTitle>> novelTitleInfoLineGroup;
        /// <summary>
        /// True when there are more than 8 titles, which switches the grid from 2 columns with
        /// 480-high rows to 3 columns with 360-high rows.
        /// </summary>
        private bool bSmallerCellView = false;
        /// <summary>
        /// Set when a title request is posted and cleared by NovelTitleReceiveHandler, so repeated
        /// Initalize calls do not post overlapping requests.
        /// </summary>
        private bool bIsRequestTitles = false;

        public void Test()
        {

        }

        void Awake()
        {
            // Listeners added here are removed in OnDestroy so a destroyed panel is no longer
            // called back.
            MessageHelper.AddListener<bool>(MessageName.NovelTitleReceived, NovelTitleReceiveHandler);
            MessageHelper.AddListener<Texture2D>(MessageName.NovelCoverImageReceived, CoverImageReceiveHandler);
        }

        void OnDestroy()
        {
            MessageHelper.RemoveListener<bool>(MessageName.NovelTitleReceived, NovelTitleReceiveHandler);
            MessageHelper.RemoveListener<Texture2D>(MessageName.NovelCoverImageReceived, CoverImageReceiveHandler);
        }

        public void Initalize()
        {
            if (waitLock != null)
                waitLock.Close(false);

            NovelData novelData = AppManager.Get().novelData;

            novelData.LoadLocalTitleXmlData();
            novelData.SortNovelTitle();

            SetData();

            if (!bIsRequestTitles)
            {
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    bIsRequestTitles = true;
                    // The wait message only appears when nothing is available to show yet; with
                    // cached titles the list stays usable while the refresh runs.
                    if (AppManager.Get().novelData.novelTitles == null || AppManager.Get().novelData.novelTitles.Count == 0)
                    {
                        if (waitLock != null)
                            waitLock.ShowMsg(ND.GET_STR(10297), "", null, 20f, 1f);
                    }
                    PostTitlesRequest();
                }
            }
        }

        void PostTitlesRequest()
        {
            NovelRequestManager.GetInstance().PostTitlesRequest();
        }

        public void SetData()
        {
            if (AppManager.Get().novelData != null && AppManager.Get().novelData.novelTitles != null)
            {
                // Example: 9 titles gives 3 columns and rows of 3, 3, 3, while 8 titles gives 2
                // columns and 4 rows.
                bSmallerCellView = AppManager.Get().novelData.novelTitles.Count > 8;
                int iColCnt = bSmallerCellView ? 3 : 2;

                NovelData novelData = AppManager.Get().novelData;
                if (novelData.novelTitles.Count > 0)
                {
                    if (novelTitleInfoLineGroup == null)
                    {
                        novelTitleInfoLineGroup = new List<List<NovelTitle>>();
                    }
                    else
                    {
                        novelTitleInfoLineGroup.Clear();
                    }
                    List<NovelTitle> lineInfo = null;

                    for(int i = 0; i < novelData.novelTitles.Count; i ++)
                    {
                        // A new row starts every iColCnt titles. For example, 5 titles with 2
                        // columns produce [0,1], [2,3], [4], so the last row may be short.
                        if(i % iColCnt == 0)
                        {
                            lineInfo = new List<NovelTitle>();
                            novelTitleInfoLineGroup.Add(lineInfo);
                        }
                        if(lineInfo != null)
                            lineInfo.Add(novelData.novelTitles[i]);

                    }
                }
            }

            scroller.cellViewVisibilityChanged = CellViewVisibilityChanged;
            scroller.Delegate = this;
            // Failures during reload are logged and swallowed, so a bad reload does not abort the
            // caller.
            try
            {
                scroller.ReloadData();
                scroller.ScrollRect.verticalNormalizedPosition += 0.001f;
            }
            catch (Exception e)
            {
                LogModule.Error("Novel Panel exception : " + e);
            }
        }

        /// <summary>
        /// Called as recycled cells appear or disappear. Visible cells are filled with their row
        /// and the current column mode; hidden ones are reset.
        /// </summary>
        void CellViewVisibilityChanged(EnhancedScrollerCellView cellview)
        {
            GUINovelItemsLineCellView novelCell = cellview as GUINovelItemsLineCellView;
            if (novelCell == null)
                return;

            if (novelCell.active)
            {
                novelCell.SetData(novelTitleInfoLineGroup[cellview.dataIndex], bSmallerCellView);
            }
            else
                novelCell.ResetUI();
        }
        #region IEnhancedScrollerDelegate

        public int GetNumberOfCells(EnhancedScroller scroller)
        {
            if (novelTitleInfoLineGroup == null)
                return 0;
            return novelTitleInfoLineGroup.Count;
        }

        public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return bSmallerCellView? 360 : 480;
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The row prefab is loaded once, on first use, and cached for later cell requests.
            if (cellLinePrefab == null)
                cellLinePrefab = ResManager.LoadAsset<GameObject>("Prefab/GUI/Novel/NovelItemsLine.prefab").GetComponent<GUINovelItemsLineCellView>();

            GUINovelItemsLineCellView cell = scroller.GetCellView(cellLinePrefab) as GUINovelItemsLineCellView;
            // The scroller recycles cell views, so the click callback is assigned on every request
            // rather than once.
            cell.onItemClicked = OnClickHandler;
            return cell;
        }

        private void OnClickHandler(NovelTitle itemInfo)
        {
            if(NovelDownLoadMgr.GetInstance().IsDowning(itemInfo.uNID, itemInfo.usType))
            {
                ND.ShowOk(ND.GET_STR(10323));
                return;
            }

            // A brightness-store failure is only logged and does not stop the reader from opening.
            try
            {
                MyGUI.GUICtrl.UnityBrightnessController.GetInstance().StoreNativeBrightness();
            }
            catch (System.Exception ex)
            {
                LogModule.LogDebug("StoreNativeBrightness " + ex.ToString());
            }

            CppMsgStrInfo strInfo = new CppMsgStrInfo();
            // The reader receives the id and type as one comma-joined string; for example, id 12
            // and type 1 become "12,1".
            strInfo.infos.Add(string.Format("{0},{1}", itemInfo.uNID, itemInfo.usType));

            AppMainScene.ShowDlg(AppMainScene.EnumSubDlg.NovelReaderDlg, strInfo, AppMainScene.EnumSubDlg.InfoDlg, false);
        }
        #endregion
        void NovelTitleReceiveHandler(bool bSuccess)
        {
            bIsRequestTitles = false;
            if (waitLock != null)
                waitLock.Close(false);

            if (bSuccess)
            {
                AppManager.Instance.novelData.SortNovelTitle();
                SetData();
            }
        }

        void CoverImageReceiveHandler(Texture2D tex)
        {
        }
    }
}
