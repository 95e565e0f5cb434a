// Stand-in for the game's web server: answers the game's web requests in the same process.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Server
{
    public static class GameServer
    {
        // Stand-in only, for tests that need another day: the server's "today". Nothing in the game sets it.
        public static Func<DateTime> Today = () => DateTime.Now;

        // Stand-in only, for tests of a slow network: the seconds of game time each web request takes.
        public static float Latency;

        // What each device pushed (its last rewarded day) and saved (its backup text), kept for the run.
        private static readonly Dictionary<string, DateTime> Rewarded = new Dictionary<string, DateTime>();
        private static readonly Dictionary<string, string> Saved = new Dictionary<string, string>();

        // The week's gifts, Monday first: code is "<amount>_<GOLD|DIAMOND|CARDHERO|POWERUP|ITEMSPECIAL>"
        // or "RANDOM", several joined by commas; amount is how many codes the day has.
        private static readonly string[,] Week =
        {
            { "Monday", "20_DIAMOND", "1" },
            { "Tuesday", "5_CARDHERO", "1" },
            { "Wednesday", "1000_GOLD,1_ITEMSPECIAL", "2" },
            { "Thursday", "1_ITEMSPECIAL,2_CARDHERO", "2" },
            { "Friday", "2_ITEMSPECIAL,2_CARDHERO,2_ITEMSPECIAL", "3" },
            { "Saturday", "3_ITEMSPECIAL,6_CARDHERO,2_POWERUP", "3" },
            { "Sunday", "RANDOM", "1" },
        };

        // The game promoted by the cross-promotion icon, and its icon (served below as a blank image).
        private const string PromoIcon = "http://ads.gamestudio.example/promo/icon.png";
        private const string PromoPackage = "com.example.promo";

        // One handler per served path, keyed by the path's last segment (e.g. "getSystemTime.php").
        // A handler gets the request's query parameters and form fields together and answers the body,
        // or null to fail the request.
        private static readonly Dictionary<string, Func<IDictionary<string, string>, string>> Handlers =
            new Dictionary<string, Func<IDictionary<string, string>, string>>(StringComparer.OrdinalIgnoreCase)
            {
                { "getSystemTime.php", args => Today().ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) },
                { "getLastedTimeRewarded.php", args => Rewarded.TryGetValue(Device(args), out DateTime day)
                    ? "{\"data\":{\"lasted_date\":\"" + day.ToString("d/M/yyyy", CultureInfo.InvariantCulture) + "\"}}"
                    : "{\"data\":\"False\"}" },
                { "pushRewardedMonthlyGift.php", args => { Rewarded[Device(args)] = Today().Date; return "{\"data\":\"True\"}"; } },
                { "getMonthlyGift.php", args => MonthlyGift() },
                { "saveData.php", args => { Saved[Device(args)] = Field(args, "dataSave"); return "{\"data\":\"True\"}"; } },
                // Nothing saved for the device: the request fails, and the game takes its failure path.
                { "getData.php", args => Saved.TryGetValue(Device(args), out string data) ? data : null },
                { "getAdsGame.php", args => "{\"data\":{\"icon\":\"" + PromoIcon + "\",\"link_chplay\":\"https://play.google.com/store/apps/details?id="
                    + PromoPackage + "\",\"link_appstore\":\"https://apps.apple.com/app/" + PromoPackage + "\"}}" },
                { "icon.png", args => "" },
            };

        // Stand-in only, for tests: a served path (e.g. "getData.php") answered with an empty body.
        public static string AnswerEmpty;

        // Stand-in only, for tests: forgets what every device pushed and saved, and the day, empty path and latency set by a test.
        public static void Reset()
        {
            Rewarded.Clear();
            Saved.Clear();
            Today = () => DateTime.Now;
            AnswerEmpty = null;
            Latency = 0;
        }

        // The response body for url (form: the posted fields, null for a GET), or null when no
        // handler serves that address: the caller then fails as for an unreachable host.
        public static string Handle(string url, IDictionary<string, string> form)
        {
            Uri uri;
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out uri)) return null;

            string[] segments = uri.AbsolutePath.TrimEnd('/').Split('/');
            Func<IDictionary<string, string>, string> handler;
            if (!Handlers.TryGetValue(segments[segments.Length - 1], out handler)) return null;
            if (string.Equals(AnswerEmpty, segments[segments.Length - 1], StringComparison.OrdinalIgnoreCase)) return "";

            Dictionary<string, string> args = new Dictionary<string, string>();
            foreach (string pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? "" : pair.Substring(eq + 1);
                args[Decode(key)] = Decode(value);
            }
            if (form != null)
                foreach (KeyValuePair<string, string> field in form) args[field.Key] = field.Value;

            return handler(args);
        }

        private static string MonthlyGift()
        {
            List<string> days = new List<string>();
            for (int i = 0; i < Week.GetLength(0); i++)
                days.Add("{\"date\":\"" + Week[i, 0] + "\",\"code\":\"" + Week[i, 1] + "\",\"amount\":\"" + Week[i, 2] + "\"}");
            return "{\"data\":[" + string.Join(",", days) + "]}";
        }

        private static string Field(IDictionary<string, string> args, string name)
        {
            string value;
            return args.TryGetValue(name, out value) ? value : "";
        }

        private static string Device(IDictionary<string, string> args) { return Field(args, "device_id"); }

        private static string Decode(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}
