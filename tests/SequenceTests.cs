/*
 * Tests Sequence generation directly, without the engine. Fixed modifications, or options holding
 * a single value, make the values predictable; a loop of 200 random Hard setups checks the draw's
 * limits.
 */
using System.Linq;
using Xunit;

public class SequenceTests
{
    /// <summary>
    /// Min equal to max with a single option leaves the draw only one possible outcome.
    /// </summary>
    static ModificationOptions Only(char modification, int value) => new ModificationOptions
    {
        modificationOptions = new[] { modification },
        modifyMinValues = new[] { value },
        modifyMaxValues = new[] { value }
    };

    [Fact]
    public void ModificationsTakeTurnsFromTheStartValue()
    {
        var sequence = new Sequence { modifications = new[] { new Modification(2, '+'), new Modification(3, '*') } };
        // The two modifications alternate: 1, +2 = 3, ×3 = 9, +2 = 11, ×3 = 33.
        sequence.CreateSequence(1, 1, 1, 5);
        Assert.Equal(new[] { 1, 3, 9, 11, 33 }, sequence.values);
        // The hidden index is expected never to be 0, so the start value stays visible.
        Assert.InRange(sequence.hiddenNumberIndex, 1, 4);
        Assert.True(sequence.validSequence());
    }

    [Fact]
    public void MultiplyDrawnFirstLiftsAStartOfZeroToOne()
    {
        var sequence = new Sequence();
        sequence.ModifificationSetup(Only('*', 2));
        // A start of 0 would stay 0 under ×2, so the value is expected to be lifted to 1 first.
        sequence.CreateSequence(1, 0, 0, 4);
        Assert.Equal(new[] { 1, 2, 4, 8 }, sequence.values);
    }

    [Fact]
    public void ValidSequenceRefusesANegativeValue()
    {
        var sequence = new Sequence();
        sequence.ModifificationSetup(Only('-', 5));
        // Subtracting 5 from a start of 3 goes below zero, which validSequence rejects.
        sequence.CreateSequence(1, 3, 3, 3);
        Assert.False(sequence.validSequence());
    }

    [Fact]
    public void SetupDrawsOneModificationADifficultyStepWithOneMultiplyAtMostAndLeavesTheOptionsWhole()
    {
        var options = new ModificationOptions { difficulty = Difficulty.Hard };
        for (int i = 0; i < 200; i++)
        {
            var sequence = new Sequence();
            sequence.ModifificationSetup(options);
            Assert.Equal(3, sequence.modifications.Length);
            Assert.True(sequence.modifications.Count(m => m.modification == '*') <= 1);
        }
        // The options keep all entries after 200 draws, so setup must draw without removing from
        // them.
        Assert.Equal(new[] { '+', '-', '*' }, options.modificationOptions);
        Assert.Equal(new[] { 1, 1, 2 }, options.modifyMinValues);
        Assert.Equal(new[] { 9, 9, 3 }, options.modifyMaxValues);
    }
}
