// Stand-in for the Unity engine: UI components and pointer events. It draws nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public bool preserveAspect;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Made here without an argument, unlike Unity, whose constructor takes an EventSystem.
    /// </summary>
    public class PointerEventData
    {
        public Vector2 position;
        public GameObject pointerDrag;
    }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }

    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}
