// Stand-in for the Unity engine, not Unity's code (see README).
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>
        /// The prefab Resources/&lt;path&gt;.prefab beside the program, as an empty GameObject of that
        /// name outside the scene (a blank placeholder file is enough); null where there is none.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            bool found = File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".prefab"));
            return found ? new GameObject(Path.GetFileName(path), false) as T : null;
        }
    }
}
