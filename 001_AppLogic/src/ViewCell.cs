/*
 * Base list cell that stores its index, renames its GameObject to that index, and forwards pointer
 * clicks, with the index and itself, to a registered handler.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ViewCell : MonoBehaviour, IPointerClickHandler {
    public delegate void  ViewCellClick (int nIndex, ViewCell viewCell);
    /// <summary>
    /// Stays -1 until FlushCellIndex assigns an index.
    /// </summary>
    protected  int mIndex = -1;
    private ViewCellClick mClick;

    public virtual void FlushCellIndex (int idx)
    {
        mIndex = idx;
        this.gameObject.name = idx.ToString ();
    }

    public virtual void Flush (int nFlush = 0)
    {
        
    }

    public virtual void SetClick (ViewCellClick click)
    {
        // Only the first handler is kept; later calls are ignored.
        if (mClick == null)
            mClick = click;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if(mClick!=null)
        {
            mClick(mIndex,this);
        }
    }
}
