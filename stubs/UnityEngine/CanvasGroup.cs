// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}
