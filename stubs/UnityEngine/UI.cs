/*
 * Stand-in for Unity's UI and event-system components that the game's scripts use, and for the
 * namespaces they import without calling anything in them.
 */
namespace UnityEngine.UI
{
    public sealed class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public sealed class Text : Behaviour
    {
        public string text { get; set; }
        public int fontSize { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public sealed class EventSystem : Behaviour { }

    public sealed class StandaloneInputModule : Behaviour
    {
        public bool forceModuleActive { get; set; }
    }

    public sealed class TouchInputModule : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Present so that the scripts' using directive compiles; they call nothing in it.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Present so that the scripts' using directive compiles; they call nothing in it.</summary>
    public interface ISocialPlatform { }
}
