using System.Collections.Generic;
using Facebook.MiniJSON;

/// <summary>
/// Helpers for the Facebook Graph answers used by FBManager and FBScripts.
/// </summary>
public static class Util
{
    /// <summary>
    /// Parses a scores answer {"data":[{"score":N,"user":{"name":..,"id":..}}]} into one
    /// Dictionary&lt;string, object&gt; per entry. An answer without "data" gives an empty list.
    /// </summary>
    public static List<object> DeserializeScores(string response)
    {
        Dictionary<string, object> answer = Json.Deserialize(response) as Dictionary<string, object>;
        object data;
        if (answer != null && answer.TryGetValue("data", out data) && data is List<object>)
        {
            return (List<object>)data;
        }
        return new List<object>();
    }

    public static string GetPictureURL(string id, int width, int height)
    {
        return "/" + id + "/picture?width=" + width + "&height=" + height;
    }
}
