// Stand-in for the Unity engine: the collider type that trigger messages hand on.
namespace UnityEngine
{
    public class Collider2D : Component
    {
    }
}
