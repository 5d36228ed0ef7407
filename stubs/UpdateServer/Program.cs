// Stand-in of the update server that CutilDotNet.InternetUpdate asks (URLs in CutilDotNet's
// Properties/Resources.resx point at localhost:47811). It answers from a folder of releases:
//   POST /update/, /updatetest/  form field "version" (e.g. ArUpdate25.00_R0_{2024-01-15}):
//        200 with headers page and file for the newest release of that branche and major.minor
//        in <root>/releases, dated later; else 404
//   GET  /devupdate/?dir=<folder>               the names of the releases in <root>/devupdate/<folder>
//   GET  /devupdate/?dir=<folder>/&file=<name>  that release file
// Usage: UpdateServer.exe <root> [prefix]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace UpdateServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:47811/";

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: UpdateServer.exe <root> [prefix]");
                return 2;
            }
            Start(args[0], args.Length > 1 ? args[1] : DefaultPrefix);
            Console.WriteLine("serving {0}; Enter ends", args[0]);
            Console.ReadLine();
            return 0;
        }

        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string root, string prefix = DefaultPrefix) =>
            HttpStandIn.Server.Start(prefix, context => Answer(context, root));

        static void Answer(HttpListenerContext context, string root)
        {
            var request = context.Request;
            var response = context.Response;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            byte[] body = new byte[0];
            if (request.HttpMethod == "POST" && (path == "/update" || path == "/updatetest"))
            {
                NameValueCollection form;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                string newest = Newest(Path.Combine(root, "releases"), form["version"]);
                if (newest == null)
                    response.StatusCode = 404;
                else
                {
                    string baseUrl = request.Url.GetLeftPart(UriPartial.Authority);
                    response.Headers["page"] = baseUrl + "/info/" + Uri.EscapeDataString(newest);
                    response.Headers["file"] = baseUrl + "/files/" + Uri.EscapeDataString(newest) + ".exe";
                }
            }
            else if (request.HttpMethod == "GET" && path == "/devupdate")
            {
                string dir = (request.QueryString["dir"] ?? "").Trim('/');
                string folder = Path.Combine(root, "devupdate", dir.Replace('/', Path.DirectorySeparatorChar));
                string file = request.QueryString["file"];
                if (file != null && File.Exists(Path.Combine(folder, Path.GetFileName(file))))
                    body = File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(file)));
                else if (file == null && Directory.Exists(folder))
                    body = Encoding.UTF8.GetBytes(string.Join("\n", Directory.GetFiles(folder, "*.exe").Select(Path.GetFileNameWithoutExtension)));
                else
                    response.StatusCode = 404;
            }
            else
                response.StatusCode = 404;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        static readonly Regex VersionName = new Regex(@"^(?<branche>[a-zA-Z]+)(?<major>\d+)\.(?<minor>\d+)_.*\{(?<date>\d{4}-\d{2}-\d{2})\}$");

        /// <summary>The newest release (by date) of the version's branche and major.minor dated after it, or null.</summary>
        static string Newest(string folder, string version)
        {
            Match current = VersionName.Match(version ?? "");
            if (!current.Success || !Directory.Exists(folder))
                return null;
            string Key(Match m) => m.Groups["branche"].Value.ToLowerInvariant() + int.Parse(m.Groups["major"].Value) + "." + int.Parse(m.Groups["minor"].Value);
            return Directory.GetFiles(folder, "*.exe").Select(Path.GetFileNameWithoutExtension)
                .Select(name => VersionName.Match(name))
                .Where(m => m.Success && Key(m) == Key(current) && string.CompareOrdinal(m.Groups["date"].Value, current.Groups["date"].Value) > 0)
                .OrderBy(m => m.Groups["date"].Value).Select(m => m.Value).LastOrDefault();
        }
    }
}
