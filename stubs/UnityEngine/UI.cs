// Stand-in for the Unity engine: the UI elements that the scripts write to.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class RawImage : Component
    {
        public bool enabled = true;
    }
}
