// Stand-in for the Unity engine's UI: an outline around a graphic; nothing is drawn.
namespace UnityEngine.UI
{
    public class Outline : Component
    {
        public Vector2 effectDistance;
    }
}
