// Stand-in for the Unity engine (UnityEngine.UI, .EventSystems, .Events, .SceneManagement): the UI types
// the scripts use, and one empty type in each namespace that is only named by a using line.
// Not a rebuild of Unity.
using System;

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float current;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
        public float normalizedValue => (current - minValue) / (maxValue - minValue);
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}
