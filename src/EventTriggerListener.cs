/*
 * Lets a GameObject route clicks to a registered handler. Get returns the object's listener,
 * adding one if it has none. SetEventHandle keeps one handler per event type. OnPointerClick calls
 * the OnClick handler with the object and the event data as _args, and passes no _params.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public enum EnumTouchEventType
{
    OnClick,
}

public delegate void TouchEventHandle(GameObject _listener, object _args, params object[] _params);

public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
{
    Dictionary<EnumTouchEventType, TouchEventHandle> eventHandles = new Dictionary<EnumTouchEventType, TouchEventHandle>();

    /// <summary>
    /// The listener on that object, added if it has none.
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

    public void SetEventHandle(EnumTouchEventType type, TouchEventHandle handle)
    {
        // The indexer replaces any earlier handler, so only the last one set for a type runs.
        eventHandles[type] = handle;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        TouchEventHandle handle;
        // A click with no OnClick handler does nothing.
        if (eventHandles.TryGetValue(EnumTouchEventType.OnClick, out handle))
        {
            handle(gameObject, eventData);
        }
    }
}
