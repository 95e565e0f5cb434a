/// <summary>
/// UFO-stage onion: acts like AI_TuanLoc, registered in GameSave.LIST_UFO_UNION so the pause menu restarts it.
/// </summary>
public class AI_UFO_Onion : AI_TuanLoc
{
    void OnEnable()
    {
        GameSave.ins.LIST_UFO_UNION.Add(this);
        callReturn();
    }
}
