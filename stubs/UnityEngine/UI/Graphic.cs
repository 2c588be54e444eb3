// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public bool raycastTarget = true;
    }
}
