/*
 * Base for pooled loop scroll lists. Awake creates an object pool from itemTemplate and gives
 * LoopScrollRect callbacks to take and return cell objects. Subclasses add the data binding.
 * FlushChildByIndex and FlushChild redraw cells after the data changes.
 */
using UnityEngine;
using UnityEngine.UI;
using MarchingBytes;

public class ScrollView : MonoBehaviour 
{
    public LoopScrollRect mLoopScrollRect;
    public GameObject itemTemplate;
    public Transform poolTransform;
    Pool mPool;
    RectTransform mContent = null;
    public RectTransform Content
    {
        get
        {
            if (mContent == null)
                mContent = mLoopScrollRect.content;
            return mContent;
        }
    }
    void CreatePools()
    {
        mPool = new Pool("", itemTemplate, 0, false, poolTransform);
        mLoopScrollRect.GetObjectCallBack = GetObject;
        mLoopScrollRect.m_ReturnObjectToPool = ReturnObjectToPool;
    }

    GameObject GetObject()
    {
        return mPool.NextAvailableObject();
    }

    void ReturnObjectToPool(GameObject go)
    {
        PoolObject po = go.GetComponent<PoolObject>();
        // Objects are matched to the pool through their PoolObject component.
        mPool.ReturnObjectToPool(po);
    }

    protected virtual void Awake()
    {
        CreatePools();
    }

    public virtual void FlushChildByIndex(int nIndex)
    {
        if (nIndex >= 0 && nIndex < mLoopScrollRect.totalCount)
        {
            // Treats itemTypeStart as the data index of the first child: with a start of 10, data
            // index 12 is child 2. Items not currently shown are skipped.
            int nChildIndex = nIndex - mLoopScrollRect.itemTypeStart;

            if (nChildIndex >= 0 && nChildIndex < Content.childCount)
            {
                ViewCell item = Content.GetChild(nChildIndex).GetComponent<ViewCell>();
                if (item != null)
                {
                    item.Flush();
                }
            }
        }
    }

    public virtual void FlushChild()
    {
        // Refills from the current start, so visible cells bind again without scrolling.
        this.mLoopScrollRect.RefillCells(this.mLoopScrollRect.itemTypeStart, false);
    }
}
