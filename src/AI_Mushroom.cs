/// <summary>
/// Shield enemy: acts like AI_Zombie_Rounf, registered in GameSave.LIST_MUSHROOM so the pause
/// menu restarts it.
/// </summary>
public class AI_Mushroom : AI_Zombie_Rounf
{
    void Start()
    {
        GameSave.ins.LIST_MUSHROOM.Add(this);
        callClose();
    }
}
