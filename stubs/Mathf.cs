// Stand-in for the Unity engine: maths helpers.
namespace UnityEngine
{
    public static class Mathf
    {
        /// <summary>
        /// Rounds to the nearest whole number, halves to the even one.
        /// </summary>
        public static float Round(float f){
            return (float)System.Math.Round(f);
        }
    }
}
