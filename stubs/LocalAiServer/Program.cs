// Stand-in of the local chat model server that LunaDotNet.ChatModelLocalAI talks to through the
// OpenAI client (the code names http://localhost:1234/v1/). It speaks the chat completion call of
// that protocol and answers from the request itself, no language model behind it:
//   POST /v1/chat/completions  {model, messages:[{role, content: text or [text/image_url parts]}]}
//        the answer repeats the last user text and tells how many user messages and images the
//        request carried (so the history the client sends can be followed); usage counts words
// Usage: LocalAiServer.exe [prefix]   (prefix defaults to http://localhost:1234/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace LocalAiServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://localhost:1234/";

        public static int Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : DefaultPrefix);
            Console.WriteLine("serving chat completions; Enter ends");
            Console.ReadLine();
            return 0;
        }

        /// <summary>Answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Start(string prefix = DefaultPrefix) =>
            HttpStandIn.Server.Start(prefix, Answer);

        static void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            JObject answer = null;
            if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath.TrimEnd('/') == "/v1/chat/completions")
            {
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    answer = Complete(JObject.Parse(reader.ReadToEnd()));
                if (answer == null)
                    response.StatusCode = 400;
            }
            else
                response.StatusCode = 404;
            byte[] body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "{\"error\":{\"message\":\"unknown request\"}}");
            response.ContentType = "application/json";
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>The completion of a chat request; null when it holds no user message.</summary>
        static JObject Complete(JObject request)
        {
            var messages = (request["messages"] as JArray ?? new JArray()).OfType<JObject>().ToList();
            var user = messages.Where(m => (string)m["role"] == "user").ToList();
            if (user.Count == 0)
                return null;
            int images = user.Sum(m => Parts(m).Count(p => (string)p["type"] == "image_url"));
            string text = Text(user.Last());
            string reply = "You wrote: " + text + "\n\n_" + user.Count + " user message(s) and " + images + " image(s) in this chat._";
            int promptTokens = messages.Sum(m => Words(Text(m)));
            int completionTokens = Words(reply);
            return new JObject(
                new JProperty("id", "chatcmpl-" + Guid.NewGuid().ToString("N")),
                new JProperty("object", "chat.completion"),
                new JProperty("created", DateTimeOffset.UtcNow.ToUnixTimeSeconds()),
                new JProperty("model", (string)request["model"] ?? ""),
                new JProperty("choices", new JArray(new JObject(
                    new JProperty("index", 0),
                    new JProperty("message", new JObject(new JProperty("role", "assistant"), new JProperty("content", reply))),
                    new JProperty("finish_reason", "stop")))),
                new JProperty("usage", new JObject(
                    new JProperty("prompt_tokens", promptTokens),
                    new JProperty("completion_tokens", completionTokens),
                    new JProperty("total_tokens", promptTokens + completionTokens))));
        }

        /// <summary>The content parts of a message; plain text content counts as one text part.</summary>
        static JObject[] Parts(JObject message)
        {
            JToken content = message["content"];
            if (content is JArray parts)
                return parts.OfType<JObject>().ToArray();
            return new[] { new JObject(new JProperty("type", "text"), new JProperty("text", (string)content ?? "")) };
        }

        static string Text(JObject message) =>
            string.Join("\n", Parts(message).Where(p => (string)p["type"] == "text").Select(p => (string)p["text"]));

        static int Words(string text) => text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Length;
    }
}
