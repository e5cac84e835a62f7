// Stand-in for the Unity engine: an object's place in the world.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }
}
