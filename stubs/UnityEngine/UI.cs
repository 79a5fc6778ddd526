// Stand-in for the Unity engine's UI (UnityEngine.UI) and for UnityEngine.SceneManagement, which
// Person.cs and CarCube.cs name without using anything of it.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
