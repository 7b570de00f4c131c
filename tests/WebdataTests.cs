using System;
using System.Collections.Generic;
using System.IO;
using FOnlineFileStaffs;
using Xunit;

namespace BeldeFen.Tests
{
    public class WebdataTests
    {
        /// <summary>A folder on 127.0.0.1 that serves body as /name (404 for any other name).</summary>
        private static UpdateServer Serve(string name, byte[] body)
        {
            UpdateServer server = new UpdateServer();
            server.Put(name, body);
            server.Gate.Set();
            return server;
        }

        [Fact]
        public void DownloadFromWeb_WritesTheFileAndReportsTheBytes()
        {
            byte[] body = new byte[5000];
            new Random(7).NextBytes(body);
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "/Update.xml");
            List<int[]> events = new List<int[]>();
            BytesDownloadedEventHandler handler = e => events.Add(new[] { e.downloaded, e.total });
            webdata.bytesDownloaded += handler;
            try
            {
                using (UpdateServer server = Serve("Update.xml", body))
                {
                    Assert.True(webdata.downloadFromWeb(server.Url, "Update.xml", target));
                }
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
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            string logged = null;
            PluginInterface.TOnWriteLog log = (text, toDb, noPopup) => logged = text;
            webdata.onWriteLog += log;
            try
            {
                using (UpdateServer server = Serve("other.zip", new byte[1]))
                {
                    Assert.False(webdata.downloadFromWeb(server.Url, "missing.zip", target));
                }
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
