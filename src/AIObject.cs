using UnityEngine;

/// <summary>
/// Object spawned where the special bonus was picked up; PlayerNPC sets its cell and it snaps to
/// the cell centre in Start.
/// </summary>
public class AIObject : MonoBehaviour
{
    public int row;
    public int colt;

    void Start()
    {
        float[] XY = GameSetup.getXYFromROWCOLT(row, colt);
        transform.localPosition = new Vector2(XY[0], XY[1]);
    }
}
