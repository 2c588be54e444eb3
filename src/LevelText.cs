/*
 * Builds the number rows of a level. TextSetup picks the parent canvas and a layout for the
 * difficulty. CreateSequenceText then lays out one row of Text objects per Sequence, with the
 * hidden number shown as "..." and made clickable. TextSetup must run first, because each
 * TextSequence reads textParent and textSetup from this component. Start separately writes the
 * 1-based level number into two labels, and DestroySequences removes the created texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelText : MonoBehaviour
{
    public Transform textParent { get; set; }
    public GameObject numberObj;
    public TextSequence[] textSequences;
    public Text[] fillables;

    AllTextSetup allTextSetup;

    public TextSetup textSetup = new TextSetup();

    void Start()
    {
        Text infoText = GameObject.Find("LevelText(info)").GetComponent<Text>();
        Text gameText = GameObject.Find("LevelText(game)").GetComponent<Text>();
        // CurrentLevel is zero-based, so level index 0 shows "Level 1".
        string levelText = "Level " + (GameManager.Instance.CurrentLevel + 1);
        infoText.text = levelText;
        gameText.text = levelText;
    }
    public void TextSetup(Difficulty diff)
    {
        textParent = GameObject.Find("SequenceCanvas").transform;
        GameObject lvlCanvas = GameObject.Find("LevelCanvas");
        allTextSetup = lvlCanvas.GetComponent<AllTextSetup>();
        switch (diff)
        {
            case Difficulty.Easy:
                textSetup = allTextSetup.easySetup;
                break;
            case Difficulty.Medium:
                textSetup = allTextSetup.mediumSetup;
                break;
            case Difficulty.Hard:
                textSetup = allTextSetup.hardSetup;
                break;
            // An unrecognised difficulty keeps whatever layout textSetup already holds.
            default:
                Debug.LogWarning("unknown difficulty, this will cause unkown problems");
                break;
        }
    }

    public void CreateSequenceText(Sequence[] allSequences)
    {
        int yPos = textSetup.yStartPos;
        textSequences = new TextSequence[allSequences.Length];
        // Allocated before the rows are built, because each TextSequence constructor stores its
        // hidden Text here at its row index.
        fillables = new Text[allSequences.Length];

        for (int i = 0; i < textSequences.Length; i++)
        {
            textSequences[i] = new TextSequence(allSequences[i].values, allSequences[i].hiddenNumberIndex, this, yPos, i);
            // Rows step down by yExtra: with yStartPos 200 and yExtra 50, the rows sit at 200, 150
            // and 100.
            yPos -= textSetup.yExtra;
        }
    }

    public void DestroySequences()
    {
        foreach (var textSequence in textSequences)
        {
            // Unity's null check treats destroyed objects as null, so a row whose first text is
            // already gone is skipped.
            if (textSequence.texts[0] != null)
            {
                foreach (var text in textSequence.texts)
                {
                    DestroyImmediate(text.gameObject);
                }
            }
        }
    }
}

[System.Serializable]
public class TextSequence
{
    public int[] sequenceValues;
    public Text[] texts;
    public int hiddenTextIndex;

    /// <summary>
    /// Creates one Text per value under textParent, left to right from xStartPos in steps of
    /// xExtra, at the given yPos.
    /// </summary>
    public TextSequence(int[] values, int hiddenIndx, LevelText textScript, int yPos, int sequenceId)
    {
        sequenceValues = values;
        texts = new Text[values.Length];

        int xPos = textScript.textSetup.xStartPos;
        Vector3 positionVector = new Vector3(xPos, yPos, 0);

        for (int i = 0; i < values.Length; i++)
        {
            var go = GameObject.Instantiate(textScript.numberObj, Vector3.zero, Quaternion.identity, textScript.textParent);
            go.GetComponent<RectTransform>().localPosition = positionVector;
            texts[i] = go.GetComponent<Text>();

            positionVector.x += textScript.textSetup.xExtra;

            texts[i].fontSize = textScript.textSetup.fontSize;

            if (i != hiddenIndx)
            {
                // Visible numbers ignore raycasts, so clicks reach only the hidden slot.
                texts[i].raycastTarget = false;
                texts[i].text = values[i].ToString();
            }
            else
            {
                // The hidden slot gets a FillableClick tagged with its row index and is registered
                // in fillables at that index.
                var fillableClick = go.AddComponent<FillableClick>();
                fillableClick.sequenceId = sequenceId;
                texts[i].text = "...";
                textScript.fillables[sequenceId] = texts[i];
            }
        }
        hiddenTextIndex = hiddenIndx;
    }

    void ButtonPressed(int sequenceID)
    {
        MonoBehaviour.print("fill in for: " + sequenceID);
    }
}
