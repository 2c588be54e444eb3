/*
 * Checks the level selector against saved progress by seeding PlayerPrefs, restarting the game
 * with Game.NewStart and then stepping frames with Game.Frames before reading button states, page
 * positions, the star counter and the indicators' parents. Animations are checked on both sides of
 * a time budget, for example a page still at 0 after 0.4 s and moved after 0.6 s. PlayerPrefs
 * carries state from one start to the next, which the last test relies on to reopen the page shown
 * at quit.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectorTests
{
    /// <summary>
    /// Twelve Easy stars, which unlock Medium, a failed fifth Easy level and two Medium stars.
    /// </summary>
    static LevelSelector StartWithStars()
    {
        // Cleared first because PlayerPrefs is global and would otherwise carry saves over from an
        // earlier test.
        PlayerPrefs.DeleteAll();
        for (int i = 0; i < 4; i++)
        {
            // Four Easy levels at three stars give the twelve stars the counter later shows as
            // "12/60".
            PlayerPrefs.SetInt("starsEasy" + i, 3);
        }
        // A fail count with no stars marks the fifth Easy level as tried but not passed.
        PlayerPrefs.SetInt("failCountEasy4", 2);
        PlayerPrefs.SetInt("starsMedium0", 2);
        return Game.NewStart();
    }

    /// <summary>
    /// Single throws unless the button has exactly one child whose name ends in "(Clone)".
    /// </summary>
    static string StarOn(Button button) => button.GetComponentsInChildren<Transform>().Single(t => t.name.EndsWith("(Clone)")).name;

    /// <summary>
    /// Local x of 0 means the page sits in the centre; neighbours are expected 1200 units to either
    /// side.
    /// </summary>
    static float PageX(string page) => GameObject.Find(page).transform.localPosition.x;

    [Fact]
    public void OpensWithStarsLocksTotalAndIndicator()
    {
        LevelSelector selector = StartWithStars();
        Button[] easy = Scenes.Buttons("Easy");
        Assert.Equal("star2(Clone)", StarOn(easy[3]));
        Assert.Equal("emptyStar2(Clone)", StarOn(easy[4]));
        Assert.Equal(selector.color2, easy[4].GetComponent<Image>().color);
        Assert.True(easy[4].interactable);
        // The sixth Easy level stays locked because the fifth has no stars, while two Medium stars
        // unlock only Medium's second level.
        Assert.False(easy[5].interactable);
        Assert.True(Scenes.Buttons("Medium")[1].interactable);
        Assert.False(Scenes.Buttons("Medium")[2].interactable);
        Assert.All(Scenes.Buttons("Hard"), b => Assert.False(b.interactable));
        Assert.Equal("12/60", Game.Text("StarsAmount"));
        // The indicator is expected on the first Easy level without stars.
        Assert.Same(easy[4].transform, selector.currentLevelIndicator.transform.parent);
        var canvas = GameObject.Find("Canvas").GetComponent<CanvasGroup>();
        // The canvas fades in: still under half alpha at start and fully opaque after one more
        // second.
        Assert.True(canvas.alpha < 0.5f);
        Game.Frames(1);
        Assert.True(canvas.alpha >= 1);
    }

    [Fact]
    public void NextTurnsThePageAndMovesTheIndicatorOnlyOntoAnUnlockedPage()
    {
        LevelSelector selector = StartWithStars();
        selector.Next();
        // At 0.4 s the Easy page has not moved yet; by 0.6 s all three pages have slid one page
        // width to the left.
        Game.Frames(0.4f);
        Assert.Equal(0, PageX("Easy"));
        Game.Frames(0.2f);
        Assert.Equal(new[] { -1200f, 0, 1200 }, new[] { PageX("Easy"), PageX("Medium"), PageX("Hard") });
        // The counter shows only the stars of the page on screen, here Medium's two.
        Assert.Equal("2/60", Game.Text("StarsAmount"));
        Assert.Same(Scenes.Buttons("Medium")[1].transform, selector.currentLevelIndicator.transform.parent);

        // Hard has no unlocked level, so the counter reads "0/60" but the indicator stays on
        // Medium.
        selector.Next();
        Game.Frames(0.6f);
        Assert.Equal(0, PageX("Hard"));
        Assert.Equal("0/60", Game.Text("StarsAmount"));
        Assert.Same(Scenes.Buttons("Medium")[1].transform, selector.currentLevelIndicator.transform.parent);
    }

    [Fact]
    public void PlayMarksTheLevelPlaysItsPitchFadesOutAndLoadsIt()
    {
        LevelSelector selector = StartWithStars();
        selector.Play(6);
        Assert.Same(Scenes.Buttons("Easy")[6].transform, selector.clickLevelIndicator.transform.parent);
        Assert.Equal(1.08f, AudioManager.Instance.GetComponent<AudioSource>().pitch);
        // After 1.1 s the menu is fully faded out and level 6 is loaded, shown by a LevelText
        // existing.
        Game.Frames(1.1f);
        Assert.Equal(0, selector.LevelSelectMenu.alpha);
        Assert.Equal(6, GameManager.Instance.CurrentLevel);
        Assert.NotNull(Object.FindObjectOfType<LevelText>());
    }

    [Fact]
    public void HomeReloadsTheLevelSelectAfterHalfASecond()
    {
        LevelSelector selector = StartWithStars();
        selector.Home();
        Game.Frames(0.4f);
        // Compared with == rather than Assert.NotNull, since a destroyed engine object only reads
        // as null through the overloaded equality.
        Assert.True(selector != null);
        Game.Frames(0.2f);
        Assert.True(selector == null);
        Assert.NotNull(Object.FindObjectOfType<LevelSelector>());
    }

    [Fact]
    public void ThePageShownAtQuitOpensOnTheNextStart()
    {
        StartWithStars().Next();
        Game.Frames(0.6f);
        // Quitting saves the shown page's difficulty, which the next start opens on.
        Application.Quit();
        Assert.Equal("Medium", PlayerPrefs.GetString("difficulty"));
        Game.NewStart();
        Assert.Equal(new[] { -1200f, 0, 1200 }, new[] { PageX("Easy"), PageX("Medium"), PageX("Hard") });
        Assert.Equal("2/60", Game.Text("StarsAmount"));
    }
}
