/// <summary>
/// Zombie-stage bat: acts like AI_TuanLoc, registered in GameSave.LIST_DOI so the pause menu restarts it.
/// </summary>
public class AI_Doi : AI_TuanLoc
{
    void OnEnable()
    {
        GameSave.ins.LIST_DOI.Add(this);
        callReturn();
    }
}
