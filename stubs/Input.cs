// Stand-in for the Unity engine: keyboard input.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        /// <summary>
        /// Keys pressed before the coming frame; PlayerLoop clears them after it.
        /// </summary>
        public static List<KeyCode> keysDown = new List<KeyCode>();

        public static bool GetKeyDown(KeyCode key){
            return keysDown.Contains(key);
        }
    }
}
