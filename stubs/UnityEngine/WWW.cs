// Stand-in for UnityEngine's WWW and WWWForm: a GET handed to the in-process Server.GameServer, done at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        public WWW(string url)
        {
            this.url = url;
            string body = Server.GameServer.Handle(url, null);
            text = body ?? "";
            error = body == null ? Networking.UnityWebRequest.UnreachableError : null;
        }

        public string url { get; private set; }
        public string text { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return true; } }

        public override bool keepWaiting { get { return false; } }

        public void Dispose() { }
    }

    public class WWWForm
    {
        // The fields added; a later field of the same name replaces the earlier one.
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddField(string fieldName, string value) { fields[fieldName] = value ?? ""; }
    }
}
