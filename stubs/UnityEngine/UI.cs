// Stand-in for Unity's UI and event system: UnityEvent, Text, Image, Button, InputField and the pointer
// handler interfaces. Nothing is drawn: the host prints what is on screen.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            listeners.Remove(call);
        }

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }

        public void Invoke()
        {
            foreach (var listener in listeners.ToArray())
                listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class Image : MonoBehaviour
    {
        public enum Type
        {
            Simple,
            Filled
        }

        public Type type;
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : Events.UnityEvent
        {
        }

        public bool interactable = true;

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

// Unity's analytics module: the game sends its events through the global Analytics class (stubs/Analytics)
namespace UnityEngine.Analytics
{
}
