// The example host: lays out the scenes, drives the frames, turns typed commands into the level
// select's button clicks and prints the screen as text after each.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game headless: it lays out the level select, then handles one typed command per line
// and runs frames after each so the game can react. RunFrames advances time and prints the screen.
// Commands reach the current LevelSelector, which is looked up again each time. Quitting sends
// OnApplicationQuit to every live behaviour.
Scenes.Register();
// LoadScene only marks the scene as pending, so the level select is built during the first frame
// of RunFrames.
SceneManager.LoadScene(0);
RunFrames();
string line;
while ((line = System.Console.ReadLine()) != null && line.Trim() != "quit")
{
    string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    System.Console.WriteLine("> " + line.Trim());
    // A scene load destroys the selector, so after "play" this lookup finds nothing.
    var selector = Object.FindObjectOfType<LevelSelector>();
    if (selector == null)
    {
        System.Console.WriteLine("The level select is not on screen.");
    }
    else if (words[0] == "next")
    {
        selector.Next();
    }
    else if (words[0] == "previous")
    {
        selector.Previous();
    }
    else if (words[0] == "home")
    {
        selector.Home();
    }
    else if (words[0] == "play" && words.Length == 2 && int.TryParse(words[1], out int lvl))
    {
        Button[] buttons = Scenes.Buttons(PageOnShow());
        // Indexes count within the page at the centre; for example, "play 3" on the Medium page
        // means Medium's Button3.
        if (lvl < 0 || lvl >= buttons.Length)
        {
            System.Console.WriteLine("There is no button " + lvl + ".");
        }
        else if (buttons[lvl].interactable)
        {
            selector.Play(lvl);
        }
    }
    else
    {
        System.Console.WriteLine("Commands: next, previous, home, play N, quit");
    }
    RunFrames();
}
Application.Quit();

/// <summary>
/// About two seconds of frames, then the screen.
/// </summary>
static void RunFrames()
{
    // 120 frames of 1/60 s give two seconds of game time. A routine that waits longer goes on
    // during the frames of later commands.
    for (int i = 0; i < 120; i++)
    {
        Engine.Frame(1 / 60f);
    }
    var selector = Object.FindObjectOfType<LevelSelector>();
    var levelText = Object.FindObjectOfType<LevelText>();
    if (selector != null)
    {
        System.Console.WriteLine($"Level select, page {PageOnShow()} at the centre, stars {Find<Text>("StarsAmount").text}, canvas alpha {Find<CanvasGroup>("Canvas").alpha}");
        foreach (Button button in Scenes.Buttons(PageOnShow()))
        {
            // Each button needs a child whose name starts with star or emptyStar, or First throws.
            string star = button.GetComponentsInChildren<Transform>().First(t => t.name.StartsWith("star") || t.name.StartsWith("emptyStar")).name;
            string clickable = button.interactable ? "clickable" : "locked";
            System.Console.WriteLine($"  {button.name}: {star}, {clickable}, colour {button.GetComponent<Image>().color}");
        }
        Transform onButton = selector.currentLevelIndicator.transform.parent;
        // The indicator sits under a button, which sits under LevelButtons, which sits under a
        // page, so this prints page/button.
        System.Console.WriteLine($"  current level indicator on {onButton?.parent.parent.name}/{onButton?.name}");
    }
    else if (levelText != null)
    {
        System.Console.WriteLine($"Level screen: {Find<Text>("LevelText(info)").text} | {Find<Text>("LevelText(game)").text}");
        foreach (TextSequence row in levelText.textSequences ?? new TextSequence[0])
        {
            System.Console.WriteLine("  " + string.Join("  ", row.texts.Select(t => $"{t.text} at {t.transform.localPosition}")));
        }
    }
}

static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

/// <summary>
/// The page at the centre of the level select.
/// </summary>
static string PageOnShow() => new[] { "Easy", "Medium", "Hard" }.First(p => GameObject.Find(p).transform.localPosition.x == 0);
