// Stand-in for the Facebook SDK for Unity's FB class (Facebook.Unity): headless, one local user, a tiny local graph; answers arrive on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public sealed class FB : ScriptableObject
    {
        private const string UserId = "10000000001";
        private const string UserName = "Local Player";

        private static long? keptScore;

        private FB() { }

        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get; private set; }

        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
        {
            Debug.Log("[fb] init");
            Engine.NextFrame(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                    onInitComplete();
            });
        }

        // Stand-in only, for tests: frames the next login dialog stays open before the user completes it.
        public static int LoginFrames;

        /// <summary>
        /// The permissions asked for are ignored, and the login never cancels or fails: the player
        /// is always logged in as the one fixed local user. The SDK instead opens a login dialog
        /// that the player can cancel.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            if (LoginFrames > 0) { LoginFrames--; Engine.NextFrame(() => LogInWithReadPermissions(permissions, callback)); return; }
            IsLoggedIn = true;
            Debug.Log("[fb] logged in as " + UserName + " (" + UserId + ")");
            Answer(callback, Result.Ok("{\"user_id\":\"" + UserId + "\",\"access_token\":\"local\"}"));
        }

        public static void LogOut()
        {
            IsLoggedIn = false;
        }

        public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "", Uri photoURL = null, FacebookDelegate<IShareResult> callback = null)
        {
            Debug.Log("[fb] shared link " + contentURL);
            Answer(callback, Result.Ok("{\"postId\":\"1\"}"));
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null, IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "", FacebookDelegate<IAppRequestResult> callback = null)
        {
            Debug.Log("[fb] app request \"" + message + "\"");
            Answer(callback, Result.Ok("{\"request\":\"1\",\"to\":[\"10000000002\"]}"));
        }

        public static void GetAppLink(FacebookDelegate<IAppLinkResult> callback)
        {
            Debug.Log("[fb] app link: none");
            Result r = Result.Ok("{\"url\":\"\"}");
            r.Url = "";
            Answer(callback, r);
        }

        /// <summary>
        /// Answers come from the small local graph in Graph rather than from the Facebook Graph
        /// API. Any path or method it does not handle comes back with the error "unsupported", and
        /// a picture is a blank texture, not the user's photo.
        /// </summary>
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            Result r = Graph(query, method, formData);
            Debug.Log("[fb] graph " + method + " " + query + " -> " + (r.Error ?? (r.Texture != null ? "picture" : r.RawResult)));
            Answer(callback, r);
        }

        // The local graph: the user, the player's own score, pictures; anything else is unsupported.
        private static Result Graph(string query, HttpMethod method, IDictionary<string, string> formData)
        {
            string path = query.Split('?')[0].Trim('/');
            string args = query.Contains("?") ? query.Substring(query.IndexOf('?') + 1) : "";
            string[] parts = path.Split('/');

            if (parts.Length == 2 && parts[1] == "picture" && method == HttpMethod.GET)
            {
                // A square picture as large as the width or height asked for (100 if neither is given).
                int size = Math.Max(Arg(args, "width"), Arg(args, "height"));
                Result pic = Result.Ok("{}");
                pic.Texture = new Texture2D(size > 0 ? size : 100, size > 0 ? size : 100);
                return pic;
            }
            if (path == "me/scores" && method == HttpMethod.POST)
            {
                string text;
                long score;
                if (formData == null || !formData.TryGetValue("score", out text) || !long.TryParse(text, out score))
                    return Result.Fail("score missing");
                keptScore = score;
                return Result.Ok("{\"success\":true}");
            }
            // Only the last score posted through me/scores is kept, for the single local user.
            // Both me/scores and app/scores therefore list at most that one entry, never friends'
            // scores.
            if ((path == "me/scores" || path == "app/scores") && method == HttpMethod.GET)
            {
                string entry = keptScore.HasValue
                    ? "{\"score\":" + keptScore.Value + ",\"user\":{\"name\":\"" + UserName + "\",\"id\":\"" + UserId + "\"}}"
                    : "";
                return Result.Ok("{\"data\":[" + entry + "]}");
            }
            if ((path == "me" || path.StartsWith("me/")) && method == HttpMethod.GET)
                return Result.Ok("{\"id\":\"" + UserId + "\",\"name\":\"" + UserName + "\"}");
            return Result.Fail("unsupported");
        }

        private static int Arg(string args, string name)
        {
            foreach (string pair in args.Split('&'))
            {
                string[] kv = pair.Split('=');
                int n;
                if (kv.Length == 2 && kv[0] == name && int.TryParse(kv[1], out n))
                    return n;
            }
            return 0;
        }

        private static void Answer<T>(FacebookDelegate<T> callback, Result r) where T : IResult
        {
            if (callback == null)
                return;
            Engine.NextFrame(() => callback((T)(IResult)r));
        }

        public sealed class Mobile
        {
            private Mobile() { }

            public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl = null, FacebookDelegate<IAppInviteResult> callback = null)
            {
                Debug.Log("[fb] app invite " + appLinkUrl);
                Answer(callback, Result.Ok("{\"didComplete\":true}"));
            }
        }
    }
}
