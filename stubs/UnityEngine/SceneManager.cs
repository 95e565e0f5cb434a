// Stand-in for UnityEngine.SceneManagement's SceneManager: hands the scene name to the host at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestScene(sceneName, false);
        }
    }
}
