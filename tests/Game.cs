using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is global, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game on the example's scenes, as a new run would, and drives its frames.
/// </summary>
static class Game
{
    public static LevelSelector NewStart()
    {
        Object.DestroyImmediate(GameManager.Instance.gameObject);
        Scenes.Register();
        SceneManager.LoadScene(0);
        Frames(0.1f);
        return Object.FindObjectOfType<LevelSelector>();
    }

    public static void Frames(float seconds)
    {
        for (float t = 0; t < seconds; t += 1 / 60f)
        {
            Engine.Frame(1 / 60f);
        }
    }

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
}
