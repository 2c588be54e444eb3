/*
 * Loads levels through GameManager and checks the rows LevelText builds against the AllTextSetup
 * spacing for the difficulty in use. The Medium test turns the selector one page first, so the
 * difficulty comes from the page on screen rather than from the level number. A second test checks
 * that DestroySequences removes every row and can run again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
    static LevelText LoadLevel(int lvl)
    {
        GameManager.Instance.LoadLevel(lvl);
        // A tenth of a second of frames lets the level scene load before LevelText is looked up.
        Game.Frames(0.1f);
        return Object.FindObjectOfType<LevelText>();
    }

    [Fact]
    public void LoadLevelLaysOutTheRowsOfTheMediumPage()
    {
        PlayerPrefs.DeleteAll();
        Game.NewStart().Next();
        Game.Frames(0.6f);
        // The level number is zero-based: level 2 is shown as "Level 3".
        LevelText levelText = LoadLevel(2);
        Assert.Equal("Level 3", Game.Text("LevelText(info)"));
        Assert.Equal("Level 3", Game.Text("LevelText(game)"));
        TextSetup setup = GameObject.Find("LevelCanvas").GetComponent<AllTextSetup>().mediumSetup;
        Assert.Equal(3, levelText.textSequences.Length);
        for (int row = 0; row < levelText.textSequences.Length; row++)
        {
            TextSequence sequence = levelText.textSequences[row];
            Assert.All(sequence.sequenceValues, v => Assert.True(v >= 0));
            for (int i = 0; i < sequence.texts.Length; i++)
            {
                var text = sequence.texts[i];
                // Each cell steps right by xExtra and each row down by yExtra, so row 1, cell 2
                // sits at (xStartPos + 2 * xExtra, yStartPos - yExtra, 0).
                Assert.Equal(new Vector3(setup.xStartPos + i * setup.xExtra, setup.yStartPos - row * setup.yExtra, 0), text.transform.localPosition);
                Assert.Equal(setup.fontSize, text.fontSize);
                // Only the hidden cell reads "..." and carries a FillableClick tagged with its
                // row, and fillables is indexed by row.
                if (i == sequence.hiddenTextIndex)
                {
                    Assert.Equal("...", text.text);
                    Assert.Equal(row, text.GetComponent<FillableClick>().sequenceId);
                    Assert.Same(text, levelText.fillables[row]);
                }
                else
                {
                    Assert.Equal(sequence.sequenceValues[i].ToString(), text.text);
                    Assert.Null(text.GetComponent<FillableClick>());
                }
            }
        }
        Assert.Equal("Medium", PlayerPrefs.GetString("difficulty"));
    }

    [Fact]
    public void DestroySequencesRemovesEveryRowAndPassesOverRowsAlreadyGone()
    {
        PlayerPrefs.DeleteAll();
        Game.NewStart();
        LevelText levelText = LoadLevel(0);
        levelText.DestroySequences();
        // Checked with == because destroyed objects read as null only through the overloaded
        // equality.
        Assert.All(levelText.textSequences.SelectMany(s => s.texts), t => Assert.True(t == null));
        // The second call must not throw on rows already destroyed.
        levelText.DestroySequences();
    }
}
