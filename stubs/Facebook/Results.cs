// Stand-in for the Facebook SDK for Unity's result types and delegates (Facebook.Unity): plain data.
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);

    public enum HttpMethod
    {
        GET,
        POST,
    }

    public interface IResult
    {
        bool Cancelled { get; }
        string Error { get; }
        string RawResult { get; }
        IDictionary<string, object> ResultDictionary { get; }
    }

    public interface IGraphResult : IResult
    {
        Texture2D Texture { get; }
    }

    public interface ILoginResult : IResult { }
    public interface IShareResult : IResult { }
    public interface IAppInviteResult : IResult { }
    public interface IAppRequestResult : IResult { }

    public interface IAppLinkResult : IResult
    {
        string Url { get; }
    }

    // One answer type for every call: the caller sees it through the interface it asked for.
    internal class Result : IGraphResult, ILoginResult, IShareResult, IAppInviteResult, IAppRequestResult, IAppLinkResult
    {
        public bool Cancelled { get; set; }
        public string Error { get; set; }
        public string RawResult { get; set; }
        public IDictionary<string, object> ResultDictionary { get; set; }
        public Texture2D Texture { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Cancelled is never set, so no result built here reports a cancelled dialog, as the SDK's
        /// results do when the user closes one.
        /// </summary>
        public static Result Ok(string raw)
        {
            return new Result { RawResult = raw, ResultDictionary = ParseObject(raw) };
        }

        public static Result Fail(string error)
        {
            string raw = "{\"error\":{\"message\":" + JsonSerializer.Serialize(error) + "}}";
            return new Result { Error = error, RawResult = raw, ResultDictionary = ParseObject(raw) };
        }

        private static Dictionary<string, object> ParseObject(string raw)
        {
            return Facebook.MiniJSON.Json.Deserialize(raw) as Dictionary<string, object>;
        }
    }
}
