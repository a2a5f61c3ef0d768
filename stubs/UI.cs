// Stand-in for the Unity engine's UI components: they keep what the scripts set.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}

// Stand-in for the engine's scene-management namespace: the scripts name it in using lines only.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
