// Stand-in for the Unity engine: scene loading, which PlayerLoop carries out at the next frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName){
            PlayerLoop.sceneToLoad = sceneName;
        }
    }
}
