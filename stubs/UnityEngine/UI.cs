// Stand-in for Unity's UI components as far as the scripts use them (UnityEngine.UI): state only,
// nothing is drawn. Not Unity.
namespace UnityEngine
{
    public sealed class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public sealed class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public sealed class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public sealed class Button : Behaviour { }

    public sealed class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }

    public sealed class CanvasScaler : Behaviour
    {
        public float scaleFactor { get; set; } = 1f;
    }
}
