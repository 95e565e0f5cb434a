using UnityEngine;

/// <summary>
/// Ninja-stage enemy script, registered in GameSave.LIST_NINJA1.
/// </summary>
public class AI_Ninja1 : MonoBehaviour
{
    void OnEnable()
    {
        GameSave.ins.LIST_NINJA1.Add(this);
    }
}
