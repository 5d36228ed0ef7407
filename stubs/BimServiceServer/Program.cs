// Stand-in of the BIM catalogue SOAP service that 012_GarmeVik's BIMServiceSoapClient calls
// (CadHost setting BELNOROBimServiceAddress points at localhost:47817). SOAP 1.1 envelopes, the
// operations the panel calls; data from a folder:
//   accounts.txt   login TAB password: who may begin a session
//   catalogue.txt  BIM key TAB description TAB DIN SPEC element id TAB features
//                  ("feature id=value id" or "feature id=number", separated by ;)
// Operations (POST /Service/V2/BIMService.asmx): BeginSession, InitializeGui, PresetGuiHome,
// PresetGuiBIMKey, SetDINSPECFeatures (the catalogue element of that DIN SPEC element id whose
// features all agree with those given, the one agreeing in most), GetCurrentBIMKey; others and
// unknown sessions answer a SOAP fault.
// The web GUI: GET /gui/<session> lists the catalogue, GET /gui/<session>/<key> shows an element
// and makes it the session's current key.
// Usage: BimServiceServer.exe [root] [prefix]   (root defaults to bim-data/ next to the exe)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace BimServiceServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:47817/";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Ns = "http://bim-provider.example/BIMService/V1";

        public static string DefaultRoot => Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "bim-data");

        public static int Main(string[] args)
        {
            string root = args.Length > 0 ? args[0] : DefaultRoot;
            Start(root, args.Length > 1 ? args[1] : DefaultPrefix);
            Console.WriteLine("serving {0}; Enter ends", root);
            Console.ReadLine();
            return 0;
        }

        /// <summary>One catalogue element: key, description, DIN SPEC element id and features.</summary>
        class Element
        {
            public string Key, Description;
            public Guid ElementId;
            public Dictionary<Guid, string> Features = new Dictionary<Guid, string>();
        }

        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string root, string prefix = DefaultPrefix)
        {
            var accounts = Lines(Path.Combine(root, "accounts.txt")).ToDictionary(l => l[0], l => l[1]);
            var catalogue = Lines(Path.Combine(root, "catalogue.txt")).Select(l => new Element
            {
                Key = l[0], Description = l[1], ElementId = new Guid(l[2]),
                Features = l.Length < 4 ? new Dictionary<Guid, string>() : l[3].Split(';').Select(f => f.Split('='))
                    .ToDictionary(f => new Guid(f[0]), f => f[1]),
            }).ToList();
            // session id -> the key the GUI shows ("" on the home page)
            var sessions = new ConcurrentDictionary<Guid, string>();
            return HttpStandIn.Server.Start(prefix, context => Answer(context, accounts, catalogue, sessions));
        }

        static IEnumerable<string[]> Lines(string file) =>
            File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t'));

        static void Answer(HttpListenerContext context, Dictionary<string, string> accounts, List<Element> catalogue,
            ConcurrentDictionary<Guid, string> sessions)
        {
            var response = context.Response;
            string body;
            if (context.Request.HttpMethod == "GET")
            {
                body = Gui(context.Request.Url.AbsolutePath.Trim('/').Split('/'), catalogue, sessions);
                response.StatusCode = body == null ? 404 : 200;
                response.ContentType = "text/html; charset=utf-8";
            }
            else
            {
                XElement request;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    request = XDocument.Parse(reader.ReadToEnd()).Root.Element(Soap + "Body").Elements().First();
                string baseUrl = context.Request.Url.GetLeftPart(UriPartial.Authority) + "/gui/";
                XElement content;
                try
                {
                    XElement result = Operation(request, baseUrl, accounts, catalogue, sessions);
                    content = result != null ? new XElement(Ns + (request.Name.LocalName + "Response"), result) : Fault("not served");
                }
                catch (Exception e)
                {
                    content = Fault(e.Message);
                }
                if (content.Name == Soap + "Fault")
                    response.StatusCode = 500;
                body = Envelope(content);
                response.ContentType = "text/xml; charset=utf-8";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        static XElement Fault(string message) =>
            new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", message));

        static string Envelope(XElement content) =>
            new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content))).ToString();

        /// <summary>The result element of one operation; throws for a request it refuses.</summary>
        static XElement Operation(XElement request, string baseUrl, Dictionary<string, string> accounts, List<Element> catalogue,
            ConcurrentDictionary<Guid, string> sessions)
        {
            string op = request.Name.LocalName;
            string Arg(string name) => (string)request.Element(Ns + name) ?? "";
            XElement Result(params object[] content) => new XElement(Ns + (op + "Result"), content);

            if (op == "BeginSession")
            {
                if (!accounts.TryGetValue(Arg("Login"), out string password) || password != Arg("Password"))
                    return Result();
                Guid id = Guid.NewGuid();
                sessions[id] = "";
                return Result(new XElement(Ns + "Session", new XElement(Ns + "Id", id)));
            }

            Guid session = new Guid(Arg("SessionId"));
            if (!sessions.ContainsKey(session))
                throw new InvalidOperationException("unknown session");
            switch (op)
            {
                case "InitializeGui":
                    return Result();
                case "PresetGuiHome":
                    sessions[session] = "";
                    return Result(new XElement(Ns + "GuiUrl", baseUrl + session));
                case "PresetGuiBIMKey":
                    string key = Arg("BIMKey");
                    if (key != "" && !catalogue.Any(e => e.Key == key))
                        throw new InvalidOperationException("unknown BIM key " + key);
                    sessions[session] = key;
                    return Result(new XElement(Ns + "GuiUrl", baseUrl + session + (key == "" ? "" : "/" + Uri.EscapeDataString(key))));
                case "SetDINSPECFeatures":
                    XElement set = request.Element(Ns + "DINSPECFeatureSet");
                    Guid elementId = new Guid((string)set.Element(Ns + "ElementId"));
                    var given = set.Descendants(Ns + "FeatureId").ToDictionary(f => new Guid(f.Value),
                        f => (string)f.Parent.Element(Ns + "ValueId") ?? (string)f.Parent.Element(Ns + "Value"));
                    Element match = catalogue.Where(e => e.ElementId == elementId)
                        .Where(e => e.Features.All(f => !given.ContainsKey(f.Key) || SameValue(f.Value, given[f.Key])))
                        .OrderByDescending(e => e.Features.Keys.Count(given.ContainsKey)).FirstOrDefault();
                    return Result(new XElement(Ns + "BIMKey", match?.Key ?? ""));
                case "GetCurrentBIMKey":
                    return Result(new XElement(Ns + "BIMKey", sessions[session]));
            }
            return null;
        }

        static bool SameValue(string a, string b) =>
            decimal.TryParse(a, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal x) &&
            decimal.TryParse(b, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal y)
                ? x == y : string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        /// <summary>The web GUI pages; null for an unknown page.</summary>
        static string Gui(string[] path, List<Element> catalogue, ConcurrentDictionary<Guid, string> sessions)
        {
            if (path.Length < 2 || path[0] != "gui" || !Guid.TryParse(path[1], out Guid session) || !sessions.ContainsKey(session))
                return null;
            var html = new StringBuilder("<html><body>");
            if (path.Length == 2)
            {
                html.Append("<h1>Katalog</h1><ul>");
                foreach (Element e in catalogue)
                    html.AppendFormat("<li><a href=\"/gui/{0}/{1}\">{2}</a></li>", session, Uri.EscapeDataString(e.Key), SecurityElement.Escape(e.Description));
                html.Append("</ul>");
            }
            else
            {
                Element element = catalogue.FirstOrDefault(e => e.Key == Uri.UnescapeDataString(path[2]));
                if (element == null)
                    return null;
                sessions[session] = element.Key;
                html.AppendFormat("<h1>{0}</h1><p>{1}</p><a href=\"/gui/{2}\">Katalog</a>", SecurityElement.Escape(element.Description), SecurityElement.Escape(element.Key), session);
            }
            return html.Append("</body></html>").ToString();
        }
    }
}
