// Stand-in of the Planradar web service that PlanradarDotNet.PR_Client talks to (address from the
// host's setting PlanradarUrl). One customer with its API token; projects and components are
// kept in memory, uploaded files are stored in a folder. Requests carry the token in the header
// X-PlanRadar-API-Key (else 401); answers are {"data": ...} with "id" and "attributes".
//   GET  <customer>/projects                          the projects (name, street, zipcode, city, description)
//   POST <customer>/projects                          new project from data.attributes (name needed)
//   GET  <customer>/projects/<p>/components           the components (name, parent-id, depth, file-name, version)
//   POST <customer>/projects/<p>/components           multipart name, parent-id, file: new component under
//                                                     the project (depth 2) or under a component of it
//   PUT  <customer>/projects/<p>/components/<c>       multipart file: replaces the component's file
// Files go to <uploads>/<p>/<c>/<file name>.
// Usage: PlanradarServer.exe <customer> <token> [uploads] [prefix]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace PlanradarServer
{
    /// <summary>
    /// Projects, components and ids live only in this process's memory, so they start empty, with
    /// ids from 1, on every start. The web service keeps them. Only the five listed requests are
    /// served. Any other path, an unknown project or component, or another method gets 404. A
    /// request sent under another customer's path gets 404 before the token is checked.
    /// </summary>
    public class Program
    {
        public const string DefaultPrefix = "http://localhost:47813/api/v1/";

        class Component
        {
            public string Id, Name, ParentId, FileName;
            public int Depth, Version;
        }

        class Project
        {
            public string Id;
            public JObject Attributes;
            public List<Component> Components = new List<Component>();
        }

        readonly string customer, token, uploads;
        readonly List<Project> projects = new List<Project>();
        int lastId;

        Program(string customer, string token, string uploads)
        {
            this.customer = customer;
            this.token = token;
            this.uploads = uploads;
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PlanradarServer.exe <customer> <token> [uploads] [prefix]");
                return 2;
            }
            Start(args[0], args[1], args.Length > 2 ? args[2] : "planradar-uploads", args.Length > 3 ? args[3] : DefaultPrefix);
            Console.WriteLine("serving customer {0}; Enter ends", args[0]);
            Console.ReadLine();
            return 0;
        }

        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string customer, string token, string uploads, string prefix = DefaultPrefix)
        {
            var service = new Program(customer, token, uploads);
            return HttpStandIn.Server.Start(prefix, context => service.Answer(context, prefix));
        }

        void Answer(HttpListenerContext context, string prefix)
        {
            var request = context.Request;
            string[] path = request.Url.AbsoluteUri.Substring(prefix.Length).Split('?')[0].Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            int status = 200;
            JToken data = null;
            if (path[0] != customer)
                status = 404;
            else if (request.Headers["X-PlanRadar-API-Key"] != token)
                status = 401;
            else if (path.Length == 2 && path[1] == "projects")
            {
                if (request.HttpMethod == "GET")
                    data = new JArray(projects.Select(p => Item(p.Id, p.Attributes)));
                else
                    data = CreateProject(request, out status);
            }
            else if (path.Length >= 4 && path[1] == "projects" && path[3] == "components" && projects.Any(p => p.Id == path[2]))
            {
                Project project = projects.First(p => p.Id == path[2]);
                if (path.Length == 4 && request.HttpMethod == "GET")
                    data = new JArray(project.Components.Select(Item));
                else if (path.Length == 4 && request.HttpMethod == "POST")
                    data = Upload(project, null, Form(request), out status);
                else if (path.Length == 5 && request.HttpMethod == "PUT" && project.Components.Any(c => c.Id == path[4]))
                    data = Upload(project, project.Components.First(c => c.Id == path[4]), Form(request), out status);
                else
                    status = 404;
            }
            else
                status = 404;
            var response = context.Response;
            response.StatusCode = status;
            response.ContentType = "application/json";
            byte[] body = Encoding.UTF8.GetBytes(data == null ? "" : new JObject(new JProperty("data", data)).ToString());
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        JToken CreateProject(HttpListenerRequest request, out int status)
        {
            JObject attributes;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                attributes = JObject.Parse(reader.ReadToEnd())["data"]?["attributes"] as JObject;
            status = 422;
            if (string.IsNullOrEmpty((string)attributes?["name"]))
                return null;
            var project = new Project { Id = NewId(), Attributes = attributes };
            projects.Add(project);
            status = 201;
            return Item(project.Id, attributes);
        }

        /// <summary>A new component (component null) or the new file of one; the file is stored.</summary>
        JToken Upload(Project project, Component component, Dictionary<string, (string FileName, byte[] Bytes)> form, out int status)
        {
            status = 422;
            if (!form.ContainsKey("file") || string.IsNullOrEmpty(form["file"].FileName))
                return null;
            if (component == null)
            {
                string parentId = form.ContainsKey("parent-id") ? Encoding.UTF8.GetString(form["parent-id"].Bytes) : project.Id;
                Component parent = project.Components.FirstOrDefault(c => c.Id == parentId);
                if (!form.ContainsKey("name") || (parent == null && parentId != project.Id))
                    return null;
                component = new Component { Id = NewId(), Name = Encoding.UTF8.GetString(form["name"].Bytes), ParentId = parentId, Depth = parent == null ? 2 : parent.Depth + 1 };
                project.Components.Add(component);
                status = 201;
            }
            else
            {
                File.Delete(Path.Combine(uploads, project.Id, component.Id, component.FileName));
                status = 200;
            }
            component.FileName = Path.GetFileName(form["file"].FileName);
            component.Version++;
            string folder = Directory.CreateDirectory(Path.Combine(uploads, project.Id, component.Id)).FullName;
            File.WriteAllBytes(Path.Combine(folder, component.FileName), form["file"].Bytes);
            return Item(component);
        }

        string NewId() => (++lastId).ToString();

        static JObject Item(string id, JObject attributes) => new JObject(new JProperty("id", id), new JProperty("attributes", attributes));

        static JObject Item(Component c) => Item(c.Id, new JObject(
            new JProperty("name", c.Name), new JProperty("parent-id", c.ParentId), new JProperty("depth", c.Depth),
            new JProperty("file-name", c.FileName), new JProperty("version", c.Version)));

        /// <summary>The fields of a multipart/form-data body by name, with their file names.</summary>
        static Dictionary<string, (string FileName, byte[] Bytes)> Form(HttpListenerRequest request)
        {
            var fields = new Dictionary<string, (string, byte[])>();
            Match boundary = Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)");
            if (!boundary.Success)
                return fields;
            // Latin-1 keeps each byte as one char, so the parts turn back into the same bytes.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = latin1.GetString(memory.ToArray());
            }
            foreach (string part in body.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                int end = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0)
                    continue;
                string headers = part.Substring(0, end);
                Match name = Regex.Match(headers, "\\bname=\"?([^\";\r\n]+)");
                Match file = Regex.Match(headers, "filename=\"?([^\";\r\n]+)");
                string content = part.Substring(end + 4);
                if (content.EndsWith("\r\n"))
                    content = content.Substring(0, content.Length - 2);
                if (name.Success)
                    fields[name.Groups[1].Value] = (file.Success ? file.Groups[1].Value : null, latin1.GetBytes(content));
            }
            return fields;
        }
    }
}
