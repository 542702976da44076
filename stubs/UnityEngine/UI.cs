// Stand-in for Unity's UI (UnityEngine.UI; Unity is not on these machines): the members the
// scripts call.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }

    // The button's image is the Image on its own object.
    public class Button : Component
    {
        public Image image => gameObject.GetComponent<Image>();
    }
}
