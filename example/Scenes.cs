using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: lays out the game's scenes, which are not written, the way the scripts read
/// them. Build index 0 is the level select, 1 the level screen.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.scenes[0] = LevelSelect;
        Engine.scenes[1] = Level;
    }

    /// <summary>
    /// "Canvas" holds the menu with the pages Easy, Medium and Hard, each of twenty level buttons,
    /// and the page's star total; the LevelSelector's inspector fields are set here.
    /// </summary>
    static void LevelSelect()
    {
        GameObject canvas = UIObject("Canvas", null);
        canvas.AddComponent<CanvasGroup>();
        GameObject menu = UIObject("LevelSelectMenu", canvas);
        string[] pages = { "Easy", "Medium", "Hard" };
        int[] pageX = { 0, 1200, -1200 };
        for (int p = 0; p < pages.Length; p++)
        {
            GameObject page = UIObject(pages[p], menu);
            page.transform.localPosition = new Vector3(pageX[p], 0, 0);
            GameObject levelButtons = UIObject("LevelButtons", page);
            for (int i = 0; i < 20; i++)
            {
                GameObject button = UIObject("Button" + i, levelButtons);
                button.AddComponent<Image>();
                button.AddComponent<Button>();
            }
        }
        UIObject("StarsAmount", menu).AddComponent<Text>();

        var selector = new GameObject("LevelSelector").AddComponent<LevelSelector>();
        selector.color2 = new Color(1, 0.8f, 0.2f, 1);
        selector.currentLevelIndicator = new GameObject("CurrentLevelIndicator").AddComponent<ParticleSystem>();
        selector.clickLevelIndicator = new GameObject("ClickLevelIndicator").AddComponent<ParticleSystem>();
        selector.LevelSelectMenu = menu.AddComponent<CanvasGroup>();
        for (int i = 0; i < selector.levelSelectSound.Length; i++)
        {
            selector.levelSelectSound[i] = new AudioClip { name = "levelSelect" + i };
        }
    }

    /// <summary>
    /// The two level labels, the canvases that the rows stand on and the LevelText that lays them out.
    /// </summary>
    static void Level()
    {
        UIObject("LevelText(info)", null).AddComponent<Text>();
        UIObject("LevelText(game)", null).AddComponent<Text>();
        UIObject("SequenceCanvas", null);
        UIObject("LevelCanvas", null).AddComponent<AllTextSetup>();
        GameObject numberObj = UIObject("Number", null);
        numberObj.AddComponent<Text>();
        new GameObject("LevelText").AddComponent<LevelText>().numberObj = numberObj;
    }

    /// <summary>
    /// The level buttons of a page of the level select, in level order.
    /// </summary>
    public static Button[] Buttons(string page) => GameObject.Find(page + "/LevelButtons").transform.GetComponentsInChildren<Button>();

    static GameObject UIObject(string name, GameObject parent)
    {
        var uiObj = new GameObject(name, typeof(RectTransform));
        uiObj.transform.SetParent(parent?.transform, false);
        return uiObj;
    }
}
