/*
 * Declares UIWidgets option enums for accordion direction, autocomplete behaviour and color-picker
 * input mode, plus small interfaces for change notification, drag-and-drop and item height.
 */
using UnityEngine.EventSystems;

namespace UIWidgets
{
    public enum AccordionDirection
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum AutocompleteFilter
    {
        Startswith = 0,
        Contains = 1,
    }

    public enum AutocompleteInput
    {
        Word = 0,
        AllInput = 1,
    }

    public enum AutocompleteResult
    {
        Append = 0,
        Replace = 1,
    }

    /// <summary>
    /// None is -1, so an unset field, which defaults to 0, means RGB rather than None.
    /// </summary>
    public enum ColorPickerInputMode
    {
        None = -1,
        RGB = 0,
        HSV = 1,
    }

    public interface ICollectionChanged
    {
        event OnChange OnCollectionChange;
    }

    public interface ICollectionItemChanged
    {
        event OnChange OnCollectionItemChange;
    }

    /// <summary>
    /// Each of the three calls receives the dragged data of type T together with the pointer event.
    /// </summary>
    public interface IDropSupport<T>
    {
        bool CanReceiveDrop(T data, PointerEventData eventData);
        void Drop(T data, PointerEventData eventData);
        void DropCanceled(T data, PointerEventData eventData);
    }

    /// <summary>
    /// IItemHeight lets callers set Height, while IListViewItemHeight below exposes it read-only.
    /// </summary>
    public interface IItemHeight
    {
        float Height { get; set; }
    }

    public interface IListViewItemHeight
    {
        float Height { get; }
    }

    public interface IObservable
    {
        event OnChange OnChange;
    }
}
