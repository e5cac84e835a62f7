// Stand-in for Unity's UI: shows a sprite; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
