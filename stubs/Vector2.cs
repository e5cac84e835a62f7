// Stand-in for the Unity engine: a 2D vector.
namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 down => new Vector2(0, -1);
        public static Vector2 left => new Vector2(-1, 0);
        public static Vector2 right => new Vector2(1, 0);
    }
}
