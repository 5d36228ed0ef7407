// Stand-in of the Oekobaudat web API that CutilDotNet.Sustainability asks (URL in CutilDotNet's
// Properties/Resources.resx points at localhost:47812/resource/). It answers from a folder: each
// data stock is a subfolder named by its uuid, holding name.txt (short name, then name) and one
// process data set <uuid>.json per EPD.
//   GET /resource/datastocks                                the data stocks
//   GET /resource/datastocks/<ds>/processes?startIndex&pageSize   uuid, name and version of the EPDs
//   GET /resource/datastocks/<ds>/processes/<uuid>          the EPD's data set
// Usage: OekobaudatServer.exe [root] [prefix]   (root defaults to oekobaudat-data/ next to the exe)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace OekobaudatServer
{
    /// <summary>
    /// Data stocks and EPDs come from files under the root, read anew on each request, rather than
    /// from the web service's own store. Only the three listed routes are answered; any other path,
    /// or a missing stock or process, gets 404 with an empty body.
    /// </summary>
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:47812/";

        public static string DefaultRoot => Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "oekobaudat-data");

        public static int Main(string[] args)
        {
            string root = args.Length > 0 ? args[0] : DefaultRoot;
            Start(root, args.Length > 1 ? args[1] : DefaultPrefix);
            Console.WriteLine("serving {0}; Enter ends", root);
            Console.ReadLine();
            return 0;
        }

        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string root, string prefix = DefaultPrefix) =>
            HttpStandIn.Server.Start(prefix, context => Answer(context, root));

        static void Answer(HttpListenerContext context, string root)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            JObject answer = null;
            if (path.Length >= 2 && path[0] == "resource" && path[1] == "datastocks")
            {
                if (path.Length == 2)
                    answer = DataStocks(root);
                else if (path.Length == 4 && path[3] == "processes")
                    answer = Processes(Path.Combine(root, Path.GetFileName(path[2])), context.Request.QueryString["startIndex"], context.Request.QueryString["pageSize"]);
                else if (path.Length == 5 && path[3] == "processes")
                {
                    string file = Path.Combine(root, Path.GetFileName(path[2]), Path.GetFileName(path[4]) + ".json");
                    answer = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null;
                }
            }
            var response = context.Response;
            byte[] body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "");
            response.StatusCode = answer == null ? 404 : 200;
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        static JObject DataStocks(string root)
        {
            return new JObject(new JProperty("dataStock", new JArray(
                Directory.GetDirectories(root).Where(d => File.Exists(Path.Combine(d, "name.txt"))).Select(d =>
                {
                    string[] names = File.ReadAllLines(Path.Combine(d, "name.txt"));
                    return new JObject(new JProperty("root", true), new JProperty("uuid", Path.GetFileName(d)),
                        new JProperty("shortName", names.FirstOrDefault() ?? ""), new JProperty("name", names.Skip(1).FirstOrDefault() ?? ""));
                }))));
        }

        static JObject Processes(string folder, string startIndex, string pageSize)
        {
            if (!Directory.Exists(folder))
                return null;
            int start = int.TryParse(startIndex, out int s) ? s : 0;
            int size = int.TryParse(pageSize, out int p) ? p : 500;
            var files = Directory.GetFiles(folder, "*.json").OrderBy(f => f, StringComparer.Ordinal).ToList();
            var page = files.Skip(start).Take(size).Select(f =>
            {
                JObject process = JObject.Parse(File.ReadAllText(f));
                JToken baseName = process.SelectToken("processInformation.dataSetInformation.name.baseName");
                return new JObject(new JProperty("uuid", Path.GetFileNameWithoutExtension(f)),
                    new JProperty("name", (string)baseName?.FirstOrDefault(n => (string)n["lang"] == "en")?["value"] ?? (string)baseName?.FirstOrDefault()?["value"]),
                    new JProperty("version", (string)process.SelectToken("administrativeInformation.publicationAndOwnership.dataSetVersion")));
            });
            return new JObject(new JProperty("startIndex", start), new JProperty("pageSize", size),
                new JProperty("totalCount", files.Count), new JProperty("data", new JArray(page)));
        }
    }
}
