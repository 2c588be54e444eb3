using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps the difficulty and level across scenes and lays out a level's sequences once its scene
/// has loaded; made on first use and kept across scene loads.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                var managerObj = new GameObject("GameManager");
                DontDestroyOnLoad(managerObj);
                instance = managerObj.AddComponent<GameManager>();
            }
            return instance;
        }
    }

    public Difficulty difficulty = Difficulty.Easy;
    public int CurrentLevel { get; set; }
    public event System.Action onLevelLoaded;

    public ModificationOptions modificationOptions = new ModificationOptions();
    public int sequenceAmount = 3;
    public int sequenceLength = 6;
    public int minHiddenIndex = 2;
    public int minStartValue = 0;
    public int maxStartValue = 10;

    /// <summary>
    /// Opens on the page that LevelSelector.SaveDifficulty saved, Easy where there is none.
    /// </summary>
    void Awake()
    {
        difficulty = System.Enum.Parse<Difficulty>(PlayerPrefs.GetString("difficulty", Difficulty.Easy.ToString()));
    }

    public void LoadLevel(int lvl)
    {
        CurrentLevel = lvl;
        SceneManager.LoadScene(1);
        StartCoroutine(BuildLevel());
    }

    /// <summary>
    /// Waits a frame for the level scene, then draws each sequence again until it is valid and
    /// hands them all to LevelText.
    /// </summary>
    IEnumerator BuildLevel()
    {
        yield return null;
        LevelText levelText = FindObjectOfType<LevelText>();
        levelText.TextSetup(difficulty);
        modificationOptions.difficulty = difficulty;
        var sequences = new Sequence[sequenceAmount];
        for (int i = 0; i < sequences.Length; i++)
        {
            do
            {
                sequences[i] = new Sequence();
                sequences[i].ModifificationSetup(modificationOptions);
                sequences[i].CreateSequence(minHiddenIndex, minStartValue, maxStartValue, sequenceLength);
            }
            while (!sequences[i].validSequence());
        }
        levelText.CreateSequenceText(sequences);
        onLevelLoaded?.Invoke();
    }
}
