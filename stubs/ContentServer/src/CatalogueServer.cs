// Stands in for the DraneNia content server: the JSON API under /mobile_s/1/ that
// DraneNiaNetwork posts to (ServerParams, RequestParamsStringBuilder) and the media files
// (images, .obj models, textures) that the app downloads by relative URL. It answers from a
// catalogue folder of JSON files and media, on 127.0.0.1 at the port it is given.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ContentServer
{
    /// <summary>
    /// A running content server. The catalogue holds the records in the shapes the app's mappers
    /// read: channels.json, sources.json, categories.json (a source's categories by source id),
    /// products.json (by source id) and models.json (by product id); every other file is media.
    /// </summary>
    public sealed class CatalogueServer : IDisposable
    {
        /// <summary>
        /// Search results per page; pages count from 1.
        /// </summary>
        private const int PageSize = 10;
        private const string ApiPath = "/mobile_s/1/";

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly JArray channels, sources;
        private readonly JObject categories, products, models;

        /// <summary>
        /// The base address the app takes as its server address, e.g. http://127.0.0.1:8080.
        /// </summary>
        public string Address { get; private set; }

        /// <summary>
        /// Starts serving the catalogue folder (by default the one beside this assembly).
        /// </summary>
        public static CatalogueServer Start(int port, string catalogueFolder = null)
        {
            return new CatalogueServer(port, catalogueFolder ?? Path.Combine(AppContext.BaseDirectory, "catalogue"));
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ContentServer PORT [CATALOGUE_FOLDER]");
                return 2;
            }
            using (var server = Start(port, args.Length > 1 ? args[1] : null))
            {
                Console.WriteLine("Content server on " + server.Address + "; Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        private CatalogueServer(int port, string catalogueFolder)
        {
            folder = Path.GetFullPath(catalogueFolder);
            channels = JArray.Parse(File.ReadAllText(Path.Combine(folder, "channels.json")));
            sources = JArray.Parse(File.ReadAllText(Path.Combine(folder, "sources.json")));
            categories = JObject.Parse(File.ReadAllText(Path.Combine(folder, "categories.json")));
            products = JObject.Parse(File.ReadAllText(Path.Combine(folder, "products.json")));
            models = JObject.Parse(File.ReadAllText(Path.Combine(folder, "models.json")));
            Address = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "ContentServer" }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        /// <summary>
        /// POSTs under /mobile_s/1/ get JSON; GETs get a media file. Anything unknown is 404, a body
        /// that is not the JSON an endpoint reads is 400.
        /// </summary>
        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            byte[] body = null;
            try
            {
                string path = context.Request.Url.AbsolutePath;
                if (context.Request.HttpMethod == "POST" && path.StartsWith(ApiPath))
                {
                    string text;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        text = reader.ReadToEnd();
                    JToken answer = Api(path.Substring(ApiPath.Length), JObject.Parse(text));
                    if (answer != null)
                    {
                        response.ContentType = "application/json; charset=utf-8";
                        body = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
                    }
                }
                else if (context.Request.HttpMethod == "GET")
                {
                    string file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(path).TrimStart('/')));
                    if (file.StartsWith(folder + Path.DirectorySeparatorChar) && !file.EndsWith(".json") && File.Exists(file))
                        body = File.ReadAllBytes(file);
                }
                response.StatusCode = body == null ? 404 : 200;
            }
            catch (Exception)
            {
                body = null;
                response.StatusCode = 400;
            }
            try
            {
                if (body != null)
                {
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
                response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        private JToken Api(string endpoint, JObject request)
        {
            switch (endpoint)
            {
                case "channel_list.php":
                    return new JArray(channels.Where(c => (int)c["ts"] > (int)request["info_ts"]));
                case "sources_list.php":
                    return Sources((int)request["channel"], (int)request["category"], (int)request["info_ts"], (int)request["category_ts"]);
                case "cat_sources_list.php":
                    return new JArray(Records(categories, (int)request["source"])
                        .Select(c => Newer(c, (int)request["info_ts"], "struct", (int)request["relation_ts"])).Where(c => c != null));
                case "goods_list.php":
                    return new JArray(Records(products, (int)request["source"]).Where(p => (int)p["info"]["ts"] > (int)request["ts"]));
                case "models_list.php":
                    return new JArray(Records(models, (int)request["id"]).Where(m => (int)m["ts"] > (int)request["ts"]));
                case "qr_scan.php":
                    return request["product"] != null ? QRProduct((int)request["product"]) : QRSource((int)request["source"]);
                case "search.php":
                    return Search(request);
            }
            return null;
        }

        /// <summary>
        /// The stores of a top category, when it belongs to the channel named, each with only the
        /// parts changed since the client's times.
        /// </summary>
        private JArray Sources(int channel, int category, int infoTs, int categoryTs)
        {
            var answer = new JArray();
            if (!channels.Any(c => (int)c["id"] == channel && c["category"].Any(t => (int)t["id"] == category)))
                return answer;
            foreach (JObject source in sources.Where(s => s["category"]["struct"].Any(t => (int)t["id"] == category)))
            {
                JObject newer = Newer(source, infoTs, "category", categoryTs);
                if (newer != null)
                    answer.Add(newer);
            }
            return answer;
        }

        /// <summary>
        /// A copy of the record without the parts no newer than the client has: "info" (with the
        /// specs that go with it) against infoTs, the structure part against structTs. Null when
        /// nothing is newer.
        /// </summary>
        private static JObject Newer(JObject record, int infoTs, string structKey, int structTs)
        {
            var copy = (JObject)record.DeepClone();
            if (copy["info"] != null && (int)copy["info"]["ts"] <= infoTs)
            {
                copy.Remove("info");
                copy.Remove("spec");
            }
            if (copy[structKey] != null && (int)copy[structKey]["ts"] <= structTs)
                copy.Remove(structKey);
            return copy["info"] == null && copy[structKey] == null ? null : copy;
        }

        private static IEnumerable<JObject> Records(JObject byID, int id)
        {
            JToken list = byID[id.ToString()];
            return list == null ? Enumerable.Empty<JObject>() : list.Children<JObject>();
        }

        private static bool IsActive(JToken record)
        {
            return (int)(record["info"] ?? record)["is_active"] == 1;
        }

        /// <summary>
        /// A store with the channel of its first top category.
        /// </summary>
        private JObject QRSource(int id)
        {
            JToken source = sources.FirstOrDefault(s => (int)s["id"] == id);
            if (source == null)
                return null;
            int topCategory = (int)source["category"]["struct"][0]["id"];
            JToken channel = channels.First(c => c["category"].Any(t => (int)t["id"] == topCategory));
            return new JObject(new JProperty("channel", channel), new JProperty("source", source));
        }

        /// <summary>
        /// A product with its store, the store's channel and categories, and the other active
        /// products of its category as similar products.
        /// </summary>
        private JObject QRProduct(int id)
        {
            foreach (JProperty store in products.Properties())
            {
                JToken product = store.Value.FirstOrDefault(p => (int)p["id"] == id);
                if (product == null)
                    continue;
                JObject answer = QRSource(int.Parse(store.Name));
                answer["source_category"] = categories[store.Name];
                answer["product"] = product;
                answer["similar_products"] = new JArray(store.Value.Where(p => p != product && IsActive(p)
                    && (int?)p["info"]["category"] == (int?)product["info"]["category"]));
                return answer;
            }
            return null;
        }

        /// <summary>
        /// "phrase" asks for hints over store and product names, "source" and "product" for a page
        /// of found stores or products. Names match case-insensitively; inactive records never do.
        /// </summary>
        private JArray Search(JObject request)
        {
            string phrase = ((string)(request["phrase"] ?? request["source"] ?? request["product"]) ?? "").Trim();
            Func<JToken, bool> matches = r => phrase.Length > 0 && IsActive(r)
                && ((string)r["info"]["name"]).IndexOf(phrase, StringComparison.OrdinalIgnoreCase) >= 0;
            IEnumerable<JToken> foundSources = sources.Where(matches);
            IEnumerable<JToken> foundProducts = products.Properties().SelectMany(s => s.Value).Where(matches);
            if (request["phrase"] != null)
                return new JArray(foundSources.Select(s => Hint(s, "source")).Concat(foundProducts.Select(p => Hint(p, "product"))).Take(PageSize));
            IEnumerable<JToken> found = request["source"] != null
                ? foundSources.Select(s => new JObject(new JProperty("id", s["id"]), new JProperty("info",
                    new JObject(new JProperty("logo", s["info"]["logo"]), new JProperty("order", s["info"]["order"])))))
                : foundProducts.Select(p => new JObject(new JProperty("id", p["id"]), new JProperty("info",
                    new JObject(new JProperty("name", p["info"]["name"]), new JProperty("img", p["info"]["img"]), new JProperty("order", p["info"]["order"])))));
            return new JArray(found.Skip((Math.Max(1, (int)request["page"]) - 1) * PageSize).Take(PageSize));
        }

        private static JObject Hint(JToken record, string type)
        {
            return new JObject(new JProperty("id", record["id"]), new JProperty("name", record["info"]["name"]), new JProperty("type", type));
        }
    }
}
