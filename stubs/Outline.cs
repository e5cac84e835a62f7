// Stand-in for Unity's UI: an outline around a graphic; nothing is drawn.
namespace UnityEngine.UI
{
    public class Outline : Component
    {
        public Vector2 effectDistance;
    }
}
