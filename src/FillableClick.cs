using UnityEngine;

/// <summary>
/// Sits on the hidden value of a sequence row and tells which row it belongs to.
/// </summary>
public class FillableClick : MonoBehaviour
{
    public int sequenceId;
}
