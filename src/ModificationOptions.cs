using System.Linq;

/// <summary>
/// The modifications a Sequence draws from, as the inspector would hold them: modifyMinValues and
/// modifyMaxValues give the value range of the option at the same index.
/// </summary>
[System.Serializable]
public class ModificationOptions
{
    public Difficulty difficulty = Difficulty.Easy;
    public char[] modificationOptions = { '+', '-', '*' };
    public int[] modifyMinValues = { 1, 1, 2 };
    public int[] modifyMaxValues = { 9, 9, 3 };

    /// <summary>
    /// Removes the option at index from all three arrays. New arrays are made, so arrays shared
    /// with another ModificationOptions stay whole.
    /// </summary>
    public void RemoveMultiplyMod(int index)
    {
        modificationOptions = modificationOptions.Where((_, i) => i != index).ToArray();
        modifyMinValues = modifyMinValues.Where((_, i) => i != index).ToArray();
        modifyMaxValues = modifyMaxValues.Where((_, i) => i != index).ToArray();
    }
}
