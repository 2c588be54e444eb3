/// <summary>
/// Where a level's rows of numbers stand on the canvas: the first value of the first row at
/// xStartPos, yStartPos, each next value xExtra to the right and each next row yExtra down.
/// </summary>
[System.Serializable]
public class TextSetup
{
    public int xStartPos;
    public int yStartPos;
    public int xExtra;
    public int yExtra;
    public int fontSize;
}
