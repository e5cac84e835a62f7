// Stand-in for the Unity engine: a 3D vector.
namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);
}
