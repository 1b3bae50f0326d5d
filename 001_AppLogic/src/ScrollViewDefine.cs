/// <summary>
/// Delegates for scroll views: same-type transform, scroll end and position change.
/// </summary>
public delegate T ActionScrollView<T>(T obj);

public delegate void ScrollEndEvent(UnityEngine.EventSystems.PointerEventData eventData);

public delegate void ScrollValueChange(UnityEngine.Vector2 pos);
