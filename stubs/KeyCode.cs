// Stand-in for the Unity engine: the keys the game uses.
namespace UnityEngine
{
    public enum KeyCode
    {
        None, W, A, S, D, UpArrow, DownArrow, LeftArrow, RightArrow, I, K, J, L, Keypad8, Keypad5, Keypad4, Keypad6
    }
}
