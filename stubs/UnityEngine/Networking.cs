// Stand-in for UnityEngine.Networking's UnityWebRequest and download handlers: requests go to the in-process Server.GameServer.
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        // The error Unity reports for an address that cannot be reached.
        internal const string UnreachableError = "Cannot resolve destination host";

        private readonly WWWForm form;
        private readonly bool wantsTexture;
        private bool failed;

        private UnityWebRequest(string url, string method, WWWForm form, bool wantsTexture)
        {
            this.url = url;
            this.method = method;
            this.form = form;
            this.wantsTexture = wantsTexture;
            downloadHandler = wantsTexture ? new DownloadHandlerTexture() : new DownloadHandler();
        }

        public string url { get; set; }
        public string method { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public string error { get; private set; }
        public bool isDone { get; private set; }

        [Obsolete("UnityWebRequest.isError has been renamed to isNetworkError for clarity. (UnityUpgradable) -> isNetworkError")]
        public bool isError { get { return failed; } }

        public static UnityWebRequest Get(string uri) { return new UnityWebRequest(uri, "GET", null, false); }

        public static UnityWebRequest Post(string uri, WWWForm formData) { return new UnityWebRequest(uri, "POST", formData, false); }

        [Obsolete("UnityWebRequest.GetTexture is obsolete. Use UnityWebRequestTexture.GetTexture instead")]
        public static UnityWebRequest GetTexture(string uri) { return new UnityWebRequest(uri, "GET", null, true); }

        // The request is answered at once; the returned operation is done from the next frame on (or after the
        // server stand-in's latency), as a request over the network never completes in the frame that sent it.
        [Obsolete("UnityWebRequest.Send() has been deprecated. Use SendWebRequest() instead (UnityUpgradable) -> SendWebRequest()")]
        public AsyncOperation Send()
        {
            string body = Server.GameServer.Handle(url, form == null ? null : new Dictionary<string, string>(form.fields));
            failed = body == null;
            error = failed ? UnreachableError : null;
            if (downloadHandler != null)
            {
                downloadHandler.text = failed ? "" : body;
                DownloadHandlerTexture textureHandler = downloadHandler as DownloadHandlerTexture;
                if (textureHandler != null && wantsTexture)
                    textureHandler.texture = failed ? null : new Texture2D { name = url };
            }
            isDone = true;
            return new UnityWebRequestAsyncOperation();
        }

        public void Dispose() { }
    }

    // What Send() answers: an operation whose work is complete from the frame after it was sent (and
    // the server stand-in's latency later).
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        private readonly int sentFrame = Engine.s_frame;
        private readonly float doneTime = Time.time + Server.GameServer.Latency;

        public override bool isDone { get { return Engine.s_frame != sentFrame && Time.time >= doneTime; } }
        public override float progress { get { return isDone ? 1f : 0.5f; } }
    }

    public class DownloadHandler : IDisposable
    {
        internal DownloadHandler() { }

        public string text { get; internal set; }

        public void Dispose() { }
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        internal DownloadHandlerTexture() { }

        public Texture2D texture { get; internal set; }
    }
}
