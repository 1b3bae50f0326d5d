/*
 * Runs a market booth browser UI in which two pooled result views sit in nodePanel and slide left
 * or right to move between neighbouring booths. One view shows the current booth and the other,
 * the cache view, is filled with the previous or next booth during a drag or swipe; when a page
 * change is chosen the two views swap roles. Booth data lives in the shared heroDataPool.boothData
 * slots currentBooth, nextBooth and prevBooth, which MsgItem queries refill as name and item
 * messages arrive through the MessageHelper listeners registered in Awake. m_NQueryState orders
 * those replies so that one query chain fills the current booth, then the next, then the previous
 * one. Update animates the slide or spring-back after a drag ends, and item taps lead either to a
 * tooltip or to checks, a confirm popup and a buy request.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using MarchingBytes;
using Network;
using Network.StructMsg;
using MyGUI.CommonDlg;
using MyGUI.GUICtrl;

namespace GameLogic
{
    namespace Market 
    {
        /// <summary>
        /// MonoBehaviour that owns the booth page UI, its drag gestures and the purchase popup; its
        /// inspector fields must be wired before Awake runs.
        /// </summary>
        public class GUIBoothPanel : MonoBehaviour
        {
            /// <summary>
            /// Normalised height that splits the area when favorites are shown: it becomes
            /// nodePanel's bottom anchor and the favorite panel's top anchor.
            /// </summary>
            public float scrollviewAnchorY = 0.1f;
            /// <summary>
            /// Rate passed each frame to MathfEx.EaseOutSine for page slides and to MathfEx.Spring
            /// for spring-back.
            /// </summary>
            public float pageAnimationSpeed = 0.138f;

            /// <summary>
            /// Favorites list whose totalCount is set from the favorite amount in
            /// FlushFavoritePanel.
            /// </summary>
            public LoopHorizontalScrollRect loopHorizontalScrollRectFavorite;
            public GameObject favoritePanel;
            public GameObject boothPanel;
            public GameObject changePanel;
            /// <summary>
            /// Pool whose first two poolInfo entries get their prefabs in Awake; booth result views
            /// are taken from the entry named by MarketBoothPanelPoolName.
            /// </summary>
            public EasyObjectPool prefabPool;
            /// <summary>
            /// Search field focused by ShowChangePanel with a two-character limit.
            /// </summary>
            public InputField boothIdTarget;
            public RectTransform nodePanel;
            /// <summary>
            /// Gesture source whose drag, swipe and finish callbacks are hooked in Awake; its
            /// enabled flag is cleared while popups are open and canOperate is cleared during slide
            /// animations.
            /// </summary>
            public DragGestureDetector dragDetector;
            /// <summary>
            /// Text behind BoothIdSearchTarget; ChangeBooth() parses it and SendRequestRemoteBooth
            /// writes the requested id back into it.
            /// </summary>
            public Text txtChangeBooth;
            /// <summary>
            /// Purchase confirmation popup, shown by ShowConfirmBuy and hidden by ConfirmBuy and
            /// Init.
            /// </summary>
            public GameObject confirmBuyPop;
            public Text txtConfirmBuy;

            /// <summary>
            /// The five *_buy fields hold the pending purchase; ShowConfirmBuy writes them all and
            /// ConfirmBuy reads them, so they reflect the last item passed to the popup.
            /// </summary>
            private uint m_itemtype_buy;
            private Item m_pItem_buy;
            private uint m_uprice_buy;
            private uint m_pricetype_buy;
            private uint m_boothid_buy;

            /// <summary>
            /// The two pooled booth views; Init makes index 1 the current view and index 0 the
            /// cache view, after which currentView and cacheView swap on every page change while
            /// this array keeps its order.
            /// </summary>
            private GUIMarketBoothResultPanelCellView[] m_BoothResultViews = new GUIMarketBoothResultPanelCellView[2];

            /// <summary>
            /// Minimum seconds between booth queries before a swipe is accepted; Awake replaces the
            /// default with the "BoothDragInterval" config value in milliseconds.
            /// </summary>
            private float m_pageCooldown = 0.5f;
            /// <summary>
            /// Cached RectTransform of favoritePanel, fetched on first use in
            /// AdjustAnchorsForFavoritePanelShow.
            /// </summary>
            private RectTransform favoritePanelRT;

            /// <summary>
            /// currentView shows currentBooth and receives FlushItems updates; cacheView is the
            /// off-screen neighbour that previews the adjacent booth during a gesture.
            /// </summary>
            private GUIMarketBoothResultPanelCellView currentView;
            private GUIMarketBoothResultPanelCellView cacheView;

            /// <summary>
            /// RectTransforms of currentView and cacheView, reassigned together with them whenever
            /// the views swap.
            /// </summary>
            private RectTransform currentViewRT;
            private RectTransform cacheViewRT;

            /// <summary>
            /// View driven by the active gesture; set to currentViewRT on the first drag callback
            /// or swipe and nulled when the slide or spring-back finishes, so after a swap it still
            /// refers to the outgoing view.
            /// </summary>
            private RectTransform currMoveingViewRt;
            /// <summary>
            /// Set when a drag finishes; tells Update to run the slide or spring animation until it
            /// completes.
            /// </summary>
            private bool isNeedAnimate;
            /// <summary>
            /// Direction chosen for the page change: 1 slides right to the previous booth, -1
            /// slides left to the next booth, 0 means no change and the view springs back.
            /// </summary>
            private int nBoothScrollViewAnimateFactor;
            /// <summary>
            /// Horizontal distance summed over the drag callbacks, used directly as the moving
            /// view's x position; cleared by ResetDragControlFlags.
            /// </summary>
            private float fHorizonDragged;

            /// <summary>
            /// Becomes true on the first drag callback and gates moving the views in
            /// DragChangePageEventCallback.
            /// </summary>
            private bool isCurrentPanelDraggable;

            /// <summary>
            /// Seconds since the last booth query; Update raises it until it reaches
            /// m_pageCooldown, and SwipeHandler rejects swipes while it is below that value.
            /// </summary>
            private float m_pageDragTime;

            /// <summary>
            /// Pool entry name for booth views; also the prefix of their GameObject names, giving
            /// MarketBoothPanel0 and MarketBoothPanel1.
            /// </summary>
            private const string MarketBoothPanelPoolName = "MarketBoothPanel";

            private int m_NQueryState = 0; //0为没有查询，1为查询当前摊位信息，2为查询下一摊位信息，3为查询上一摊位信息
            private UInt32 m_unTarget = 0;  //检索的摊位ID，总保证准备的数据是当前摊位(0或m_unTarget)的数据

            /// <summary>
            /// Drag stage: 0 when a drag begins, 1 while dragging below the page-change threshold,
            /// 2 once the views have swapped. nOldDragStage keeps the previous value through
            /// SetStage.
            /// </summary>
            private int nDragStage;
            private int nOldDragStage;

            /// <summary>
            /// Reads and writes the booth id text shown in the change-booth panel.
            /// </summary>
            public string BoothIdSearchTarget
            {
                get
                {
                    return txtChangeBooth.text;
                }

                set 
                {
                    txtChangeBooth.text = value;
                }
            }

            #region public 
            /// <summary>
            /// Loads the pool prefabs, hooks the drag detector, reads the swipe cooldown and
            /// registers the six market message listeners that OnDestroy removes again.
            /// </summary>
            public void Awake()
            {
                // Each prefab is assigned only if the pool has that many entries, so a pool with
                // fewer entries keeps its inspector prefabs for the rest.
                if (prefabPool.poolInfo.Length > 0)
                {
                    String path = "Prefab/GUI/Market/BoothStandImg.prefab";
                    prefabPool.poolInfo[0].prefab = ResManager.LoadAsset<GameObject>(path);
                }
                if (prefabPool.poolInfo.Length > 1)
                {
                    String path = "Prefab/GUI/Market/BoothResultPanel.prefab";
                    prefabPool.poolInfo[1].prefab = ResManager.LoadAsset<GameObject>(path);
                }
                // The drag detector calls back into this panel for begin, move, finish and swipe,
                // which together drive the page-change state machine.
                dragDetector.onDragging = this.DragChangePageEventCallback;
                dragDetector.onDragBegin = this.DragBegin;
                dragDetector.onDragFinish = this.DragChangePageFinishEventCallback;
                dragDetector.onSwipe = new DragGestureDetector.OnSwipeDele(SwipeHandler);

                // Converts the configured milliseconds to seconds, e.g. 500 becomes 0.5.
                this.m_pageCooldown = Singleton<GameContents>.Get().commonConfig.GetNValue("BoothDragInterval") / 1000.0f;
                // Item taps, booth changes, booth names, booth items and remove-wait events all
                // arrive as messages; the handlers below fill the booth slots and the views.
                MessageHelper.AddListener<MarketPlayerSellItemCellView, int>(MessageName.MarketBoothItemClicked, MarketBoothItemClickHandler);
                MessageHelper.AddListener<uint>(MessageName.MarketBoothChange, MarketBoothChangeHandler);
                MessageHelper.AddListener<CppMsg.CppMsgName>(MessageName.MarketBoothNameUpdate, MarketBoothNameUpdateHandler);
                MessageHelper.AddListener<CppMsg.CppMsgItemInfoEx>(MessageName.MarketBoothItemUpdate, MarketBoothItemUpdateHandler);
                MessageHelper.AddListener(MessageName.MarketBoothRemoveWait, MarketBoothRemoveWaitHandler);
                MessageHelper.AddListener<bool>(MessageName.MarketBoothEudAttrReceived, MarketBoothEudAttrReceivedHandler);
            }

            /// <summary>
            /// Removes the same six listeners that Awake added, with the same delegates, so no
            /// handler runs after this panel is destroyed.
            /// </summary>
            void OnDestroy()
            {
                MessageHelper.RemoveListener<MarketPlayerSellItemCellView, int>(MessageName.MarketBoothItemClicked, MarketBoothItemClickHandler);
                MessageHelper.RemoveListener<uint>(MessageName.MarketBoothChange, MarketBoothChangeHandler);
                MessageHelper.RemoveListener<CppMsg.CppMsgName>(MessageName.MarketBoothNameUpdate, MarketBoothNameUpdateHandler);
                MessageHelper.RemoveListener<CppMsg.CppMsgItemInfoEx>(MessageName.MarketBoothItemUpdate, MarketBoothItemUpdateHandler);
                MessageHelper.RemoveListener(MessageName.MarketBoothRemoveWait, MarketBoothRemoveWaitHandler);
                MessageHelper.RemoveListener<bool>(MessageName.MarketBoothEudAttrReceived, MarketBoothEudAttrReceivedHandler);
            }

            /// <summary>
            /// Advances the swipe cooldown timer, plays the slide or spring-back after a drag is
            /// released, and re-enables gestures once no animation is running.
            /// </summary>
            void Update()
            {
                // The timer stops growing once it reaches the cooldown, so it stays small however
                // long the panel is idle.
                if (this.m_pageDragTime < this.m_pageCooldown)
                {
                    this.m_pageDragTime += Time.deltaTime;
                }
                
                // Animation runs only after DragChangePageFinishEventCallback set isNeedAnimate
                // and a view was moved by the gesture.
                if (isNeedAnimate && currMoveingViewRt != null)
                {
                    if (nBoothScrollViewAnimateFactor != 0)
                    {
                        // Eases the moving view towards one panel width plus 30 units in the
                        // chosen direction; with a 600-wide panel and factor -1 the target x is
                        // -630.
                        float f = MathfEx.EaseOutSine(currMoveingViewRt.anchoredPosition.x, (nodePanel.rect.size.x + 30) * nBoothScrollViewAnimateFactor, pageAnimationSpeed);
                        currMoveingViewRt.anchoredPosition = new Vector2(f, currMoveingViewRt.anchoredPosition.y);
                        // Before the swap the neighbour that follows the moving view is cacheView;
                        // after the swap in stage 2 it is currentView, the incoming booth. Either
                        // way it is placed one view width behind the moving view, on its left when
                        // sliding right and on its right when sliding left.
                        if (this.nDragStage != 2)
                        {
							if (nBoothScrollViewAnimateFactor == 1)
							{
								cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x - currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
							else
							{
								cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x + currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
                        }
                        else
                        {
							if (nBoothScrollViewAnimateFactor == 1)
							{
								currentViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x - currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
							else
							{
								currentViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x + currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
                        }

                        // The slide ends as soon as the moving view is further than one panel
                        // width from the origin, e.g. past 600 for a 600-wide panel, before
                        // reaching the 630 target.
                        if (Mathf.Abs(f) > nodePanel.rect.size.x)
                        {
                            isNeedAnimate = false;
                            currMoveingViewRt = null;
                            // Both views go back to x = 0 and overlap, so the incoming current
                            // view is made the last sibling to draw above the cache view.
                            currentView.gameObject.transform.SetAsLastSibling();
                            if (cacheViewRT)
                            {
                                cacheViewRT.anchoredPosition = Vector2.zero;
                            }
                            if (currentViewRT)
                            {
                                currentViewRT.anchoredPosition = Vector2.zero;
                            }
                            // Gestures are allowed again and the direction, drag sum and draggable
                            // flag are cleared for the next drag.
                            dragDetector.canOperate = true;
                            ResetDragControlFlags();
                        }
                    }
                    else//implements spring mechanism
                    {
                        // Factor 0 means the drag stayed within half the panel width, so the view
                        // is pulled back towards x = 0.
                        float x = MathfEx.Spring(currMoveingViewRt.anchoredPosition.x, 0.0f, pageAnimationSpeed);
                        // Within half a unit of the origin the view snaps to exactly 0 and the
                        // spring-back ends.
                        if (Mathf.Abs(x) < 0.5)
                        {
							currMoveingViewRt.anchoredPosition = new Vector2(0, currMoveingViewRt.anchoredPosition.y);
							isNeedAnimate = false;
							currMoveingViewRt = null;
							dragDetector.canOperate = true;
							ResetDragControlFlags();
                        }
                        else
                        {
                            currMoveingViewRt.anchoredPosition = new Vector2(x, currMoveingViewRt.anchoredPosition.y);
                            // The cache view keeps its one-width offset from the moving view while
                            // it springs back.
                            if (cacheViewRT)
                            {
                                if (nBoothScrollViewAnimateFactor == 1)
                                {
                                    cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x - currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
                                }
                                else
                                {
                                    cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x + currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
                                }
                            }
                        }
                    }
                }
                // If a drag finished with no view to animate, canOperate would stay false; this
                // turns gestures back on whenever no animation is running.
                if (!dragDetector.canOperate)
                {
                    if (currMoveingViewRt == null || !isNeedAnimate)
                    {
                        dragDetector.canOperate = true;
                    }
                }
            }

            /// <summary>
            /// Rebuilds the panel: clears state and booth slots, creates the two views, loads
            /// favorites and starts the first query chain. unTarget 0 asks for the next booth; any
            /// other value is passed to ChangeBooth, which sends nothing unless it is between 1 and
            /// 98.
            /// </summary>
            public void Init(uint unTarget = 0)
            {
                Reset();
                ShowBoothPanel();
                confirmBuyPop.SetActive(false);
                // Without heroDataPool the method stops here, before any views are created or
                // queries sent.
                if (Singleton<GameManager>.Get().heroDataPool == null)
                {
                    return;
                }
                Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth.Clear();
                Singleton<GameManager>.Get().heroDataPool.boothData.nextBooth.Clear();
                Singleton<GameManager>.Get().heroDataPool.boothData.prevBooth.Clear();

                InitBoothScrollPanel();
                // Index 1 was made the last sibling in InitBoothScrollPanel, so the current view
                // starts on top of the cache view.
                this.currentView = this.m_BoothResultViews[1];
                this.currentView.onShowChangePanel = new GUIMarketBoothResultPanelCellView.OnShowChangePanelDele(ShowChangePanel);
                this.currentViewRT = this.m_BoothResultViews[1].gameObject.transform as RectTransform;
                this.cacheView = this.m_BoothResultViews[0];
                this.cacheView.onShowChangePanel = new GUIMarketBoothResultPanelCellView.OnShowChangePanelDele(ShowChangePanel);
                this.cacheViewRT = this.m_BoothResultViews[0].gameObject.transform as RectTransform;

                Singleton<GameManager>.Get().heroDataPool.boothData.LoadFavoriteListData();
                FlushFavoritePanel();

                dragDetector.canOperate = true;

                // State 1 with target 0 makes the next name reply fill currentBooth whatever booth
                // id it carries.
                this.m_NQueryState = 1;
                this.m_unTarget = 0;
                if (unTarget == 0)      //继续查询以获取摊位Name等信息
                {
                    NextBooth();
                }
                else
                {
                    ChangeBooth(unTarget);
                }
            }

            /// <summary>
            /// Returns both pooled views and clears the three booth slots; the slots are left
            /// untouched when heroDataPool is null.
            /// </summary>
            public void Reset()
            {
                if (currentView != null)
                {
                    prefabPool.ReturnObjectToPool(currentView.gameObject);
                }
                if (cacheView != null)
                {
                    prefabPool.ReturnObjectToPool(cacheView.gameObject);
                }
                this.currentViewRT = null;
                this.cacheViewRT = null;
                if (Singleton<GameManager>.Get().heroDataPool == null)
                {
                    return;
                }
                Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth.Clear();
                Singleton<GameManager>.Get().heroDataPool.boothData.nextBooth.Clear();
                Singleton<GameManager>.Get().heroDataPool.boothData.prevBooth.Clear();
            }

            /// <summary>
            /// Takes two views from the pool, parents them under nodePanel with zero position and
            /// sizeDelta so they fill it, and links their favorite toggle to FlushFavoritePanel. If
            /// the pool returns nothing the loop stops, leaving that entry and the later ones
            /// unchanged.
            /// </summary>
            private void InitBoothScrollPanel()
            {
                for (int i = 0; i < this.m_BoothResultViews.Length; i++)
                {
                    GameObject viewTemp = this.prefabPool.GetObjectFromPool(MarketBoothPanelPoolName);
                    if (!viewTemp)
                    {
                        return;
                    }
                    viewTemp.transform.SetParent(this.nodePanel);
                    viewTemp.name = MarketBoothPanelPoolName + i.ToString();
                    viewTemp.transform.localScale = Vector3.one;
                    RectTransform rectTransform = viewTemp.GetComponent<RectTransform>();
                    rectTransform.anchoredPosition = Vector2.zero;
                    rectTransform.sizeDelta = Vector2.zero;

                    GUIMarketBoothResultPanelCellView resultPanelview = viewTemp.GetComponent<GUIMarketBoothResultPanelCellView>();
                    resultPanelview.onSwitchFavorite = new GUIMarketBoothResultPanelCellView.OnSwitchFavoriteDele(FlushFavoritePanel);
                    this.m_BoothResultViews[i] = resultPanelview;
                }

                // Sibling order ends with index 1 last, so it draws above index 0.
                for (int j = 0; j < this.m_BoothResultViews.Length; j++)
                {
                    this.m_BoothResultViews[j].gameObject.transform.SetAsLastSibling();
                }
            }

            /// <summary>
            /// With no favorites the favorites strip is hidden and nodePanel takes the full height;
            /// otherwise the strip is shown and its list refilled from the first cell.
            /// </summary>
            private void FlushFavoritePanel()
            {
                if (Singleton<GameManager>.Get().heroDataPool.boothData.GetFavoriteAmount() == 0)
                {
                    favoritePanel.SetActive(false);
                    AdjustAnchorsForFavoritePanelShow(false);
                    return;
                }

                favoritePanel.SetActive(true);
                AdjustAnchorsForFavoritePanelShow(true);

                loopHorizontalScrollRectFavorite.totalCount = Singleton<GameManager>.Get().heroDataPool.boothData.GetFavoriteAmount();
                loopHorizontalScrollRectFavorite.RefillCells(0, true);
            }

            /// <summary>
            /// Shown: nodePanel spans from scrollviewAnchorY up and the favorites strip's top
            /// anchor is set to scrollviewAnchorY, so with 0.1 the strip holds the bottom tenth.
            /// Hidden: nodePanel anchors span 0 to 1 and the strip's anchorMax becomes 1,1. Zeroing
            /// the offsets makes both fill their anchor boxes.
            /// </summary>
            private void AdjustAnchorsForFavoritePanelShow(bool flag)
            {
                if (favoritePanelRT == null)
                {
                    favoritePanelRT = this.favoritePanel.GetComponent<RectTransform>();
                }
                nodePanel.anchorMin = flag ? new Vector2(0, scrollviewAnchorY) : Vector2.zero;
                favoritePanelRT.anchorMax = flag ? new Vector2(favoritePanelRT.anchorMax.x, scrollviewAnchorY) : Vector2.one;

                nodePanel.anchoredPosition = Vector2.zero;
                nodePanel.sizeDelta = Vector2.zero;
                favoritePanelRT.anchoredPosition = new Vector2(favoritePanelRT.anchoredPosition.x, 0);
                favoritePanelRT.sizeDelta = Vector2.zero;
            }

            /// <summary>
            /// Pushes currentBooth, including items added so far, into the visible view.
            /// </summary>
            private void FlushItems()
            {
                if (currentView != null)
                {
                    currentView.SetData(Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth);
                }
            }

            /// <summary>
            /// Shows the booth page and hides the change-booth panel; the activeSelf checks keep
            /// already-correct states untouched.
            /// </summary>
            public void ShowBoothPanel()
            {
                if (!boothPanel.activeSelf)
                {
                    boothPanel.SetActive(true);
                }
                if (changePanel.activeSelf)
                {
                    changePanel.SetActive(false);
                }
            }

            /// <summary>
            /// Swaps to the change-booth panel and puts keyboard focus in the id field.
            /// </summary>
            public void ShowChangePanel()
            {
                if (boothPanel.activeSelf)
                {
                    boothPanel.SetActive(false);
                }
                if (!changePanel.activeSelf)
                {
                    changePanel.SetActive(true);
                }
                boothIdTarget.Select();
                boothIdTarget.ActivateInputField();
                // Two characters are enough for the accepted booth range of 1 to 98.
                boothIdTarget.characterLimit = 2;
            }

            /// <summary>
            /// Handles the search entered in the change panel: the text must parse to a booth id
            /// from 1 to 98, or a tip with those bounds is shown and nothing is sent.
            /// </summary>
            public void ChangeBooth()
            {
                UInt32 unTarget = 0;
                // When parsing fails, unTarget stays 0 and is rejected by the range check below.
                UInt32.TryParse(BoothIdSearchTarget, out unTarget);
                if (unTarget <= 0 || unTarget > 98)
                {
                    ND.ShowTip(string.Format(ND.GET_STR(20055), 1, 98)); //当前的摊位并不存在 
                    return;
                }
                SendRequestRemoteBooth(unTarget);
                ShowBoothPanel();
            }

            /// <summary>
            /// Same range check as the public overload, but an invalid id returns silently with no
            /// tip; used by Init and ConfirmBuy.
            /// </summary>
            private void ChangeBooth(uint unTarget)
            {
                if (unTarget <= 0 || unTarget > 98)
                {
                    return;
                }
                SendRequestRemoteBooth(unTarget);
            }

            /// <summary>
            /// Starts a targeted query chain: state 1 with this target, cleared neighbour slots,
            /// the id mirrored into the search text and the swipe cooldown restarted.
            /// </summary>
            private void SendRequestRemoteBooth(uint unTarget)
            {
                LogModule.LogDebug("QueryTarget:{0}", unTarget);
                this.m_NQueryState = 1;
                this.m_unTarget = unTarget;
                // Clearing prev and next sets their ids to 0 in the checks of
                // MarketBoothNameUpdateHandler, which then queries both neighbours after the
                // current booth arrives.
                Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.Clear();
                Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth.Clear();
                BoothIdSearchTarget = unTarget.ToString();
                // The second argument is true when the requested id equals the id already held in
                // currentBooth.
                MsgItem.QueryRemoteBoothByNum(unTarget, unTarget == Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth.GetID());
                this.m_pageDragTime = 0.0f;
            }

            /// <summary>
            /// PrevBooth and NextBooth only send the query and restart the cooldown; which slot the
            /// reply fills depends on the m_NQueryState set by the caller.
            /// </summary>
            public void PrevBooth()
            {
                MsgItem.QueryRemotePreBooth();
                this.m_pageDragTime = 0.0f;
            }

            public void NextBooth()
            {
                MsgItem.QueryRemoteNextBooth();
                this.m_pageDragTime = 0.0f;
            }

            /// <summary>
            /// Asks for confirmation first; ClearAllFavoritesCallback does the clearing only on Ok.
            /// </summary>
            public void ClearAllFavorites()
            {
                ND.ShowOkCancel(ND.GET_STR(20052), ClearAllFavoritesCallback);
            }

            /// <summary>
            /// Opens the numeric keyboard on txtChangeBooth with a two-digit limit; the hide
            /// callback does nothing.
            /// </summary>
            public void ShowChangeBoothPanelKeyboard()
            {
                ND.ShowNumKeyboard(this.txtChangeBooth,
                                          this.ChangeBoothPanelKeyBoardHide,
                                          2,
                                          this.KeypadPressHandler,
                                           true,
                                           false);
            }

            private void ChangeBoothPanelKeyBoardHide(bool flag)
            {

            }

            /// <summary>
            /// Accepts every key press by returning true.
            /// </summary>
            private bool KeypadPressHandler(string strKey, GuiNumberKeyboard.KeyChangeTime keyChangeTime)
            {
                bool bRet = true;
                return bRet;
            }
            #endregion

            #region private 

            /// <summary>
            /// Clears the direction, draggable flag and drag sum after an animation ends, so the
            /// next drag starts from x = 0.
            /// </summary>
            private void ResetDragControlFlags()
            {
                this.nBoothScrollViewAnimateFactor = 0;
                this.isCurrentPanelDraggable = false;
                this.fHorizonDragged = 0;
            }

            /// <summary>
            /// After clearing, the favorites strip is refreshed and the current view rechecks
            /// whether its booth is still a favorite.
            /// </summary>
            private void ClearAllFavoritesCallback(GuiCommonDlg.EnumCommonDlgResult enumresult)
            {
                if (enumresult == GuiCommonDlg.EnumCommonDlgResult.Ok)
                {
                    Singleton<GameManager>.Get().heroDataPool.boothData.ClearAllFavorites();
                    FlushFavoritePanel();
                    this.currentView.CheckBoothIdIsFavorite();
                }
            }

            /// <summary>
            /// Puts a booth name reply into the slot chosen by m_NQueryState, then advances the
            /// query chain.
            /// </summary>
            void MarketBoothNameUpdateHandler(CppMsg.CppMsgName msg)
            {
                Booth boothTemp = null;
                // During a targeted search, replies for any other non-zero booth id are dropped; a
                // reply with id 0 or the target id goes into currentBooth.
                if (this.m_NQueryState == 1 && this.m_unTarget != 0)
                {
                    if (msg.dwData != 0 && msg.dwData != this.m_unTarget)
                    {
                        return;
                    }
                    else
                    {
                        boothTemp = Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth;
                    }
                }

                // Without a target the state selects the slot: 1 current, 2 next, 3 previous;
                // state 0 selects none and the reply is ignored.
                if (boothTemp == null)
                {
                    switch (this.m_NQueryState)
                    {
                        case 1:
                            boothTemp = Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth;
                            break;
                        case 2:
                            boothTemp = Singleton<GameManager>.Get().heroDataPool.boothData.nextBooth;
                            break;
                        case 3:
                            boothTemp = Singleton<GameManager>.Get().heroDataPool.boothData.prevBooth;
                            break;
                        default:
                            break;
                    }
                }

                if (boothTemp == null)
                {
                    return;
                }
                // The slot is emptied, items included, before the new id and name are set; items
                // for it arrive later through MarketBoothItemUpdateHandler, matched by id.
                boothTemp.Clear();
                boothTemp.SetID(msg.dwData);
                string name = "";
                if (msg.szBufs.Count > 0)
                {
                    name = StringEncodingConvert.GetUniStr(msg.szBufs.Count > 0 ? msg.szBufs[0] : null);
                }
                boothTemp.SetName(name);
                LogModule.LogDebug("Return BoothId:{0}, state:{1}", msg.dwData, this.m_NQueryState);
                // Only a state-1 reply refreshes the visible view; neighbour slots are shown later
                // when a drag previews them in the cache view.
                if (this.m_NQueryState == 1)
                {
                    currentView.FlushRemoteBothInfo(Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth, this.m_unTarget);
                }

                // Chain example from Init: state 1 and NextBooth fill current; next id is 0, so
                // NextBooth again with state 2 fills next; prev id is 0, so PrevBooth with state 3
                // fills prev; that reply resets state to 0. If both neighbours already have ids,
                // state stays at 1.
                if (this.m_NQueryState == 1)
                {
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth.GetID() == 0)
                    {
                        NextBooth();
                        this.m_NQueryState++;
                        return;
                    }
                    // Next is already filled, so the state jumps from 1 straight to 3 to fill only
                    // the previous booth.
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.GetID() == 0)
                    {
                        PrevBooth();
                        this.m_NQueryState += 2;
                        return;
                    }
                }
                else if (this.m_NQueryState == 2)
                {
                    if (Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.GetID() == 0)
                    {
                        PrevBooth();
                        this.m_NQueryState++;
                        return;
                    }
                }
                else
                {
                    // Any other state, including 3 after the last neighbour arrives, ends the
                    // chain at 0.
                    this.m_NQueryState = 0;
                }
            }

            /// <summary>
            /// Builds an Item from a booth item message and adds it to each booth slot whose id
            /// equals the message's owner id; a message whose item cannot be created is dropped.
            /// </summary>
            void MarketBoothItemUpdateHandler(CppMsg.CppMsgItemInfoEx msg)
            {
                Item pItem = new Item();

                if (!pItem.Create(msg.id, msg.dwType))
                {
                    return;
                }

                pItem.SetSpiritType(msg.idSpiritGem);
                pItem.Amount = msg.usAmount;
                pItem.AmountLimit = msg.usAmountLimit;
                pItem.SetStatus(msg.ucStatus);
                pItem.SetGem1(msg.ucGem1);
                pItem.SetGem2(msg.ucGem2);
                pItem.SetGem3Info(msg.ucGem3, msg.dwProgress);
                pItem.SetExtraAdditionInfo((uint)msg.nExtraAddi);
                pItem.SetMagic1(msg.ucMagic1);
                pItem.SetMagic2(msg.ucMagic2);
                pItem.SetMagic3(msg.ucMagic3);

                pItem.SetOwnerID(msg.idOwner);
                pItem.SetItemEudmonAttack1(msg.ucEudemonAttack1);
                pItem.SetItemEudmonAttack2(msg.ucEudemonAttack2);
                pItem.SetItemEudmonAttack3(msg.ucEudemonAttack3);
                pItem.SetItemEudmonAttack4(msg.ucEudemonAttack4);
                // Exactly one price field ends up non-zero, which CheckBuy relies on to choose the
                // currency and price type.
                if (msg.ucAction == 5)
                {
                    pItem.SetBoothEPrice(msg.dwPrice);      // 集市非绑定点
                    pItem.SetBoothSellPrice(0);             // 集市绑定金币
                }
                else
                {
                    pItem.SetBoothSellPrice(msg.dwPrice);
                    pItem.SetBoothEPrice(0);
                }

                pItem.SetGemAtkType(msg.dwGemAtkType);
                pItem.SetWarGhostExp(msg.dwWarGhostExp);
                // nData is read as trump experience for trump items and as monster growth
                // otherwise, and is also stored as the raw Data.
                if (pItem.IsTrump())
                {
                    pItem.SetTrumpAdditionCurExp((uint)msg.nData);
                }
                else
                {
                    pItem.SetMonsterGrow((uint)msg.nData);
                }

                pItem.Data = (uint)msg.nData;
                pItem.SetOwnMonopolyType(msg.dwFlag);
                pItem.InitDeadLineInfo((int)msg.unActiveTime);

                string szBuf = "";
                // Only the first string buffer is used; with none, szBuf stays empty and neither
                // name field below is set.
                if (msg.szBuf.Count > 0)
                {
                    szBuf = StringEncodingConvert.GetUniStr(msg.szBuf[0]);
                }

                // A pet-package item with a name buffer gets an empty MonsterName, while a bag
                // item takes the buffer as its forge name.
                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_PET
                    && szBuf != "")
                {
                    pItem.MonsterName = "";
                }

                if (pItem.GetPackageType() == ItemContainer.Type.PACKAGE_BAG
                    && szBuf != "")
                {
                    pItem.m_strForgeName = szBuf;
                }

                // Only items for the current booth refresh the visible view; the same Item object
                // is added to every slot whose id matches.
                if (Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth.GetID() == msg.idOwner)
                {
                    Singleton<GameManager>.Get().heroDataPool.boothData.currentBooth.AddItem(pItem);
                    FlushItems();
                }

                if (Singleton<GameManager>.Get().heroDataPool.boothData.nextBooth.GetID() == msg.idOwner)
                {
                    Singleton<GameManager>.Get().heroDataPool.boothData.nextBooth.AddItem(pItem);
                }

                if (Singleton<GameManager>.Get().heroDataPool.boothData.prevBooth.GetID() == msg.idOwner)
                {
                    Singleton<GameManager>.Get().heroDataPool.boothData.prevBooth.AddItem(pItem);
                }
            }

            /// <summary>
            /// Runs the buy checks in order: account freeze, E-price against m_EMoney, sell price
            /// against m_Money, and a free backpack slot. The first failure shows its message and
            /// stops; if all pass, the confirm popup opens.
            /// </summary>
            private void CheckBuy(MarketPlayerSellItemCellView cell)
            {
                if (Singleton<GameManager>.Get().heroAttribute.isAccountFreeze)
                {
                    // Dragging stays off until the freeze dialog closes and calls EnableDrag.
                    this.dragDetector.enabled = false;
                    ND.ShowOk(ND.GET_STR(20117), EnableDrag);
                    return;
                }
                if (cell.ItemInfo.GetBoothEPrice() > 0 && cell.ItemInfo.GetBoothEPrice() > Singleton<GameManager>.Get().heroDataPool.m_EMoney)
                {
                    ND.ShowOk(ND.GET_STR(30700));
                    return;
                }
                if (cell.ItemInfo.GetBoothSellPrice() > 0 && cell.ItemInfo.GetBoothSellPrice() > Singleton<GameManager>.Get().heroDataPool.m_Money)
                {
                    ND.ShowOk(ND.GET_STR(30699));
                    return;
                }
                // Free slots are container size minus item count, e.g. 40 - 40 = 0, which fails
                // the check.
                if (Singleton<GameManager>.Get().heroDataPool.BackPack.ContainerSize - Singleton<GameManager>.Get().heroDataPool.BackPack.GetItemAmount() < 1)
                {
                    ND.ShowOk(ND.GET_STR(20065));
                    return;
                }
                // A positive E-price selects type 1 with that price; otherwise type 0 with the
                // sell price.
                uint uPrice = 0;
                uint pricetype = 0;
                if (cell.ItemInfo.GetBoothEPrice() > 0)
                {
                    uPrice = cell.ItemInfo.GetBoothEPrice();
                    pricetype = 1;
                }
                else
                {
                    uPrice = cell.ItemInfo.GetBoothSellPrice();
                    pricetype = 0;
                }
                // Dragging stays off while the confirm popup is open; ConfirmBuy turns it back on.
                dragDetector.enabled = false;
                ShowConfirmBuy(cell.ItemInfo, uPrice, pricetype, cell.BoothID);
            }

            /// <summary>
            /// Stores the purchase for ConfirmBuy and shows the popup with the price formatted into
            /// the text for its price type.
            /// </summary>
            private void ShowConfirmBuy(Item pItem, UInt32 uprice, UInt32 pricetype, UInt32 boothid)
            {
                this.m_pItem_buy = pItem;
                this.m_itemtype_buy = pItem.m_id;
                this.m_uprice_buy = uprice;
                this.m_pricetype_buy = pricetype;
                this.m_boothid_buy = boothid;

                if (pricetype == 0)
                {
                    //tp_common_confirm_buy_text_bind = 20071,//购买:%d绑定点
                    this.txtConfirmBuy.text = string.Format(ND.GET_STR(20071), uprice);
                    this.confirmBuyPop.gameObject.SetActive(true);
                }
                else if (pricetype == 1)
                {
                    //tp_common_confirm_buy_text_gold = 20070,//购买:%d点券
                    this.txtConfirmBuy.text = string.Format(ND.GET_STR(20070), uprice);
                    this.confirmBuyPop.gameObject.SetActive(true);
                }
            }

            /// <summary>
            /// Confirm sends the buy request with the stored item type, price, price type and
            /// booth, action code 116 and an amount, then requests that booth again so its listing
            /// refreshes. Confirm or cancel, dragging is re-enabled and the popup is hidden.
            /// </summary>
            public void ConfirmBuy(bool bConfirm)
            {
                if (bConfirm)
                {
                    UInt32 act = 116;
                    UInt32 buyamount = 0;
                    // Countable items are bought as the whole listed amount; other items send
                    // amount 0.
                    if (this.m_pItem_buy.IsCountAble())
                    {
                        buyamount = this.m_pItem_buy.GetAmount();
                    }
                    MsgItem.CreateBoothItemBuyAndSend(this.m_itemtype_buy, this.m_uprice_buy, this.m_pricetype_buy, this.m_boothid_buy, act, buyamount);
                    // Goes through the private ChangeBooth, so a booth id outside 1 to 98 is sent
                    // no refresh query.
                    ChangeBooth(this.m_boothid_buy);
                }
                EnableDrag();
                confirmBuyPop.gameObject.SetActive(false);
            }

            /// <summary>
            /// Restarts an untargeted chain from state 1 by asking for the next booth, whose reply
            /// becomes the current booth.
            /// </summary>
            void MarketBoothRemoveWaitHandler()
            {
                this.m_NQueryState = 1;
                this.m_unTarget = 0;
                NextBooth();
            }

            /// <summary>
            /// Records the previous stage before moving to the new one.
            /// </summary>
            private void SetStage(int nStage)
            {
                this.nOldDragStage = this.nDragStage;
                this.nDragStage = nStage;
            }

            /// <summary>
            /// Each drag starts at stage 0 with no direction; fHorizonDragged is cleared at the end
            /// of the previous animation, not here.
            /// </summary>
            private void DragBegin()
            {
                this.nDragStage = 0;
                this.nOldDragStage = 0;
                this.isCurrentPanelDraggable = false;
                this.nBoothScrollViewAnimateFactor = 0;
            }

            /// <summary>
            /// Per drag step: adds the x movement to the running sum, advances the stage machine,
            /// and places the moving view at the summed x with its neighbour one width beside it.
            /// </summary>
            private void DragChangePageEventCallback(Vector2 deltaVector)
            {
                this.fHorizonDragged += deltaVector.x;
                if (currMoveingViewRt == null)
                {
                    currMoveingViewRt = this.currentViewRT;
                }

                switch (nDragStage)
                {
                    // The first step only arms dragging and enters stage 1; the placement below
                    // already moves the view in this same call.
                    case 0:
                        isCurrentPanelDraggable = true;
                        SetStage(1);
                        break;
                    // In stage 1 a rightward sum previews the previous booth in the cache view and
                    // a leftward or zero sum previews the next booth; an empty neighbour, with id
                    // 0, falls back to the current booth. The view is refilled only when it holds
                    // a different Booth object.
                    case 1:
                        if (fHorizonDragged > 0)
                        {
                            if (this.cacheView != null)
                            {
                                Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                                if (boothTemp.GetID() == 0)
                                {
                                    boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                                }

                                if (this.cacheView.GetData() != boothTemp)
                                {
                                    this.cacheView.FlushRemoteBothInfo(boothTemp, 0);
                                    this.cacheView.SetData(boothTemp);
                                }
                            }
                        }
                        else
                        {
                            if (this.cacheView != null)
                            {
                                Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                                if (boothTemp.GetID() == 0)
                                {
                                    boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                                }

                                if (this.cacheView.GetData() != boothTemp)
                                {
                                    this.cacheView.FlushRemoteBothInfo(boothTemp, 0);
                                    this.cacheView.SetData(boothTemp);
                                }
                            }
                        }
                        // A page change needs more than half the panel width, e.g. beyond +300 or
                        // -300 for a 600-wide panel.
                        bool flag = false;
                        if (fHorizonDragged > nodePanel.rect.size.x * 0.5f)
                        {
                            nBoothScrollViewAnimateFactor = 1;
                            flag = true;
                        }
                        else if (fHorizonDragged < -nodePanel.rect.size.x * 0.5f)
                        {
                            nBoothScrollViewAnimateFactor = -1;
                            flag = true;
                        }
                        if (flag)
                        {
                            // On crossing, the views swap roles, so currentView becomes the view
                            // holding the previewed neighbour.
                            SetStage(2);
                            //交换数据
                            GUIMarketBoothResultPanelCellView temp = null;
                            temp = this.currentView;
                            this.currentView = this.cacheView;
                            this.cacheView = temp;
                            currentViewRT = currentView.transform as RectTransform;
                            cacheViewRT = cacheView.transform as RectTransform;
                            temp = null;

                            LogModule.LogDebug("****************************************");
                            // Going right: the query restarts at state 1 and asks for the previous
                            // booth, and the slots rotate so current takes the old prev, next
                            // takes the old current and prev takes the old next's Booth object
                            // cleared. The reply then refills currentBooth, and the name handler
                            // sees prev with id 0 and queries it with state 3.
                            if (nBoothScrollViewAnimateFactor == 1)
                            {
                                this.m_NQueryState = 1;
                                this.m_unTarget = 0;
                                PrevBooth();
                                Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth = boothTemp;
                                // Clearing the recycled Booth gives it id 0, which is what makes
                                // the chain refill this slot.
                                Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.Clear();
                            }
                            else if (nBoothScrollViewAnimateFactor == -1)
                            {
                                // Going left mirrors the case above: the query asks for the next
                                // booth, current takes the old next, prev takes the old current
                                // and next is the recycled Booth cleared.
                                this.m_NQueryState = 1;
                                this.m_unTarget = 0;
                                NextBooth();
                                Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth = boothTemp;
                                Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth.Clear();
                            }
                        }

                        break;
                    // After the switch the drag sum cannot return past the threshold; with width
                    // 600 and factor 1, dragging back to 200 is held at 300.
                    case 2:
                        if (nBoothScrollViewAnimateFactor == 1)
                        {
                            if (fHorizonDragged < nodePanel.rect.size.x * 0.5f)
                            {
                                fHorizonDragged = nodePanel.rect.size.x * 0.5f;
                            }
                        }
                        else if (nBoothScrollViewAnimateFactor == -1)
                        {
                            if (fHorizonDragged > -nodePanel.rect.size.x * 0.5f)
                            {
                                fHorizonDragged = -nodePanel.rect.size.x * 0.5f;
                            }
                        }

                        break;
                }

                // The moving view sits at the summed drag x; at exactly 0 the neighbour is left
                // where it was.
                if (isCurrentPanelDraggable && currMoveingViewRt != null)
                {
                    currMoveingViewRt.anchoredPosition = new Vector2(fHorizonDragged, currMoveingViewRt.anchoredPosition.y);
                    // Before the swap the neighbour is cacheView; after it, currentView, the
                    // incoming booth, follows on the opposite side of the motion.
                    if (nDragStage != 2)
                    {
						if (cacheView != null && cacheViewRT != null)
						{
							if (fHorizonDragged > 0)
							{
								cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x - currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
							else if (fHorizonDragged < 0)
							{
								cacheViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x + currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
						}
                    }
                    else
                    {
						if (currentView != null && currentViewRT != null)
						{
							if (fHorizonDragged > 0)
							{
								currentViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x - currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
							else if (fHorizonDragged < 0)
							{
								currentViewRT.anchoredPosition = new Vector2(currMoveingViewRt.anchoredPosition.x + currMoveingViewRt.rect.size.x, currMoveingViewRt.anchoredPosition.y);
							}
						}
                    }
                }
            }

            /// <summary>
            /// Locks gestures and lets Update run the slide or spring-back; Update unlocks them
            /// when it finishes.
            /// </summary>
            private void DragChangePageFinishEventCallback()
            {
                dragDetector.canOperate = false;
                isNeedAnimate = true;
            }

            /// <summary>
            /// A swipe changes page at once if the cooldown has passed: its sign picks the
            /// direction, the cache view gets the neighbour booth, the views swap, and the slots
            /// rotate and are requeried as in a threshold-crossing drag. Inside the cooldown a tip
            /// is shown and nothing changes.
            /// </summary>
            private void SwipeHandler(float factor)
            {
                if (m_pageDragTime < m_pageCooldown)
                {
                    ND.ShowTip(ND.GET_STR(20057));
                    return;
                }

                // A positive factor means previous booth; zero or negative means next booth.
                if (factor > 0)
                {
                    this.nBoothScrollViewAnimateFactor = 1;
                }
                else
                {
                    this.nBoothScrollViewAnimateFactor = -1;
                }
                // A swipe without an earlier drag step still needs a view to move, so the current
                // one is taken before the swap below.
                if (currMoveingViewRt == null)
                {
                    currMoveingViewRt = this.currentViewRT;
                }

                if (factor > 0)
                {
                    if (this.cacheView != null)
                    {
                        Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                        if (boothTemp.GetID() == 0)
                        {
                            boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                        }

                        if (this.cacheView.GetData() != boothTemp)
                        {
                            this.cacheView.FlushRemoteBothInfo(boothTemp, 0);
                            this.cacheView.SetData(boothTemp);
                            LogModule.LogDebug("Prev SetData");
                        }
                    }
                }
                else
                {
                    if (this.cacheView != null)
                    {
                        Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                        if (boothTemp.GetID() == 0)
                        {
                            boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                        }

                        if (this.cacheView.GetData() != boothTemp)
                        {
                            this.cacheView.FlushRemoteBothInfo(boothTemp, 0);
                            this.cacheView.SetData(boothTemp);
                            LogModule.LogDebug("Next SetData");
                        }
                    }
                }

                // Stage 2 makes Update move the new current view as the follower when the slide
                // runs; this method does not set isNeedAnimate itself.
                SetStage(2);
                //交换数据
                GUIMarketBoothResultPanelCellView temp = null;
                temp = this.currentView;
                this.currentView = this.cacheView;
                this.cacheView = temp;
                currentViewRT = currentView.transform as RectTransform;
                cacheViewRT = cacheView.transform as RectTransform;
                temp = null;

                if (nBoothScrollViewAnimateFactor == 1)
                {
                    this.m_NQueryState = 1;
                    this.m_unTarget = 0;
                    PrevBooth();
                    Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth = boothTemp;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth.Clear();
                }
                else if (nBoothScrollViewAnimateFactor == -1)
                {
                    this.m_NQueryState = 1;
                    this.m_unTarget = 0;
                    NextBooth();
                    Booth boothTemp = Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.prevBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.currentBooth = Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth = boothTemp;
                    Singleton<GameManager>.Instance.heroDataPool.boothData.nextBooth.Clear();
                }
            }

            /// <summary>
            /// Operation 1 opens the item tooltip with dragging disabled until it closes; operation
            /// 2 runs the buy checks; other values are ignored.
            /// </summary>
            void MarketBoothItemClickHandler(MarketPlayerSellItemCellView cell, int nOperation)
            {
                switch (nOperation)
                {
                    case 1:
                        this.dragDetector.enabled = false;
                        ND.OpenTip(cell.ItemInfo, EnableDrag);
                        break;
                    case 2:
                        CheckBuy(cell);
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// A booth change pushed by message is handled like a targeted search, without the 1 to
            /// 98 range check.
            /// </summary>
            void MarketBoothChangeHandler(uint usid)
            {
                SendRequestRemoteBooth(usid);
            }

            void MarketBoothEudAttrReceivedHandler(bool bIsCurr)
            {
            }

            /// <summary>
            /// Parameterless callback used by the tooltip and ConfirmBuy; the overload below serves
            /// dialog callbacks and ignores their result.
            /// </summary>
            void EnableDrag()
            {
                this.dragDetector.enabled = true;
            }

            void EnableDrag(GuiCommonDlg.EnumCommonDlgResult enumResult)
            {
                this.dragDetector.enabled = true;
            }

            void CheckFairPrice(Item pItem, UInt32 uprice, UInt32 pricetype)
            {
            }
            #endregion
        }
    }
}
