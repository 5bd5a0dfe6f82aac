// Stand-ins for Unity's UI, scene and ads modules, as far as the game's scripts call them.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The load is carried out at the end of the current frame.</summary>
        public static void LoadScene(string name) => Engine.sceneToLoad = name;
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId) => Debug.Log("ad: " + placementId);
    }
}
