/*
 * Forwards the EventSystem's begin-drag, drag and end-drag callbacks on this object to assignable
 * delegates, so other code can react to drags. An unset delegate makes its event do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class ScrollRectDelegate : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public delegate void OnEndDragDelegate(PointerEventData eventData);
    public delegate void OnBeginDragDelegate(PointerEventData eventData);
    public delegate void OnDragDelegate(PointerEventData eventData);

    /// <summary>
    /// Each is a single delegate field, so assigning with = replaces any earlier handler.
    /// </summary>
    public OnEndDragDelegate onEndDrag = null;
    public OnBeginDragDelegate onBeginDrag = null;
    public OnDragDelegate onDrag = null;

    public void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(eventData);
        }
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(eventData);
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        if(onDrag != null)
        {
            onDrag(eventData);
        }
    }
}
