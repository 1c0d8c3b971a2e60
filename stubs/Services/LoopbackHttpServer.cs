// Replacement server plumbing (not a real service): an HTTP server on 127.0.0.1 that hands each
// request's path, query and form fields to the replacement that derives from it.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace ReplacementServices
{
    public abstract class LoopbackHttpServer : IDisposable
    {
        private HttpListener listener;

        /// <summary>
        /// The server's base address, such as http://127.0.0.1:5000.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Starts listening on the port; 0 takes any free one.
        /// </summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Answers one request: the path, the query and the posted form fields.
        /// </summary>
        protected abstract string Answer(string path, NameValueCollection query, NameValueCollection form);

        private async Task Serve()
        {
            HttpListener current = listener;
            while (current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await current.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string answer;
                lock (this)
                {
                    answer = Answer(context.Request.Url.AbsolutePath, HttpUtility.ParseQueryString(context.Request.Url.Query), HttpUtility.ParseQueryString(body));
                }
                byte[] data = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
        }
    }
}
