// Stand-in for the Unity engine's TextMeshPro: a text; nothing is drawn.
namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
    }
}
