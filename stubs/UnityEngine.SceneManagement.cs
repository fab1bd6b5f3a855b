// Stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<(string name, Action layout)> buildSettings = [];
    static int active;

    public static (string name, int buildIndex) GetActiveScene() => (buildSettings[active].name, active);
    public static void LoadScene(string sceneName) => LoadScene(buildSettings.FindIndex(s => s.name == sceneName));

    /// <summary>
    /// Loads at once, unlike Unity, which finishes loading next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        GameObject.scene.Clear();
        Engine.invokes.Clear();
        active = sceneBuildIndex;
        buildSettings[active].layout();
    }
}
