using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FOnlineFileStaffs;
using Xunit;

namespace BeldeFen.Tests
{
    public class WebdataTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Serves one request on 127.0.0.1: body for /name, 404 otherwise.</summary>
        private static string Serve(string name, byte[] body)
        {
            string prefix = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                if (context.Request.Url.AbsolutePath == "/" + name)
                {
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
                listener.Stop();
            }) { IsBackground = true }.Start();
            return prefix;
        }

        [Fact]
        public void DownloadFromWeb_WritesTheFileAndReportsTheBytes()
        {
            byte[] body = new byte[5000];
            new Random(7).NextBytes(body);
            string url = Serve("Update.xml", body);
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "/Update.xml");
            List<int[]> events = new List<int[]>();
            BytesDownloadedEventHandler handler = e => events.Add(new[] { e.downloaded, e.total });
            webdata.bytesDownloaded += handler;
            try
            {
                Assert.True(webdata.downloadFromWeb(url, "Update.xml", target));
            }
            finally
            {
                webdata.bytesDownloaded -= handler;
            }
            Assert.Equal(body, File.ReadAllBytes(target));
            Assert.All(events, e => Assert.Equal(5000, e[1]));
            int chunks = 0;
            for (int i = 1; i < events.Count - 1; i++)
            {
                chunks += events[i][0];
            }
            Assert.Equal(5000, chunks);
            Assert.Equal(5000, events[events.Count - 1][0]);
        }

        [Fact]
        public void DownloadFromWeb_MissingFileReturnsFalseAndLogsTheStatus()
        {
            string url = Serve("other.zip", new byte[1]);
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            string logged = null;
            PluginInterface.TOnWriteLog log = (text, toDb, noPopup) => logged = text;
            webdata.onWriteLog += log;
            try
            {
                Assert.False(webdata.downloadFromWeb(url, "missing.zip", target));
            }
            finally
            {
                webdata.onWriteLog -= log;
            }
            Assert.False(File.Exists(target));
            Assert.Contains("-404-", logged);
        }
    }
}
