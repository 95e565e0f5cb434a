using UnityEngine;

/// <summary>
/// Per-prefab settings that Enemy and AI_Penguin read, set in the Inspector.
/// </summary>
public class EnemyScripts : MonoBehaviour
{
    public bool isGtePoisitionStart;
    public bool isZombieBoss;
    public bool isBoss;
    public bool isNotMove;
    public bool goTargetSafety;
    public bool findTargetNotBoom;
    public bool goTargetNotBoom;
    public bool isTransparent;
}
