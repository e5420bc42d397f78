// Stand-in for Unity's UI and EventSystems namespaces: Image, Text and Slider keep their state;
// the pointer interfaces are what Unity's event system calls on a pressed control.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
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

namespace UnityEngine.SceneManagement
{
    /// <summary>Only here so that the namespace that carunlocking imports exists; it calls nothing in it.</summary>
    public static class SceneManager
    {
    }
}
