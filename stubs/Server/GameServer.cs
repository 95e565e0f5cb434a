// Stand-in for the game's web server: answers the game's web requests in the same process.
using System;
using System.Collections.Generic;

namespace Server
{
    public static class GameServer
    {
        // One handler per served path, keyed by the path's last segment (e.g. "getSystemTime.php").
        // A handler gets the request's query parameters and form fields together and answers the body.
        private static readonly Dictionary<string, Func<IDictionary<string, string>, string>> Handlers =
            new Dictionary<string, Func<IDictionary<string, string>, string>>(StringComparer.OrdinalIgnoreCase)
            {
            };

        // The response body for url (form: the posted fields, null for a GET), or null when no
        // handler serves that address: the caller then fails as for an unreachable host.
        public static string Handle(string url, IDictionary<string, string> form)
        {
            Uri uri;
            if (url == null || !Uri.TryCreate(url, UriKind.Absolute, out uri)) return null;

            string[] segments = uri.AbsolutePath.TrimEnd('/').Split('/');
            Func<IDictionary<string, string>, string> handler;
            if (!Handlers.TryGetValue(segments[segments.Length - 1], out handler)) return null;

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

        private static string Decode(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }
}
