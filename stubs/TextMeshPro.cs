// Stand-in for the Unity engine's TextMeshPro: a text in the world.
namespace TMPro
{
    public class TextMeshPro : TMP_Text
    {
    }
}
