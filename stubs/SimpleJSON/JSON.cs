// Stand-in for the SimpleJSON library (JSON.Parse, JSONNode): reads with System.Text.Json and wraps the result.
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(aJSON))
                    return new JSONValue(doc.RootElement.Clone());
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }

    public abstract class JSONNode
    {
        // A missing key answers a node that reads as null, as SimpleJSON's lazy node does.
        public virtual JSONNode this[string aKey]
        {
            get { return JSONValue.Missing; }
        }

        internal abstract string AsText { get; }

        public static implicit operator string(JSONNode d)
        {
            return d == null ? null : d.AsText;
        }
    }

    internal sealed class JSONValue : JSONNode
    {
        internal static readonly JSONNode Missing = new MissingNode();

        private readonly JsonElement element;

        internal JSONValue(JsonElement element)
        {
            this.element = element;
        }

        public override JSONNode this[string aKey]
        {
            get
            {
                JsonElement child;
                if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out child))
                    return new JSONValue(child);
                return Missing;
            }
        }

        // As SimpleJSON's Value: a string's text, a number or bool as written, "null", and "" for objects and arrays.
        internal override string AsText
        {
            get
            {
                switch (element.ValueKind)
                {
                    case JsonValueKind.String: return element.GetString();
                    case JsonValueKind.Number: return element.GetRawText();
                    case JsonValueKind.True: return "true";
                    case JsonValueKind.False: return "false";
                    case JsonValueKind.Null: return "null";
                    default: return "";
                }
            }
        }

        private sealed class MissingNode : JSONNode
        {
            internal override string AsText
            {
                get { return null; }
            }
        }
    }
}
