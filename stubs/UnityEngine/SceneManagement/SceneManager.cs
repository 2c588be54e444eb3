// Stand-in for the Unity engine, not Unity's code (see README).
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// At the next frame, destroys every object not kept by DontDestroyOnLoad and lays out the
        /// scene of that build index with the builder that the host registered in Engine.scenes.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
    }
}
