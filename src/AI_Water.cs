/// <summary>
/// Snow-stage shooter: fires like AI_Zombie_Fire, registered in GameSave.LIST_WATER so the pause menu
/// restarts it.
/// </summary>
public class AI_Water : AI_Zombie_Fire
{
    void Start()
    {
        source = GetComponent<UnityEngine.AudioSource>();
        GameSave.ins.LIST_WATER.Add(this);
        callReturn();
    }
}
