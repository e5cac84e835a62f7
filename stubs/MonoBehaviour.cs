// Stand-in for the Unity engine: the base of scripts, whose messages PlayerLoop calls by name.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
