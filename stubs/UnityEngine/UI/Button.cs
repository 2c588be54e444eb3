// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine.UI
{
    /// <summary>
    /// A button; the host turns clicks into calls, and a button that is not interactable takes none.
    /// </summary>
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
