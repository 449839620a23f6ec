// Stand-in for Unity's UI event system (UnityEngine.EventSystems): the pointer data and handler interfaces; Host.Tap delivers them.
namespace UnityEngine.EventSystems
{
    public class PointerEventData { public GameObject pointerPress; }

    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}
