// Stand-in for the Unity engine's modules the scripts in src/ use: scenes, UI events and buttons,
// pointer events, and TextMeshPro's text.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>
    /// Scenes are not written: loading one empties the world and takes its name; whoever runs the
    /// scripts builds what the scene holds.
    /// </summary>
    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.Scene };

        public static void LoadScene(string sceneName) => Engine.Load(sceneName);

        public static void LoadSceneAsync(string sceneName) => Engine.Load(sceneName);
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;

        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A click reaches the handlers only while the button is enabled and its object active.
    /// </summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public UnityEvent onClick = new UnityEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled)
            {
                onClick.Invoke();
            }
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
    }
}
