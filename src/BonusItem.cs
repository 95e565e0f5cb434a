/*
 * Holds an id and a column and row position; the constructor takes the column first, then the row.
 */
using UnityEngine;

public class BonusItem
{

    public BonusItem(int _colt, int _row, int _id)
    {
        currentColt = _colt;
        currentRow = _row;
        id = _id;
    }
    public int currentRow { get; set; }
    public int currentColt { get; set; }
    public int id { get; set; }
}
