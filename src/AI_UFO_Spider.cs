/// <summary>
/// UFO-stage spider: acts like AI_Zombie_Spider, registered in GameSave.LIST_UFO_SPIDER so the
/// pause menu restarts it.
/// </summary>
public class AI_UFO_Spider : AI_Zombie_Spider
{
    void OnEnable()
    {
        source = GetComponent<UnityEngine.AudioSource>();
        GameSave.ins.LIST_UFO_SPIDER.Add(this);
        callReturn();
    }
}
