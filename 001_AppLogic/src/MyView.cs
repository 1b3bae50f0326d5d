/*
 * Scroll list bound to MyDataDemo that keeps a selection of data indices, either toggling several
 * items or allowing only one. Awake hooks cell binding into the loop scroll rect. Init sets the
 * item count and must be called again whenever the data size changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyView : ScrollView {

    /// <summary>
    /// 由外部选择用什么方法进行选择
    /// </summary>
    public bool bSelectAll = false;

    protected override void Awake()
    {
        base.Awake();

        mLoopScrollRect.m_FlushCellIndex += FlushCellIndex;     // 通过这个回调刷新该子物体 一定要有
        mLoopScrollRect.autoRelocate = false;                   // 这里采用手动Relocate的方式
    }

    public void Init()
    {
        mLoopScrollRect.totalCount = MyDataDemo.Instance.GetCount();
    }


    /// <summary>
    /// Stores data indices rather than child positions, so the selection survives cell recycling.
    /// </summary>
    List<int> listSelect = new List<int>();

    public void FlushCellIndex(Transform Item, int nIndex)
    {
        MyViewCell cell = Item.GetComponent<MyViewCell>();
        if (cell != null)
        {
            bool bSelect = listSelect.Contains(nIndex);
            // The click handler and selection are reapplied on every binding because a recycled
            // cell may last have shown a different item.
            cell.SetClick(ItemClick);
            cell.SetSelect(bSelect);
            cell.FlushCellIndex(nIndex);
        }
    }
    public void ItemClick(int nIndex, ViewCell viewCell)
    {
        MyViewCell myCell = viewCell as MyViewCell;

        if (nIndex >= 0 && myCell != null)
        {
            if (bSelectAll == true)
            {
                if (!listSelect.Contains(nIndex))
                {
                    listSelect.Add(nIndex);
                    myCell.SetSelect(true);
                }
                else
                {
                    listSelect.Remove(nIndex);
                    myCell.SetSelect(false);
                }
            }
            else
            {
                bool bFind = listSelect.Contains(nIndex);
                // In single mode, selecting 3 and then clicking 5 leaves [5]; clicking 5 again
                // empties the list and clears the highlight.
                listSelect.Clear();

                if (bFind == false)
                {
                    listSelect.Add(nIndex);
                    myCell.SetSelect(true);
                }
                else
                {
                    myCell.SetSelect(false);
                }

                // Only live children are cleared here; off-screen items take their state from
                // listSelect when they are bound again.
                for (int i = 0; i < Content.childCount; ++i)
                {
                    MyViewCell tmpCell = Content.GetChild(i).GetComponent<MyViewCell>();

                    if (tmpCell != null && myCell != tmpCell)
                    {
                        tmpCell.SetSelect(false);
                    }
                }
            }
        }
    }
}
