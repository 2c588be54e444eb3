// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
    }
}
