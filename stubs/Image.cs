// Stand-in for the Unity engine's UI: shows a sprite; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}
