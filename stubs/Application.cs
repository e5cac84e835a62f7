// Stand-in for the Unity engine: the running program.
namespace UnityEngine
{
    public static class Application
    {
        public static void Quit(){
            System.Environment.Exit(0);
        }
    }
}
