// Stands in for the app's remote list/feed/token servers: SharePoint-style lists (getbytitle(...)/Items with
// $filter/$orderby/$select), the bare-array feeds, image files, and the device-token registration
// POST. Served over plain HttpListener on 127.0.0.1 from a data directory:
//   <dataDir>/lists/<List title>.json   a JSON array of items
//   <dataDir>/files/<path>              any other GET (tried as <path>, then <path>.json)
// "{server}" in a list or JSON file is replaced by Root, "{today}" by the current UTC date (yyyy-MM-dd).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ListServer
{
    public sealed class Received
    {
        public string Path { get; }
        public string Body { get; }
        public Received(string path, string body) { Path = path; Body = body; }
    }

    public sealed class ListServer : IDisposable
    {
        static readonly Regex ListPath = new Regex(@"/_api/web/lists/getbytitle\('(.+)'\)/items/?$", RegexOptions.IgnoreCase);

        readonly HttpListener listener;
        readonly string dataDir;
        readonly List<Received> posts = new List<Received>();
        readonly Dictionary<string, string> lists = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Root { get; }

        string Fill(string text)
        {
            return text.Replace("{server}", Root).Replace("{today}", DateTime.UtcNow.ToString("yyyy-MM-dd"));
        }

        /// <summary>While true every request fails (the connection drops before the body), as with no network.</summary>
        public bool Offline { get; set; }

        public List<Received> Posts
        {
            get { lock (posts) return new List<Received>(posts); }
        }

        ListServer(HttpListener listener, string root, string dataDir)
        {
            this.listener = listener;
            Root = root;
            this.dataDir = dataDir;
        }

        /// <summary>Serves on port when it is free, else on a new one.</summary>
        public static ListServer Start(int port = 0)
        {
            string dataDir = Path.Combine(AppContext.BaseDirectory, "ListServerData");
            for (int attempt = 0; ; attempt++)
            {
                if (port == 0 || attempt > 0)
                {
                    var probe = new TcpListener(IPAddress.Loopback, 0);
                    probe.Start();
                    port = ((IPEndPoint)probe.LocalEndpoint).Port;
                    probe.Stop();
                }
                string root = "http://127.0.0.1:" + port;
                var listener = new HttpListener();
                listener.Prefixes.Add(root + "/");
                try { listener.Start(); }
                catch (HttpListenerException) when (attempt < 5) { continue; }
                var server = new ListServer(listener, root, dataDir);
                Task.Run(server.Serve);
                return server;
            }
        }

        public void SetList(string listTitle, string jsonArray)
        {
            lock (lists) lists[listTitle] = jsonArray;
        }

        public void Dispose()
        {
            listener.Close();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(context));
            }
        }

        void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            if (Offline)
            {
                // HttpListener still sends the headers on Abort: promise a byte that never comes, so the request fails.
                response.ContentLength64 = 1;
                response.Abort();
                return;
            }
            try
            {
                string raw = context.Request.RawUrl;
                int q = raw.IndexOf('?');
                string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q));
                var query = ParseQuery(q < 0 ? "" : raw.Substring(q + 1));
                string method = context.Request.HttpMethod;

                if (method == "POST")
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    lock (posts) posts.Add(new Received(Uri.UnescapeDataString(raw), body));
                    Send(response, 200, "application/json", Encoding.UTF8.GetBytes("{}"));
                    return;
                }

                Match m = ListPath.Match(path);
                if (m.Success)
                {
                    string items = ReadList(m.Groups[1].Value.Replace("''", "'"));
                    if (items == null)
                    {
                        // A missing list gets a 404 with a plain-text body here, and a $filter
                        // that will not parse gets a 400 with the parser's plain-text message,
                        // whereas SharePoint's REST API answers both errors with an OData error
                        // object in the body.
                        Send(response, 404, "text/plain", Encoding.UTF8.GetBytes("List not found"));
                        return;
                    }
                    string json;
                    try { json = ODataQuery.Apply(Fill(items), query); }
                    catch (FormatException e)
                    {
                        Send(response, 400, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                        return;
                    }
                    Send(response, 200, "application/json", Encoding.UTF8.GetBytes(json));
                    return;
                }

                // The thumbnail service (resize.aspx?source=<image url>) answers with the named image, not resized.
                if (query.TryGetValue("source", out var sources))
                {
                    string source = sources[0];
                    path = Uri.TryCreate(source, UriKind.Absolute, out Uri uri) ? Uri.UnescapeDataString(uri.AbsolutePath) : source;
                }
                string relative = null;
                byte[] content = null;
                foreach (string extension in new[] { "", ".json" })
                    if (content == null && (content = ReadFile(path.TrimStart('/') + extension)) != null)
                        relative = path.TrimStart('/') + extension;
                if (content == null)
                {
                    Send(response, 404, "text/plain", Encoding.UTF8.GetBytes("Not found"));
                    return;
                }
                bool isJson = relative.EndsWith(".json", StringComparison.OrdinalIgnoreCase);
                if (isJson)
                    content = Encoding.UTF8.GetBytes(Fill(Encoding.UTF8.GetString(content)));
                Send(response, 200, isJson ? "application/json" : relative.EndsWith(".png", StringComparison.OrdinalIgnoreCase) ? "image/png" : "application/octet-stream", content);
            }
            catch (Exception e)
            {
                try { Send(response, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); }
                catch (Exception) { }
            }
        }

        string ReadList(string title)
        {
            lock (lists)
                if (lists.TryGetValue(title, out string set))
                    return set;
            string dir = Path.Combine(dataDir, "lists");
            if (!Directory.Exists(dir))
                return null;
            string file = Directory.GetFiles(dir, "*.json")
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), title, StringComparison.OrdinalIgnoreCase));
            return file == null ? null : File.ReadAllText(file);
        }

        byte[] ReadFile(string relative)
        {
            string file = Path.Combine(dataDir, "files", relative);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        static Dictionary<string, List<string>> ParseQuery(string query)
        {
            var result = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in query.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                string key = Decode(eq < 0 ? part : part.Substring(0, eq));
                string value = eq < 0 ? "" : Decode(part.Substring(eq + 1));
                if (!result.TryGetValue(key, out var values))
                    result[key] = values = new List<string>();
                values.Add(value);
            }
            return result;
        }

        static string Decode(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        static void Send(HttpListenerResponse response, int status, string type, byte[] content)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = content.Length;
            response.OutputStream.Write(content, 0, content.Length);
            response.Close();
        }
    }
}
