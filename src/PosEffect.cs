/*
 * Stores a row and column index as public fields on its GameObject.
 */
using UnityEngine;

public class PosEffect : MonoBehaviour
{
    public int row;
    public int col;
}
