using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BeldeFen.Tests
{
    /// <summary>An update folder on 127.0.0.1: Files by name, 404 otherwise; replies wait for Gate.</summary>
    internal sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly ManualResetEvent Gate = new ManualResetEvent(false);
        public readonly string Url;

        public UpdateServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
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
                    catch (Exception)
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => Answer(context));
                }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext context)
        {
            string name = context.Request.Url.AbsolutePath.TrimStart('/');
            byte[] body;
            lock (this)
            {
                Requests.Add(name);
                Files.TryGetValue(name, out body);
            }
            Gate.WaitOne();
            try
            {
                if (body != null)
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        public void Put(string name, byte[] body)
        {
            lock (this)
            {
                Files[name] = body;
            }
        }

        public int Count(string name)
        {
            lock (this)
            {
                return Requests.Count(r => r == name);
            }
        }

        public string[] All()
        {
            lock (this)
            {
                return Requests.ToArray();
            }
        }

        public void Dispose()
        {
            Gate.Set();
            listener.Close();
        }
    }
}
