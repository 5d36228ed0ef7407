using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlanradarDotNet
{
    /// <summary>
    /// Client of the Planradar web service for one customer: its projects, their components
    /// (layers), new projects and files uploaded as components. Each request goes to
    /// BaseAddress + customer id and carries the API token; a request that fails gives an empty
    /// list or false.
    /// </summary>
    public class PR_Client
    {
        private static readonly HttpClient http = new HttpClient();

        /// <summary>
        /// Address of the service's API, ending in "/"; the host sets it from its settings.
        /// </summary>
        public static string BaseAddress { get; set; }

        public string CustomerId { get; set; }
        public string ApiToken { get; set; }

        public PR_Client(string customerId, string apiToken)
        {
            CustomerId = customerId;
            ApiToken = apiToken;
        }

        public List<PR_Project> GetProjects()
        {
            return GetData("projects")
                .Select(item => new PR_Project((string)item["attributes"]?["name"], (string)item["id"]))
                .ToList();
        }

        /// <summary>
        /// The project's components, each parent before its children.
        /// </summary>
        public List<PR_Component> GetComponents(string projectId)
        {
            return GetData(ProjectUri(projectId) + "/components")
                .Select(item => new PR_Component((string)item["attributes"]?["name"], (string)item["id"],
                    (string)item["attributes"]?["parent-id"], (int?)item["attributes"]?["depth"] ?? 0))
                .ToList();
        }

        public bool CreateProject(string name, string street, string zip, string city, string description)
        {
            JObject attributes = new JObject(
                new JProperty("name", name),
                new JProperty("street", street),
                new JProperty("zipcode", zip),
                new JProperty("city", city),
                new JProperty("description", description));
            JObject body = new JObject(new JProperty("data", new JObject(new JProperty("attributes", attributes))));
            return Send(HttpMethod.Post, "projects", () => new StringContent(body.ToString(), Encoding.UTF8, "application/json")) != null;
        }

        /// <summary>
        /// Uploads the file as a component named like the file without extension: with no
        /// componentId a new one under parentId (the project or a component), else the file of
        /// that component is replaced.
        /// </summary>
        public bool UploadComponent(string projectId, string path, string parentId, string componentId)
        {
            Func<HttpContent> content = () =>
            {
                MultipartFormDataContent form = new MultipartFormDataContent();
                form.Add(new StringContent(Path.GetFileNameWithoutExtension(path)), "name");
                if (parentId != null)
                {
                    form.Add(new StringContent(parentId), "parent-id");
                }
                form.Add(new ByteArrayContent(File.ReadAllBytes(path)), "file", Path.GetFileName(path));
                return form;
            };
            string uri = ProjectUri(projectId) + "/components";

            if (componentId == null)
            {
                return Send(HttpMethod.Post, uri, content) != null;
            }
            return Send(HttpMethod.Put, uri + "/" + Uri.EscapeDataString(componentId), content) != null;
        }

        private static string ProjectUri(string projectId)
        {
            return "projects/" + Uri.EscapeDataString(projectId);
        }

        private IEnumerable<JObject> GetData(string uri)
        {
            return (Send(HttpMethod.Get, uri, null)?["data"] as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();
        }

        /// <summary>
        /// Sends one request of this customer; the answer's JSON, or null when it failed.
        /// </summary>
        private JObject Send(HttpMethod method, string uri, Func<HttpContent> content)
        {
            try
            {
                Uri address = new Uri(new Uri(BaseAddress), Uri.EscapeDataString(CustomerId) + "/" + uri);

                using (HttpRequestMessage request = new HttpRequestMessage(method, address))
                {
                    request.Headers.Add("X-PlanRadar-API-Key", ApiToken);
                    request.Content = content?.Invoke();

                    using (HttpResponseMessage response = http.SendAsync(request).GetAwaiter().GetResult())
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            return null;
                        }
                        string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        return text.Length == 0 ? new JObject() : JObject.Parse(text);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
