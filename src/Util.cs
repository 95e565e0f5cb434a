using System.Collections.Generic;
using System.Text.Json;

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
        List<object> scores = new List<object>();
        using (JsonDocument doc = JsonDocument.Parse(response))
        {
            JsonElement data;
            if (doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("data", out data) && data.ValueKind == JsonValueKind.Array)
            {
                foreach (JsonElement item in data.EnumerateArray())
                {
                    scores.Add(toObject(item));
                }
            }
        }
        return scores;
    }

    public static string GetPictureURL(string id, int width, int height)
    {
        return "/" + id + "/picture?width=" + width + "&height=" + height;
    }

    static object toObject(JsonElement element)
    {
        switch (element.ValueKind)
        {
            case JsonValueKind.Object:
                Dictionary<string, object> dic = new Dictionary<string, object>();
                foreach (JsonProperty property in element.EnumerateObject())
                {
                    dic[property.Name] = toObject(property.Value);
                }
                return dic;
            case JsonValueKind.Array:
                List<object> list = new List<object>();
                foreach (JsonElement item in element.EnumerateArray())
                {
                    list.Add(toObject(item));
                }
                return list;
            case JsonValueKind.String:
                return element.GetString();
            case JsonValueKind.Number:
                long number;
                if (element.TryGetInt64(out number))
                {
                    return number;
                }
                return element.GetDouble();
            case JsonValueKind.True:
                return true;
            case JsonValueKind.False:
                return false;
            default:
                return null;
        }
    }
}
