// Stand-in for Unity's scene loading: keeps the name of the scene it is asked to load.
namespace UnityEngine.SceneManagement;

public static class SceneManager { public static string loaded; public static void LoadScene(string sceneName) => loaded = sceneName; }
