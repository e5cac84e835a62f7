// Stand-in for the Unity engine: shows a sprite; nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}
