/*
 * Drives the level-select screen. It gathers the level buttons of the Easy, Medium and Hard pages,
 * marks each one with earned or empty stars from PlayerPrefs, locks the pages and levels the
 * player has not reached, and lets the player switch pages and start a level. Start runs its setup
 * in a fixed order, because the star totals from AddStars feed both the unlock checks and the star
 * counter. The shown page is the GameManager difficulty itself, so paging changes the difficulty
 * the game will use. SaveDifficulty stores it on quit and whenever a level loads. One particle
 * system marks the current unplayed level and another marks the clicked level.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour
{
    Transform[] allEasyLevels;
    Transform[] allMediumLevels;
    Transform[] allHardLevels;
    RectTransform easyObj, mediumObj, hardObj;
    GameObject[] starObjects;
    GameObject[] emptyStarObjects;
    public Color color2;
    Text starsAmountText;
    /// <summary>
    /// Local X distance of the two off-screen pages, to the left or right of the centred page.
    /// </summary>
    int xSideObjOffset = 1200;
    /// <summary>
    /// Stars needed on one difficulty before the next one opens: Medium needs this many Easy stars,
    /// and Hard needs this many Medium stars.
    /// </summary>
    public int starsThreshold = 10;
    /// <summary>
    /// Earned star totals per difficulty, filled by AddStars; a locked difficulty totals 0.
    /// </summary>
    int easyStars;
    int mediumStars;
    int hardStars;
    public bool canPressButton;

    /// <summary>
    /// Proxy to the global GameManager difficulty, so reading or writing the page also reads or
    /// writes the game's difficulty.
    /// </summary>
    Difficulty pageDifficulty { get => GameManager.Instance.difficulty; set => GameManager.Instance.difficulty = value; }
    #region fields for particle
    /// <summary>
    /// Index of the first level on each page with no stars, where the current-level indicator
    /// belongs. It equals the button count when every level has stars, and it stays 0 on a locked
    /// page.
    /// </summary>
    int easyCLvlIndx;
    int medCLvlIndx;
    int hardCLvlIndx;
    public ParticleSystem currentLevelIndicator;
    public ParticleSystem clickLevelIndicator;
    #endregion

    public CanvasGroup LevelSelectMenu;
    float lerpCVTime = 1;

    #region audio
    /// <summary>
    /// PlayLvlSelectAudio indexes this by groups of five levels, so slots 1 to 4 serve levels 1 to
    /// 20.
    /// </summary>
    public AudioClip[] levelSelectSound = new AudioClip[5];
    #endregion

    void Start()
    {
        PlayerPrefs.SetInt("GameStarted", 1);
        // The page's difficulty is saved each time the GameManager reports a loaded level, as well
        // as on quit.
        GameManager.Instance.onLevelLoaded += SaveDifficulty;
        allEasyLevels = buttonObjects("Easy");
        allMediumLevels = buttonObjects("Medium");
        allHardLevels = buttonObjects("Hard");

        easyObj = GameObject.Find("Easy").GetComponent<RectTransform>();
        mediumObj = GameObject.Find("Medium").GetComponent<RectTransform>();
        hardObj = GameObject.Find("Hard").GetComponent<RectTransform>();
        starsAmountText = GameObject.Find("StarsAmount").GetComponent<Text>();
        CanvasGroup canvGroup = GameObject.Find("Canvas").GetComponent<CanvasGroup>();

        // LoopParticle is invoked by name, first after 1 second and then every 4 seconds, so
        // renaming it silently stops the indicator from replaying.
        InvokeRepeating("LoopParticle", 1, 4);

        StartCoroutine(LerpCanvasIn(canvGroup));

        // AddStars must run before ChangeStarsAmount, which displays the totals AddStars computes.
        AddStars();
        SlideSetup();
        ChangeStarsAmount();
    }

    /// <summary>
    /// Returns each active descendant of "&lt;parentName&gt;/LevelButtons" whose name starts with
    /// "Button". A button's position in this array is the level index used in the PlayerPrefs keys,
    /// in Play and in particle placement.
    /// </summary>
    Transform[] buttonObjects(string parentName)
    {
        Transform lvlButtonsObj = GameObject.Find(parentName + "/LevelButtons").transform;
        var allTransforms = lvlButtonsObj.GetComponentsInChildren<Transform>();
        var allButtons = new System.Collections.Generic.List<Transform>();
        foreach (var t in allTransforms)
        {
            if (t.name.StartsWith("Button"))
            {
                allButtons.Add(t);
            }
        }
        return allButtons.ToArray();
    }

    void OnApplicationQuit()
    {
        SaveDifficulty();
    }

    public void SaveDifficulty()
    {
        PlayerPrefs.SetString("difficulty", pageDifficulty.ToString());
    }


    #region next/previous
    public void Next()
    {
        // Cleared for the 0.5 second delay and set again by the coroutine once the page has
        // changed.
        canPressButton = false;
        StartCoroutine(WaitForNext());
    }

    public void Previous()
    {
        canPressButton = false;
        StartCoroutine(WaitForPrevious());
    }

    public void Home()
    {
        StartCoroutine(WaitForHome());
    }

    IEnumerator WaitForHome()
    {
        yield return new WaitForSeconds(0.5f);

        SceneManager.LoadScene(0);
    }

    IEnumerator WaitForNext()
    {
        yield return new WaitForSeconds(0.5f);
        // Pages cycle Easy, Medium, Hard and back to Easy. The arguments name the page that
        // becomes centred, the one leaving the centre, and the one on the far side.
        if (pageDifficulty == Difficulty.Easy)
        {
            pageDifficulty = Difficulty.Medium;
            StartCoroutine(SlideToNextPage(mediumObj, easyObj, hardObj, 1));
        }
        else if (pageDifficulty == Difficulty.Medium)
        {
            pageDifficulty = Difficulty.Hard;
            StartCoroutine(SlideToNextPage(hardObj, mediumObj, easyObj, 1));
        }
        else if (pageDifficulty == Difficulty.Hard)
        {
            pageDifficulty = Difficulty.Easy;
            StartCoroutine(SlideToNextPage(easyObj, hardObj, mediumObj, 1));
        }
        canPressButton = true;
    }

    IEnumerator WaitForPrevious()
    {
        yield return new WaitForSeconds(0.5f);
        // Reverse cycle: Easy goes to Hard, Medium to Easy and Hard to Medium, with slideDir -1 so
        // the side pages are placed mirrored.
        if (pageDifficulty == Difficulty.Easy)
        {
            pageDifficulty = Difficulty.Hard;
            StartCoroutine(SlideToNextPage(hardObj, easyObj, mediumObj, -1));
        }
        else if (pageDifficulty == Difficulty.Medium)
        {
            pageDifficulty = Difficulty.Easy;
            StartCoroutine(SlideToNextPage(easyObj, mediumObj, hardObj, -1));
        }
        else if (pageDifficulty == Difficulty.Hard)
        {
            pageDifficulty = Difficulty.Medium;
            StartCoroutine(SlideToNextPage(mediumObj, hardObj, easyObj, -1));
        }

        canPressButton = true;
    }

    /// <summary>
    /// Repositions the three pages at once rather than animating them. With slideDir 1 the old
    /// centre goes to -1200 and the far page to +1200; with -1 the sides swap. Example: Next from
    /// Easy centres Medium, puts Easy at -1200 and Hard at +1200, the same layout SlideSetup builds
    /// for Medium. It then refreshes the star counter and, on an unlocked page, moves the
    /// current-level indicator.
    /// </summary>
    IEnumerator SlideToNextPage(RectTransform newMiddleObj, RectTransform middleObj, RectTransform sideObj, int slideDir)
    {
        newMiddleObj.localPosition = Vector3.zero;
        sideObj.localPosition = new Vector3(slideDir * xSideObjOffset, 0, 0);
        middleObj.localPosition = new Vector3(slideDir * -1 * xSideObjOffset, 0, 0);

        ChangeStarsAmount();

        // Same unlock rule as AddStarsByDifficulty; on a locked page the indicator stays where it
        // was.
        if ((pageDifficulty == Difficulty.Medium && easyStars >= starsThreshold) || (pageDifficulty == Difficulty.Hard && mediumStars >= starsThreshold) || pageDifficulty == Difficulty.Easy)
        {
            int targetLvlIndx = -1;
            if (pageDifficulty == Difficulty.Easy)
            {
                targetLvlIndx = easyCLvlIndx;
            }
            else if (pageDifficulty == Difficulty.Medium)
            {
                targetLvlIndx = medCLvlIndx;
            }
            else
            {
                targetLvlIndx = hardCLvlIndx;
            }
            // An index equal to the button count means every level on the page has stars, so there
            // is no button to mark. The bound used here is the Easy page's length.
            if (targetLvlIndx < allEasyLevels.Length)
            {
                SetParticlePosition(currentLevelIndicator.transform, targetLvlIndx);
            }
        }
        yield return 0;
    }
    #endregion
    #region lerp canvasgroup
    /// <summary>
    /// Fades the whole canvas in from transparent, with alpha rising by deltaTime/lerpCVTime each
    /// frame, which takes about one second at lerpCVTime 1.
    /// </summary>
    IEnumerator LerpCanvasIn(CanvasGroup cvGroup)
    {
        cvGroup.alpha = 0;
        float t = 0;
        while (t < 1)
        {
            yield return 0;
            t += Time.deltaTime / lerpCVTime;
            cvGroup.alpha = t;
        }
    }
    #endregion
    /// <summary>
    /// Loads the three filled and three empty star prefabs from Resources, then fills Easy, Medium
    /// and Hard in that order. The order matters because each later difficulty's unlock check reads
    /// the star total of the one before it.
    /// </summary>
    void AddStars()
    {
        starObjects = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            starObjects[i] = Resources.Load<GameObject>("star" + i);
        }

        emptyStarObjects = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            emptyStarObjects[i] = Resources.Load<GameObject>("emptyStar" + i);
        }
        AddStarsByDifficulty(allEasyLevels, "Easy", out easyStars, out easyCLvlIndx);
        AddStarsByDifficulty(allMediumLevels, "Medium", out mediumStars, out medCLvlIndx);
        AddStarsByDifficulty(allHardLevels, "Hard", out hardStars, out hardCLvlIndx);
    }

    /// <summary>
    /// Places a star prefab under every button and returns the difficulty's star total and current
    /// level index. A stored "stars&lt;difficulty&gt;&lt;i&gt;" value of 1 to 3 picks the filled
    /// prefab at that value minus one. A missing or 0 value marks the first unplayed level: it is
    /// tinted with color2, shown with the empty prefab chosen by its fail count, and it ends the
    /// unlocked run. Every button after it, and every button on a locked difficulty, is made
    /// non-interactable. Example: stored values 3, 2, 0 give a total of 5 and an index of 2.
    /// </summary>
    void AddStarsByDifficulty(Transform[] buttonObjs, string difficulty, out int starsAmount, out int cLvlIndx)
    {
        bool unlocked = true;
        if ((difficulty == "Medium" && easyStars < starsThreshold) || (difficulty == "Hard" && mediumStars < starsThreshold))
        {
            unlocked = false;
        }
        int result = 0;
        cLvlIndx = 0;
        for (int i = 0; i < buttonObjs.Length; i++)
        {
            var starPrefab = emptyStarObjects[0];

            if (unlocked)
            {
                string key = "stars" + difficulty + i;

                int starIndex = PlayerPrefs.GetInt(key) - 1;
                if (starIndex == -1)
                {
                    int failCount = PlayerPrefs.GetInt("failCount" + difficulty + i);
                    var buttonImg = buttonObjs[i].GetComponent<Image>();
                    buttonImg.color = color2;
                    starPrefab = emptyStarObjects[failCount];
                    unlocked = false; //only 1 button can be the active one!
                    cLvlIndx = i;
                    // Only the page currently shown takes the indicator, so it is not moved onto
                    // buttons of off-screen pages.
                    if (difficulty == pageDifficulty.ToString())
                    {
                        //particle
                        currentLevelIndicator.transform.SetParent(buttonObjs[i]);
                        currentLevelIndicator.transform.localPosition = Vector3.zero;
                    }
                }
                else
                {
                    starPrefab = starObjects[starIndex];
                }
                result += starIndex + 1; //retrieved value (-1) + 1 therefore just starIndex + 1
            }
            else
            {
                Button button = buttonObjs[i].GetComponent<Button>();
                button.interactable = false;
            }
            GameObject starObj = Instantiate(starPrefab);
            starObj.transform.SetParent(buttonObjs[i], false);
        }
        // If the loop ends still unlocked, no level lacked stars, so the index is set one past the
        // last button.
        if (unlocked)
        {
            cLvlIndx = buttonObjs.Length;
        }
        starsAmount = result;
    }
    /// <summary>
    /// Easy needs no repositioning and keeps the scene's starting layout. Medium and Hard place the
    /// other pages at plus or minus xSideObjOffset, matching the layouts SlideToNextPage produces.
    /// </summary>
    void SlideSetup()
    {
        if (pageDifficulty == Difficulty.Medium)
        {
            easyObj.localPosition = new Vector3(-xSideObjOffset, 0, 0);
            mediumObj.localPosition = Vector3.zero;
            hardObj.localPosition = new Vector3(xSideObjOffset, 0, 0);
        }
        else if (pageDifficulty == Difficulty.Hard)
        {
            easyObj.localPosition = new Vector3(xSideObjOffset, 0, 0);
            mediumObj.localPosition = new Vector3(-xSideObjOffset, 0, 0);
            hardObj.localPosition = Vector3.zero;
        }
    }

    void ChangeStarsAmount()
    {
        int targetStarsAmount = 0;
        switch (pageDifficulty)
        {
            case Difficulty.Medium:
                targetStarsAmount = mediumStars;
                break;
            case Difficulty.Hard:
                targetStarsAmount = hardStars;
                break;
            default:
                targetStarsAmount = easyStars;
                break;
        }
        // Shows the current page's total against a fixed 60.
        starsAmountText.text = targetStarsAmount + "/60";
    }

    /// <summary>
    /// lvl is the zero-based button index on the shown page. The click indicator is moved there and
    /// played before the fade and the load start.
    /// </summary>
    public void Play(int lvl)
    {
        SetParticlePosition(clickLevelIndicator.transform, lvl);
        clickLevelIndicator.transform.localScale = Vector3.one;
        clickLevelIndicator.Play();
        StartCoroutine(PlayOverTime(lvl));
    }

    /// <summary>
    /// Plays the selection sound, fades LevelSelectMenu from 1 to 0 over about one second, and only
    /// then asks the GameManager to load the level. Mathf.Lerp clamps t, so alpha ends at exactly
    /// 0.
    /// </summary>
    IEnumerator PlayOverTime(int lvl)
    {
        float t = 0;
        PlayLvlSelectAudio(lvl);
        while (t < 1)
        {
            t += Time.deltaTime;
            LevelSelectMenu.alpha = Mathf.Lerp(1, 0, t);
            yield return 0;
        }
        GameManager.Instance.LoadLevel(lvl);
    }
    /// <summary>
    /// Converts lvl to a 1-based level, then picks the clip by groups of five. Level 1 gives
    /// ceil(0.2) = 1, level 5 gives 1, level 6 gives 2 and level 20 gives 4.
    /// </summary>
    void PlayLvlSelectAudio(int lvl)
    {
        lvl += 1;
        int soundInx = Mathf.CeilToInt(lvl / 5f);
        float pitch = PitchOnLevel(lvl);
        AudioManager.Instance.PlaySFXClip(levelSelectSound[soundInx], 1, pitch);
    }
    #region Particles
    /// <summary>
    /// Parents the particle to the given button of the shown page and centres it, so it moves with
    /// that page when the pages are repositioned.
    /// </summary>
    void SetParticlePosition(Transform particle, int lvlIndx)
    {
        var allObjs = allEasyLevels;
        if (pageDifficulty == Difficulty.Medium)
        {
            allObjs = allMediumLevels;
        }
        else if (pageDifficulty == Difficulty.Hard)
        {
            allObjs = allHardLevels;
        }

        particle.SetParent(allObjs[lvlIndx]);
        particle.localPosition = Vector3.zero;
    }

    void LoopParticle()
    {
        currentLevelIndicator.Play();
    }
    #endregion
    #region audio levelselect
    /// <summary>
    /// Takes the 1-based level; levels outside 1 to 20 are logged and played at pitch 0.2.
    /// </summary>
    float PitchOnLevel(int lvl)
    {
        switch (lvl)
        {
            case 1:
                return 0.75f;
            case 2:
                return 0.92f;
            case 3:
                return 1f;
            case 4:
                return 1.17f;
            case 5:
                return 0.92f;
            case 6:
                return 1f;
            case 7:
                return 1.08f;
            case 8:
                return 1.17f;
            case 9:
                return 1f;
            case 10:
                return 1.08f;
            case 11:
                return 1.17f;
            case 12:
                return 1.25f;
            case 13:
                return 0.83f;
            case 14:
                return 1f;
            case 15:
                return 1.08f;
            case 16:
                return 1.25f;
            case 17:
                return 0.83f;
            case 18:
                return 1f;
            case 19:
                return 1.08f;
            case 20:
                return 1.17f;
            default:
                print("unkown lvl: " + lvl);
                return 0.2f; //not a great pitch
        }
    }
    #endregion
}
