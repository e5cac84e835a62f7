// Stand-in for the Unity engine: game time, one fixed step of 0.02 seconds a frame.
namespace UnityEngine
{
    public static class Time
    {
        public static int frameCount;
        public static float time => (float)(frameCount * 0.02);
    }
}
