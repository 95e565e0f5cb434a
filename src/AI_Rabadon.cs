/// <summary>
/// Shield enemy: acts like AI_Zombie_Rounf, registered in GameSave.LIST_ZOMBIE_RABADON so the pause
/// menu restarts it.
/// </summary>
public class AI_Rabadon : AI_Zombie_Rounf
{
    void Start()
    {
        GameSave.ins.LIST_ZOMBIE_RABADON.Add(this);
        callClose();
    }
}
