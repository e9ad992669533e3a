// Stands in for the app's remote list server's query handling: the OData v3 options a SharePoint list REST call
// takes ($filter, $orderby, $select), applied to a list's items, answered as {"d":{"results":[...]}}.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace ListServer
{
    static class ODataQuery
    {
        static readonly JsonSerializerOptions Output = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly JsonNodeOptions CaseInsensitive = new JsonNodeOptions { PropertyNameCaseInsensitive = true };

        /// <summary>
        /// Only $filter, $orderby and $select are read: $top, $skip and $expand are ignored, so
        /// every matching item comes back in one response, whereas SharePoint honours $top.
        /// </summary>
        public static string Apply(string itemsJson, Dictionary<string, List<string>> query)
        {
            IEnumerable<JsonObject> items = JsonNode.Parse(itemsJson, CaseInsensitive).AsArray().Select(n => n.AsObject());
            // Every $filter given (a URL may carry two) must hold.
            if (query.TryGetValue("$filter", out var filters))
                foreach (string filter in filters.Where(f => f.Trim().Length > 0))
                {
                    Func<JsonObject, bool> test = new Parser(filter).Parse();
                    items = items.Where(test).ToList();
                }
            if (query.TryGetValue("$orderby", out var orderBy))
            {
                var keys = orderBy[0].Split(',', StringSplitOptions.RemoveEmptyEntries)
                    .Select(k => k.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)).ToList();
                items = items.OrderBy(i => i, Comparer<JsonObject>.Create((a, b) =>
                {
                    foreach (var key in keys)
                    {
                        object x = Field(a, key[0]), y = Field(b, key[0]);
                        int c = Compare(x, y) ?? (x == null ? -1 : 1);
                        if (c != 0)
                            return key.Length > 1 && key[1].Equals("desc", StringComparison.OrdinalIgnoreCase) ? -c : c;
                    }
                    return 0;
                })).ToList();
            }
            var results = new JsonArray();
            foreach (JsonObject item in items)
            {
                var copy = item.DeepClone().AsObject();
                if (query.TryGetValue("$select", out var select))
                {
                    var keep = new HashSet<string>(select[0].Split(',').Select(s => s.Trim().Split('/')[0]), StringComparer.OrdinalIgnoreCase) { "__metadata" };
                    foreach (string name in copy.Select(p => p.Key).Where(k => !keep.Contains(k)).ToList())
                        copy.Remove(name);
                }
                results.Add(copy);
            }
            return new JsonObject { ["d"] = new JsonObject { ["results"] = results } }.ToJsonString(Output);
        }

        // A field path such as Location/Title walks into nested (lookup) objects.
        static object Field(JsonObject item, string path)
        {
            JsonNode node = item;
            foreach (string part in path.Split('/'))
            {
                if (!(node is JsonObject obj) || !obj.TryGetPropertyValue(part, out node))
                    return null;
            }
            if (node is JsonValue value)
            {
                if (value.TryGetValue(out bool b)) return b;
                if (value.TryGetValue(out double d)) return d;
                if (value.TryGetValue(out string s)) return s;
            }
            return node?.ToJsonString();
        }

        // Numbers (and booleans as 1/0) compare numerically, dates as dates, anything else as text ignoring case.
        // null when only one side is null.
        static int? Compare(object a, object b)
        {
            if (a == null || b == null)
                return a == b ? 0 : (int?)null;
            double? x = Number(a), y = Number(b);
            if (x.HasValue && y.HasValue)
                return x.Value.CompareTo(y.Value);
            DateTimeOffset? p = Date(a), r = Date(b);
            if (p.HasValue && r.HasValue)
                return p.Value.CompareTo(r.Value);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        static double? Number(object o)
        {
            if (o is double d) return d;
            if (o is bool b) return b ? 1 : 0;
            return double.TryParse((string)o, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && !double.IsNaN(d) && !double.IsInfinity(d) ? d : (double?)null;
        }

        static DateTimeOffset? Date(object o)
        {
            if (!(o is string s) || s.Length < 8)
                return null;
            const DateTimeStyles styles = DateTimeStyles.AssumeUniversal | DateTimeStyles.AllowWhiteSpaces;
            // A '+' of a time zone offset arrives as a space when the URL was not encoded.
            foreach (string text in new[] { s, s.Replace(' ', '+') })
                foreach (var culture in new[] { CultureInfo.InvariantCulture, CultureInfo.CurrentCulture })
                    if (DateTimeOffset.TryParse(text, culture, styles, out var date))
                        return date;
            return null;
        }

        sealed class Parser
        {
            readonly List<(char Kind, string Text)> tokens = new List<(char, string)>();
            int pos;

            // Brackets and commas, 'strings' ('' for a quote), numbers, and names; a typed literal such as
            // datetime'2026-01-01T00:00:00Z' is taken as its string.
            static readonly Regex Token = new Regex(@"\G\s*(?:(?<p>[(),])|[A-Za-z]*'(?<s>(?:[^']|'')*)'|(?<n>-?\d+(?:\.\d+)?)|(?<i>[A-Za-z_][\w/.]*))\s*");

            public Parser(string filter)
            {
                for (int i = 0; i < filter.Length; )
                {
                    Match m = Token.Match(filter, i);
                    if (!m.Success || m.Length == 0)
                        throw new FormatException("Unexpected '" + filter.Substring(i) + "' in $filter");
                    Group g = new[] { "p", "s", "n", "i" }.Select(k => m.Groups[k]).First(x => x.Success);
                    tokens.Add((g.Name[0], g.Name == "s" ? g.Value.Replace("''", "'") : g.Value));
                    i += m.Length;
                }
            }

            public Func<JsonObject, bool> Parse()
            {
                var test = Or();
                if (pos < tokens.Count)
                    throw new FormatException("Unexpected '" + tokens[pos].Text + "' in $filter");
                return test;
            }

            bool IsWord(string word)
            {
                return pos < tokens.Count && tokens[pos].Kind == 'i' && tokens[pos].Text.Equals(word, StringComparison.OrdinalIgnoreCase);
            }

            (char Kind, string Text) Next()
            {
                if (pos >= tokens.Count)
                    throw new FormatException("Unexpected end of $filter");
                return tokens[pos++];
            }

            Func<JsonObject, bool> Or()
            {
                var left = And();
                while (IsWord("or")) { pos++; var l = left; var r = And(); left = i => l(i) || r(i); }
                return left;
            }

            Func<JsonObject, bool> And()
            {
                var left = Not();
                while (IsWord("and")) { pos++; var l = left; var r = Not(); left = i => l(i) && r(i); }
                return left;
            }

            Func<JsonObject, bool> Not()
            {
                if (IsWord("not")) { pos++; var inner = Not(); return i => !inner(i); }
                if (pos < tokens.Count && tokens[pos].Text == "(" && tokens[pos].Kind == 'p')
                {
                    pos++;
                    var inner = Or();
                    if (Next().Text != ")")
                        throw new FormatException("Missing ')' in $filter");
                    return inner;
                }
                // Only comparisons joined by and, or and not are understood. A function such as
                // startswith(Title,'A') is taken as a field named startswith followed by the
                // operator '(', which throws, so the server answers 400, although SharePoint's
                // list REST API accepts startswith and substringof.
                var a = Operand();
                string op = Next().Text.ToLowerInvariant();
                var b = Operand();
                switch (op)
                {
                    case "eq": return i => Compare(a(i), b(i)) == 0;
                    case "ne": return i => Compare(a(i), b(i)) != 0;
                    case "gt": return i => Compare(a(i), b(i)) > 0;
                    case "ge": return i => Compare(a(i), b(i)) >= 0;
                    case "lt": return i => Compare(a(i), b(i)) < 0;
                    case "le": return i => Compare(a(i), b(i)) <= 0;
                    default: throw new FormatException("Unknown operator '" + op + "' in $filter");
                }
            }

            Func<JsonObject, object> Operand()
            {
                var t = Next();
                switch (t.Kind)
                {
                    case 's': return i => t.Text;
                    case 'n': return i => t.Text;
                    case 'i':
                        if (t.Text.Equals("null", StringComparison.OrdinalIgnoreCase)) return i => null;
                        if (t.Text.Equals("true", StringComparison.OrdinalIgnoreCase)) return i => true;
                        if (t.Text.Equals("false", StringComparison.OrdinalIgnoreCase)) return i => false;
                        return i => Field(i, t.Text);
                    default: throw new FormatException("Unexpected '" + t.Text + "' in $filter");
                }
            }
        }
    }
}
