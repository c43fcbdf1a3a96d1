using UnityEngine;
using UnityEngine.EventSystems;
using XLua;

/// <summary>
/// Turns the event system's drag events on an object into delegates with the object and the drag delta.
/// </summary>
public class EventTriggerListener : MonoBehaviour, IDragHandler, IEndDragHandler
{
    [CSharpCallLua]
    public delegate void VoidDelegate(GameObject go);
    [CSharpCallLua]
    public delegate void DragDelegate(GameObject go, Vector2 delta);

    public DragDelegate onDrag;
    public DragDelegate onEndDrag;

    /// <summary>
    /// The listener of go, added on first use.
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(gameObject, eventData.delta);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(gameObject, eventData.delta);
        }
    }
}
