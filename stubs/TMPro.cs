// Stand-ins for TextMesh Pro and Unity's scene loading: they keep what they are handed.
namespace TMPro { public class TextMeshProUGUI : UnityEngine.Component { public string text; } }

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static string loaded; public static void LoadScene(string sceneName) => loaded = sceneName; }
}
