// Stand-in for Unity's scene manager.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    /// <summary>
    /// Loads at once in this stub, unlike Unity, which finishes the load next frame.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        Engine.Objects.Clear();
        Engine.Layouts[sceneName]();
        Engine.Send("Start");
    }
}
