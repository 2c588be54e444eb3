/*
 * Generates the number sequences used as puzzles and declares the Modification, Difficulty and
 * GameState types. ModifificationSetup must run before CreateSequence. It draws one random
 * operation per Difficulty step, and CreateSequence then starts from a random value and applies
 * those operations in rotation to produce each next value. validSequence reports whether any value
 * went negative.
 */
using UnityEngine;

[System.Serializable]
public class Sequence
{
    public Modification[] modifications;
    /// <summary>
    /// step is the index being written. modificationStep is the modification that applies next, and
    /// it wraps to 0 after the last one.
    /// </summary>
    int step = 0;
    int modificationStep = 0;

    public int hiddenNumberIndex;
    public int[] values;

    public void ModifificationSetup(ModificationOptions modOptions)
    {
        var remainingModOptions = new ModificationOptions();
        remainingModOptions.modificationOptions = modOptions.modificationOptions;
        remainingModOptions.modifyMinValues = modOptions.modifyMinValues;
        remainingModOptions.modifyMaxValues = modOptions.modifyMaxValues;

        // Easy, Medium and Hard are 1, 2 and 3, so that is the number of operations drawn.
        modifications = new Modification[(int)modOptions.difficulty];
        char[] options = modOptions.modificationOptions;
        int modSize = options.Length;

        for (int i = 0; i < modifications.Length; i++)
        {
            int index = Random.Range(0, modSize);
            char modify = options[index];
            // The value is drawn from the min and max at the same option index, with the max
            // inclusive.
            int value = Random.Range(remainingModOptions.modifyMinValues[index], remainingModOptions.modifyMaxValues[index] + 1);
            modifications[i] = new Modification(value, modify);
            // After a multiply is drawn, the remaining options are reduced through
            // RemoveMultiplyMod, and later draws range over one fewer option.
            if (modify == '*')
            {
                remainingModOptions.RemoveMultiplyMod(index);
                options = remainingModOptions.modificationOptions;
                modSize -= 1;
            }
        }
    }

    public void CreateSequence(int minHiddenIndx, int minStartValue, int maxStartValue, int sequenceLength)
    {
        step = 0;
        modificationStep = 0;
        // Random.Range with ints excludes the max, so the hidden index falls between minHiddenIndx
        // and sequenceLength - 1.
        hiddenNumberIndex = Random.Range(minHiddenIndx, sequenceLength);
        values = new int[sequenceLength];

        // A start of 0 followed by a multiply would make the next value 0 as well, so the lower
        // bound is raised to 1.
        if (minStartValue == 0 && modifications[0].modification == '*')
        {
            minStartValue = 1;
        }
        int randomStartValue = Random.Range(minStartValue, maxStartValue + 1);
        values[0] = randomStartValue;
        // Runs once per element. The first call fills index 1, and the last call finds step equal
        // to the length and writes nothing. Example: a start of 2 with +3 then *2 gives 2, 5, 10,
        // 13, 26.
        foreach (var item in values)
        {
            GetNextValue();
        }
    }

    void GetNextValue()
    {
        step += 1;
        if (modificationStep == modifications.Length)
        {
            modificationStep = 0;
        }
        if (step < values.Length)
            values[step] = NextValue();
        modificationStep += 1;
    }
    int NextValue()
    {
        int prevValue = values[step - 1];
        char modify = modifications[modificationStep].modification;
        int modifyValue = modifications[modificationStep].modifyValue;
        int result = 0;
        switch (modify)
        {
            case '*':
                result = prevValue * modifyValue;
                break;
            case '+':
                result = prevValue + modifyValue;
                break;
            case '-':
                result = prevValue - modifyValue;
                break;
            // An unknown operator is logged and yields 0.
            default:
                Debug.LogWarning(modify + " is an unkown modifier");
                break;
        }
        return result;
    }

    public bool validSequence()
    {
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] < 0)
            {
                return false;
            }
        }
        return true;
    }
}

[System.Serializable]
public class Modification
{
    [Tooltip("Verandering ten opzichte van vorige waarde")]
    public char modification = '+';
    public int modifyValue = 1;

    public Modification(int value, char mod)
    {
        modifyValue = value;
        modification = mod;
    }

    /// <summary>
    /// The parameterless constructor keeps the "+" and 1 defaults.
    /// </summary>
    public Modification() { }
}
public enum Difficulty
{
    Easy = 1,
    Medium = 2,
    Hard = 3
};
public enum GameState
{
    Menu,
    PreStart,
    Paused,
    Playing,
    LevelEnded
}
