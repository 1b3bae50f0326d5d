// Stand-in for the game's web services: the http port and its dispatch table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;

namespace BoxServer
{
    /// <summary>
    /// A handler of an http path: static void F(HttpListenerContext c). A path that ends with '/'
    /// also takes every path below it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    class HttpAttribute : Attribute
    {
        public readonly string Path;
        public HttpAttribute(string path)
        {
            Path = path;
        }
    }

    /// <summary>The http port: the web services that the app's CommonConfig URLs name.</summary>
    static class HttpPort
    {
        static readonly Dictionary<string, MethodInfo> s_Http = new Dictionary<string, MethodInfo>();

        public static void Start(int port)
        {
            foreach (var h in Program.Handlers<HttpAttribute>())
            {
                s_Http.Add(h.Key.Path, h.Value);
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://{0}:{1}/", Program.Host, port));
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        static void Serve(HttpListenerContext c)
        {
            string path = c.Request.Url.AbsolutePath;
            MethodInfo m;
            if (!s_Http.TryGetValue(path, out m))
            {
                m = s_Http.Where(kv => kv.Key.EndsWith("/") && path.StartsWith(kv.Key))
                    .OrderByDescending(kv => kv.Key.Length).Select(kv => kv.Value).FirstOrDefault();
            }
            try
            {
                if (m == null)
                {
                    Program.Log("http", "unhandled {0} {1}", c.Request.HttpMethod, c.Request.Url.PathAndQuery);
                    Reply(c, Encoding.UTF8.GetBytes("not found"), "text/plain", 404);
                    return;
                }
                Program.Log("http", "<- {0} {1}", c.Request.HttpMethod, c.Request.Url.PathAndQuery);
                lock (State.Lock)
                {
                    m.Invoke(null, new object[] { c });
                }
            }
            catch (Exception e)
            {
                Program.Log("http", "handler failed: {0}", e.InnerException ?? e);
                Reply(c, Encoding.UTF8.GetBytes("error"), "text/plain", 500);
            }
        }

        public static void Reply(HttpListenerContext c, byte[] body, string contentType, int status = 200)
        {
            try
            {
                c.Response.StatusCode = status;
                c.Response.ContentType = contentType;
                c.Response.ContentLength64 = body.Length;
                c.Response.OutputStream.Write(body, 0, body.Length);
                c.Response.Close();
            }
            catch (Exception e)
            {
                Program.Log("http", "reply failed: {0}", e.Message);
            }
        }
    }
}
