/// <summary>
/// PlayerPrefs key names.
/// </summary>
public static class Constants
{
    public const string SAVE_LOCATION_MOVING = "SAVE_LOCATION_MOVING";
}
