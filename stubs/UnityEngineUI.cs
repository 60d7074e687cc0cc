// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems), which can't
// be had here: there is no renderer, so an image or button is only a component, and a click is
// delivered by calling OnPointerClick, as the event system does.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : Component { }

    public class Button : Component { }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
