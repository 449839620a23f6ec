// Stand-in for Unity's UI package (UnityEngine.UI, UnityEngine.Events, UnityEngine.UI.Extensions, UnityEngine.SceneManagement): values are held, nothing is laid out.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Button : Behaviour, IPointerClickHandler
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }

    public class ScrollRect : Behaviour
    {
        public float horizontalNormalizedPosition;
    }

    public class Scrollbar : Behaviour { }

    public class Canvas : Behaviour
    {
        public int sortingOrder;

        /// <summary>There is nothing to lay out.</summary>
        public static void ForceUpdateCanvases() { }
    }
}

namespace UnityEngine.UI.Extensions
{
    public class HorizontalScrollSnap : Behaviour
    {
        public int StartingScreen;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only named in a using; a scene here is built by the host.</summary>
    public static class SceneManager { }
}
