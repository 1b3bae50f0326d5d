/*
 * Lays out a vertical list of RectTransform items inside a ScrollRect, stacking them downward from
 * the top of the content with space between neighbours and resizing the content to fit. Items can
 * be added at once with AddItem, or queued with AddItemAsyc as a factory delegate plus a
 * parameter. The next Update then builds only enough queued items to cover the viewport height.
 * The rest are built in batches of that same size when the user drags past the top (Last mode) or
 * past the bottom (First mode), and m_CanOpt allows one such batch per relayout. Clear parks
 * displayed items in a pool that GetItemObj hands out again, while DeleteAll destroys them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Profiling;

/// <summary>
/// Unity adds the Mask and ScrollRect when this component is added, and Awake falls back to that
/// ScrollRect when no scrollRect is assigned.
/// </summary>
[RequireComponent(typeof(Mask))]
[RequireComponent(typeof(ScrollRect))]
public class NdScrollViewList : MonoBehaviour, IEndDragHandler
{
    //-----------------------------------------------------
    //-----------------------------------------------------
    //   private
    //-----------------------------------------------------
    //-----------------------------------------------------
    private List<RectTransform> m_CachRectTransforms = new List<RectTransform>();
    /// <summary>
    /// Items currently laid out, in top-to-bottom order; AdjustScrollContent positions them by
    /// their index here.
    /// </summary>
    private readonly List<RectTransform> m_RectTransforms = new List<RectTransform>();
    private readonly List<RectTransform> m_WaitRectTransforms = new List<RectTransform>();
    /// <summary>
    /// Queued factory calls not yet built; Last mode consumes them from the end, First mode from
    /// the front.
    /// </summary>
    private readonly List<CachItemData> m_CachItemDatas = new List<CachItemData>();
    /// <summary>
    /// Cleared when an overscroll batch starts and set again only by AdjustScrollContent, so one
    /// drag past the edge loads one batch; if the queue was empty it stays cleared until the next
    /// AddItem.
    /// </summary>
    private bool m_CanOpt = true;
    /// <summary>
    /// Queue length left after the last Last-mode RefreshWaitItem; entries below this index are
    /// left for overscroll batches, so a later refresh builds only entries queued since then.
    /// </summary>
    private int m_WaitOldCount = 0;
    private Vector2? m_scrollContentSize;
    /// <summary>
    /// Original content size, captured in Awake (or on first read here) and restored by
    /// AdjustScrollContent when the items no longer overflow.
    /// </summary>
    public Vector2? scrollContentSize
    {
        get
        {
            if (!m_scrollContentSize.HasValue)
            {
                m_scrollContentSize = scrollRect.content.sizeDelta;
            }
            return m_scrollContentSize;
        }
    }

    /// <summary>
    /// One deferred item: the delegate is invoked with param and its result is used as a
    /// RectTransform.
    /// </summary>
    public class CachItemData
    {
        public ActionScrollView<object> delegatAction;//委托
        public object param;
    }

    //-----------------------------------------------------
    //-----------------------------------------------------

    public ScrollRect scrollRect;
    /// <summary>
    /// Vertical gap between neighbouring items, also counted in the content height.
    /// </summary>
    public float space;
    public ScrollValueChange OnScrollValueChange;
    public ScrollEndEvent OnScrollEndEvent;

    private bool m_UpdateData = false;
    /// <summary>
    /// Batch size for overscroll loads: the number of items built to fill the viewport by the last
    /// RefreshWaitItem that walked the whole queue.
    /// </summary>
    private int m_CurMaxItemAmount = 0;
    public enum DisplayPositionType
    {
        Last,
        First,
    }
    /// <summary>
    /// Set by the latest add call; decides which end of the queue is consumed and which overscroll
    /// edge loads more.
    /// </summary>
    private DisplayPositionType m_DisplayPositionType = DisplayPositionType.Last;

    #region -----------------------外部方法-----------------------------
#pragma warning disable CS0114 // 成员隐藏另一个包容类型中继承而来的成员；缺失 “new” 关键字
    private void Awake()
    {
        if (scrollRect == null)
        {
            scrollRect = gameObject.GetComponent<ScrollRect>();
        }

        // Taken before any item is added, so it holds the designer's content size that
        // AdjustScrollContent falls back to.
        m_scrollContentSize = scrollRect.content.sizeDelta;
        scrollRect.onValueChanged.AddListener(ScrollRectValueChange);
    }

    void Start()
    {
    }
#pragma warning restore CS0114 // 成员隐藏另一个包容类型中继承而来的成员；缺失 “new” 关键字

    private void OnDestroy()
    {
        scrollRect.onValueChanged.RemoveListener(ScrollRectValueChange);
    }

    /// <summary>
    /// Queued items are built at most once per frame, so several AddItemAsyc calls in one frame are
    /// handled by one refresh.
    /// </summary>
    void Update()
    {
        if (m_UpdateData)
        {
            RefreshWaitItem();
            m_UpdateData = false;
        }
    }

    public void AddItem(RectTransform rtf, DisplayPositionType type = DisplayPositionType.Last)
    {
        m_DisplayPositionType = type;
        Vector2 pos = Vector2.zero;
        // Initial position under the last item; AdjustScrollContent below recomputes every
        // position anyway.
        if (m_RectTransforms.Count != 0)
        {
            pos = m_RectTransforms[m_RectTransforms.Count - 1].anchoredPosition;
            pos.y -= m_RectTransforms[m_RectTransforms.Count - 1].rect.size.y + space;

        }

        rtf.anchoredPosition = pos;
        m_RectTransforms.Add(rtf);
        AdjustScrollContent();
        // Last is 0 and First is 1, so the view jumps to the bottom or to the top respectively.
        scrollRect.verticalNormalizedPosition = (int)type;
    }

    public void AddItemAsyc(ActionScrollView<object> delegatAction, object param, DisplayPositionType type = DisplayPositionType.Last)//委托
    {
        m_DisplayPositionType = type;
        // A null delegate is dropped without queuing; RefreshWaitItem relies on every queued entry
        // having one.
        if (delegatAction != null)
        {
            CachItemData itemInfor = new CachItemData();
            itemInfor.delegatAction = delegatAction;
            itemInfor.param = param;
            m_CachItemDatas.Add(itemInfor);
            m_UpdateData = true;
        }
    }

    /// <summary>
    /// Builds queued items until their summed height exceeds the viewport height, then adds them
    /// with AddItem; since the check comes before each build, one item past the viewport edge can
    /// still be built. Example for Last with a 150-high viewport and 100-high items: queue
    /// [A,B,C,D] builds D then C, adds C then D so D ends at the bottom, leaves [A,B] and sets
    /// m_WaitOldCount to 2; a later queued E makes the walk cover index 2 only.
    /// </summary>
    private void RefreshWaitItem()
    {
        if (m_CachItemDatas.Count <= 0)
        {
            return;
        }

        Vector2 sizeTemp = Vector2.zero;
        List<RectTransform> rtfItemList = new List<RectTransform>();
        int i = 0;
        int oldCount = 0;
        // Last walks from the newest entry down to index oldCount; First walks from index 0 to the
        // end.
        if (m_DisplayPositionType == DisplayPositionType.Last)
        { i = m_CachItemDatas.Count - 1; oldCount = Math.Min(m_WaitOldCount, i); }
        do
        {
            CachItemData itemInfor = m_CachItemDatas[i];
            if (itemInfor != null)
            {
                if (itemInfor.delegatAction != null)
                {
                    // Once the viewport is covered the walk continues to the end of its range but
                    // builds nothing more.
                    if (sizeTemp.y <= scrollRect.viewport.rect.size.y)
                    {
                        RectTransform item = itemInfor.delegatAction.Invoke(itemInfor.param) as RectTransform;

                        rtfItemList.Add(item);
                        sizeTemp.y += item.rect.size.y;
                    }

                    if (m_DisplayPositionType == DisplayPositionType.Last)
                    {
                        i--;
                        if (i < oldCount)
                        {
                            break;
                        }
                    }
                    else
                    {
                        i++;
                        if (i >= m_CachItemDatas.Count)
                        {
                            break;
                        }
                    }
                }
            }
        } while (true);

        // Only a refresh that started from the bottom of the queue sets the overscroll batch size.
        if (oldCount == 0)
        {
            m_CurMaxItemAmount = rtfItemList.Count;
        }
        if (m_DisplayPositionType == DisplayPositionType.Last)
        {
            for (i = rtfItemList.Count - 1; i >= 0; --i)
            {

                // Built entries are contiguous at the end of the queue, so removing from the end
                // removes exactly those.
                m_CachItemDatas.RemoveAt(m_CachItemDatas.Count - 1);

                RectTransform item = rtfItemList[i];

                AddItem(item, m_DisplayPositionType);
            }
            m_WaitOldCount = m_CachItemDatas.Count;
        }
        else
        {
            // First mode built from the front, so front entries are removed and the items are
            // added in queue order.
            for (i = 0; i < rtfItemList.Count; ++i)
            {
                m_CachItemDatas.RemoveAt(0);
                RectTransform item = rtfItemList[i];
                AddItem(item, m_DisplayPositionType);
            }
        }
    }

    /// <summary>
    /// Totals item heights plus space between neighbours and only grows the content, never
    /// shrinking it or moving items. The content height is set to the total minus the parent height
    /// plus 20; five 100-high items with space 10 and a 300-high parent give 540 - 300 + 20 = 260.
    /// </summary>
    public void ResetScrollContentSize()
    {
        Vector2 sizeTemp = Vector2.zero;
        for (int i = 0; i < m_RectTransforms.Count; i++)
        {
            sizeTemp.y += m_RectTransforms[i].rect.size.y;
            if (i != 0)
            {
                sizeTemp.y += space;
            }
        }

        if (sizeTemp.y > scrollRect.content.rect.size.y)
        {
            scrollRect.content.sizeDelta = new Vector2(scrollRect.content.sizeDelta.x, sizeTemp.y - scrollRect.content.parent.GetComponent<RectTransform>().rect.size.y + 20);
        }
    }

    /// <summary>
    /// Places each item directly below the previous one starting at y 0, then sizes the content as
    /// ResetScrollContentSize does, or restores the original size when the items fit. Example:
    /// heights 50 and 70 with space 10 give positions 0 and -60 and a total of 130.
    /// </summary>
    public void AdjustScrollContent()
    {
        Vector2 sizeTemp = Vector2.zero;
        Vector2 pos = Vector2.zero;

        for (int i = 0; i < m_RectTransforms.Count; i++)
        {
            m_RectTransforms[i].anchoredPosition = pos;
            sizeTemp.y += m_RectTransforms[i].rect.size.y;
            pos.y -= m_RectTransforms[i].rect.size.y;
            pos.y -= space;
            if (i != 0)
            {
                sizeTemp.y += space;
            }
        }

        if (sizeTemp.y > scrollRect.content.rect.size.y)
        {
            scrollRect.content.sizeDelta = new Vector2(scrollRect.content.sizeDelta.x, sizeTemp.y - scrollRect.content.parent.GetComponent<RectTransform>().rect.size.y + 20);
        }
        else
        {
            //复位
            scrollRect.content.sizeDelta = scrollContentSize.Value;
        }
        // Re-enables overscroll loading now that the layout matches the item list.
        m_CanOpt = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (OnScrollEndEvent != null)
        {
            OnScrollEndEvent.Invoke(eventData);
        }
    }

    /// <summary>
    /// Listener for the ScrollRect's normalized position. OnScrollValueChange is notified first;
    /// then, if m_CanOpt allows, a y above 1 (pulled past the top) in Last mode or below 0 (pushed
    /// past the bottom) in First mode builds up to m_CurMaxItemAmount queued items at that edge and
    /// relays the list out.
    /// </summary>
    public void ScrollRectValueChange(Vector2 pos)
    {
        if (scrollRect.content == null)
        {
            return;
        }

        if (OnScrollValueChange != null)
        {
            OnScrollValueChange.Invoke(pos);
        }

        if (!m_CanOpt)
        {
            return;
        }

        if (pos.y > 1 && m_DisplayPositionType == DisplayPositionType.Last)
        {
            m_CanOpt = false;
            if (m_CachItemDatas.Count > 0)
            {
                float sizeTemp = 0f;
                for (int i = 0; i < m_CurMaxItemAmount; ++i)
                {
                    if (m_CachItemDatas.Count > 0)
                    {
                        CachItemData itemInfo = m_CachItemDatas[m_CachItemDatas.Count - 1];

                        //项
                        RectTransform item = itemInfo.delegatAction.Invoke(itemInfo.param) as RectTransform;

                        //最后项
                        m_CachItemDatas.RemoveAt(m_CachItemDatas.Count - 1);
                        // Keeps RefreshWaitItem's lower bound inside the shrunken queue.
                        m_WaitOldCount = Math.Min(m_WaitOldCount, m_CachItemDatas.Count);

                        //如果开启动画行数增加效果，会出现移动，所以直接插入到index=0
                        m_RectTransforms.Insert(0, item);

                        // The content shift adds half of each new item's height plus 20; two
                        // 80-high items give 50 + 50 = 100.
                        sizeTemp += (item.rect.size.y + 20) / 2;
                    }
                }
                //调整项
                AdjustScrollContent();

                //滑动
                Vector2 contentPos = scrollRect.content.anchoredPosition;
                contentPos.y += sizeTemp;
                scrollRect.content.anchoredPosition = contentPos;
            }
            return;
        }
        else if (pos.y < 0 && m_DisplayPositionType == DisplayPositionType.First)
        {
            m_CanOpt = false;
            if (m_CachItemDatas.Count > 0)
            {
                float sizeTemp = 0f;
                for (int i = 0; i < m_CurMaxItemAmount; ++i)
                {
                    if (m_CachItemDatas.Count > 0)
                    {
                        CachItemData itemInfo = m_CachItemDatas[0];

                        //项
                        RectTransform item = itemInfo.delegatAction.Invoke(itemInfo.param) as RectTransform;

                        //首项
                        m_CachItemDatas.RemoveAt(0);
                        // Each loaded item is appended below the existing ones, and after the
                        // relayout the content is shifted down by the same half-height sum.
                        m_RectTransforms.Add(item);

                        sizeTemp += (item.rect.size.y + 20) / 2;
                    }
                }
                //调整项
                AdjustScrollContent();

                //滑动
                Vector2 contentPos = scrollRect.content.anchoredPosition;
                contentPos.y -= sizeTemp;
                scrollRect.content.anchoredPosition = contentPos;
            }
            return;
        }
    }

    /// <summary>
    /// Reuses the oldest pooled item from Clear, reactivated, before instantiating the prefab at
    /// objPrefabPath. A new instance is parented under the content at scale one and stretched to
    /// the content width while keeping its own height; pooled items keep the parent and size they
    /// already had.
    /// </summary>
    public RectTransform GetItemObj(string objPrefabPath)
    {
        if (m_CachRectTransforms.Count != 0)
        {
            RectTransform cachedItem = m_CachRectTransforms[0];
            cachedItem.gameObject.SetActive(true);
            m_CachRectTransforms.RemoveAt(0);
            return cachedItem;
        }

        GameObject item = GameObject.Instantiate(ResManager.LoadAsset<GameObject>(objPrefabPath));
        if (item == null)
        {
            return null;
        }

        RectTransform rel = item.GetComponent<RectTransform>();
        rel.SetParent(scrollRect.content);
        rel.localScale = Vector3.one;
        rel.sizeDelta = new Vector2(scrollRect.content.rect.size.x, rel.sizeDelta.y);
        return item.GetComponent<RectTransform>();
    }

    /// <summary>
    /// Empties the queue and destroys displayed items from the end; the pool and the content size
    /// are left as they are.
    /// </summary>
    public void DeleteAll()
    {
        m_CachItemDatas.Clear();
        m_WaitOldCount = 0;
        for (int i = m_RectTransforms.Count - 1; i >= 0; --i)
        {
            if (m_RectTransforms[i] != null)
            {
                GameObject.Destroy(m_RectTransforms[i].gameObject);
            }
        }
        m_RectTransforms.Clear();
    }

    /// <summary>
    /// Empties the queue and moves displayed items into the pool, deactivated, so GetItemObj can
    /// hand them out again; the content size stays until the next AdjustScrollContent.
    /// </summary>
    public void Clear()
    {
        m_CachItemDatas.Clear();
        m_WaitOldCount = 0;
        for (int i = 0; i < m_RectTransforms.Count; ++i)
        {
            if (m_RectTransforms[i] != null)
            {
                m_RectTransforms[i].gameObject.SetActive(false);
                m_CachRectTransforms.Add(m_RectTransforms[i]);
            }
        }
        m_RectTransforms.Clear();
    }
    #endregion
}
