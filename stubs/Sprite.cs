// Stand-in for the Unity engine: a picture, known here only by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
