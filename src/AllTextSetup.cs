using UnityEngine;

/// <summary>
/// The layout of a level's rows per difficulty, on "LevelCanvas"; harder levels have larger
/// numbers, so their values stand further apart in a smaller font.
/// </summary>
public class AllTextSetup : MonoBehaviour
{
    public TextSetup easySetup = new TextSetup { xStartPos = -250, yStartPos = 150, xExtra = 100, yExtra = 120, fontSize = 60 };
    public TextSetup mediumSetup = new TextSetup { xStartPos = -275, yStartPos = 150, xExtra = 110, yExtra = 120, fontSize = 52 };
    public TextSetup hardSetup = new TextSetup { xStartPos = -300, yStartPos = 150, xExtra = 120, yExtra = 120, fontSize = 44 };
}
