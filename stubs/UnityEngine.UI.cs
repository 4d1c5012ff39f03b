// Stand-in for Unity's UI (UnityEngine.UI): a label's text and an image's fill, with nothing drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        public float fillAmount { get; set; } = 1f;
    }
}
