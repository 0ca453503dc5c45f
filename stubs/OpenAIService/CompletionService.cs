// Stand-in for OpenAI's completion service, which no run here may reach. It answers the OpenAI
// library's POST {version}/completions with as many choices as the request's "n" asks for, each
// text made from the request's prompt. Start it by hand on 127.0.0.1 (see the README) and point
// the program at it with openai_api_url.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OpenAIService
{
    public static class CompletionService
    {
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8181/";
            Start(prefix);
            Console.WriteLine($"Completion stand-in on {prefix}; Enter stops it.");
            Console.ReadLine();
        }

        /// <summary>
        /// Listens on prefix (such as "http://127.0.0.1:8181/") on a background thread.
        /// </summary>
        public static HttpListener Start(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                    {
                        return;
                    }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/completions"))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                return;
            }

            var request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            string prompt = (string)request["prompt"];
            int count = (int?)request["n"] ?? 1;
            var result = new
            {
                id = "cmpl-" + Guid.NewGuid().ToString("N"),
                @object = "text_completion",
                created = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                model = (string)request["model"],
                choices = Enumerable.Range(0, count).Select(index => new
                {
                    text = $"{prompt} ({index + 1} of {count})",
                    index,
                    logprobs = (object)null,
                    finish_reason = "stop",
                }),
            };

            var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
