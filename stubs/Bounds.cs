// Stand-in for the Unity engine: an axis-aligned box.
namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 min;
        public Vector3 max;
    }
}
