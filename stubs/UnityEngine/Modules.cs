// Stand-in for the Unity engine's UI, AI and SceneManagement modules: state only, no drawing or
// path finding.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    /// <summary>
    /// Loading a scene drops the objects of the current one and keeps the loaded index.
    /// </summary>
    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Host.DropScene();
            active.buildIndex = sceneBuildIndex;
        }
    }
}
