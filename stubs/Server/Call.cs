// Stand-in for the backend's parameter binding (ABP app services): one call's arguments, merged from the query string,
// a form and the JSON body, matched case-insensitively.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Server
{
    public sealed class Call
    {
        public Store S;
        public string BaseUrl;
        readonly Dictionary<string, JToken> _args = new Dictionary<string, JToken>(StringComparer.OrdinalIgnoreCase);
        readonly JToken _body;

        public Call(Store store, string baseUrl, IEnumerable<KeyValuePair<string, string[]>> query, JToken body)
        {
            S = store; BaseUrl = baseUrl; _body = body;
            foreach (var kv in query)
            {
                var name = kv.Key.Contains('[') ? kv.Key.Substring(0, kv.Key.IndexOf('[')) : kv.Key;
                if (_args.TryGetValue(name, out var old) && old is JArray arr) { foreach (var v in kv.Value) arr.Add(v); }
                else if (old != null) _args[name] = new JArray(new[] { old }.Concat(kv.Value.Select(v => (JToken)v)));
                else _args[name] = kv.Value.Length == 1 && !kv.Key.Contains('[') ? new JValue(kv.Value[0]) : new JArray(kv.Value);
            }
            // Each property of a JSON object body becomes its own argument here, replacing any
            // query value of the same name. ASP.NET Core model binding, which ABP app services
            // rely on, reads a JSON body into one parameter and does not split it across separate
            // simple parameters.
            if (body is JObject o) foreach (var p in o.Properties()) _args[p.Name] = p.Value;
        }

        JToken Get(string name) => _args.TryGetValue(name, out var t) && t.Type != JTokenType.Null ? t : null;

        public bool Has(string name) => Get(name) != null;

        public string Str(string name)
        {
            var t = Get(name);
            if (t == null) return "";
            if (t.Type == JTokenType.Date) return Store.Fmt((DateTime)t);
            return t is JValue v ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : t.ToString();
        }

        public int Int(string name, int def = 0) => int.TryParse(Str(name), NumberStyles.Any, CultureInfo.InvariantCulture, out var i) ? i : def;

        public bool Bool(string name) => bool.TryParse(Str(name), out var b) ? b : Str(name) == "1";

        public Guid Guid(string name) => System.Guid.TryParse(Str(name), out var g) ? g : System.Guid.Empty;

        public DateTime Date(string name)
        {
            var t = Get(name);
            if (t == null) return DateTime.MinValue;
            if (t.Type == JTokenType.Date) return Store.Local((DateTime)t);
            return Store.ParseDate(Str(name));
        }

        /// <summary>A list parameter: a JSON array (named, or the whole body), repeated query keys, or one value.</summary>
        public List<string> List(string name)
        {
            var t = Get(name) ?? (_body as JArray);
            if (t is JValue v && v.Type == JTokenType.String && ((string)v).TrimStart().StartsWith("[")) t = JToken.Parse((string)v);
            if (t == null) return new List<string>();
            if (t is JArray a) return a.Select(x => x.Type == JTokenType.Date ? Store.Fmt((DateTime)x) : x.ToString()).ToList();
            return new List<string> { Str(name) };
        }

        public List<DateTime> Dates(string name)
        {
            var t = Get(name) ?? (_body as JArray);
            if (t is JArray a) return a.Select(x => x.Type == JTokenType.Date ? Store.Local((DateTime)x) : Store.ParseDate(x.ToString())).ToList();
            return List(name).Select(Store.ParseDate).ToList();
        }

        /// <summary>A complex parameter: the named property, or else the whole body.</summary>
        public T Obj<T>(string name) where T : class
        {
            var t = Get(name);
            if (t is JValue v && v.Type == JTokenType.String) t = JToken.Parse((string)v);
            t = t ?? _body;
            return t == null ? null : t.ToObject<T>(Store.Json);
        }
    }
}
