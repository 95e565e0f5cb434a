/// <summary>
/// UFO-stage shooter: fires like AI_Zombie_Fire, registered in GameSave.LIST_ENEMY_FIRE so the pause menu
/// restarts it.
/// </summary>
public class AI_Enemy_Fire : AI_Zombie_Fire
{
    void Start()
    {
        source = GetComponent<UnityEngine.AudioSource>();
        GameSave.ins.LIST_ENEMY_FIRE.Add(this);
        callReturn();
    }
}
