using UnityEngine;

/// <summary>
/// UFO-stage capture object (tag "objTo"); a player touching it is moved onto its cell.
/// </summary>
public class AI_UFO_To : MonoBehaviour
{
    public int row;
    public int col;

    void Start()
    {
        int[] rc = GameSetup.getROWCOLTFromXY(transform.localPosition.x, transform.localPosition.y);
        row = rc[0];
        col = rc[1];
    }
}
