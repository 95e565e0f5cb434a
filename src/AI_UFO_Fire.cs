/// <summary>
/// UFO-stage shooter: fires like AI_Zombie_Fire, registered in GameSave.LIST_UFOFIRE so the pause menu
/// restarts it.
/// </summary>
public class AI_UFO_Fire : AI_Zombie_Fire
{
    void Start()
    {
        source = GetComponent<UnityEngine.AudioSource>();
        GameSave.ins.LIST_UFOFIRE.Add(this);
        callReturn();
    }
}
