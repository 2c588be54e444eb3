// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }
}
