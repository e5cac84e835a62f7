// Stand-in for the Unity engine: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// A number from min up to max.
        /// </summary>
        public static float Range(float min, float max){
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
