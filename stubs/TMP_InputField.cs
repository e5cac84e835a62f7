// Stand-in for the Unity engine's TextMeshPro: a field the player types into.
namespace TMPro
{
    public class TMP_InputField : UnityEngine.Component
    {
        public string text = "";
    }
}
