// Stand-in for the Unity engine's API (not the engine): UI components (Slider, Toggle, Image, Text, Button) and placeholder namespaces. No rendering, physics or editor.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        float min, max = 1, current;

        public UnityEvent<float> onValueChanged { get; set; } = new UnityEvent<float>();
        public float minValue { get => min; set { min = value; Set(current); } }
        public float maxValue { get => max; set { max = value; Set(current); } }
        public float value { get => current; set => Set(value); }

        void Set(float v)
        {
            v = Mathf.Clamp(v, min, max);
            if (v == current) return;
            current = v;
            onValueChanged.Invoke(v);
        }
    }

    public class Toggle : MonoBehaviour
    {
        bool on;

        public UnityEvent<bool> onValueChanged { get; set; } = new UnityEvent<bool>();
        public bool isOn
        {
            get => on;
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }
    }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; set; } = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Placeholder: the scripts only name this namespace.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.Rendering
{
    /// <summary>Placeholder: the scripts only name this namespace.</summary>
    public static class GraphicsSettings { }
}
