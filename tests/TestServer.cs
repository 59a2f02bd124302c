/*
 * Serves in-memory text files over HTTP on the loopback interface for tests. The constructor finds
 * a free port by briefly binding a TcpListener to port 0, starts an HttpListener on that port, and
 * runs the Serve loop on the thread pool. Serve handles one request at a time: it normalises the
 * path, then looks it up in the shared dictionary. Dispose closes the listener, which ends the
 * loop. NewFolder is a separate helper that creates a uniquely named temp directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Mini.Tests
{
    /// <summary>
    /// Serves the given files on 127.0.0.1 for HEAD and GET. A path is looked up with its empty
    /// segments dropped, as an ordinary web server does; anything else is 404.
    /// </summary>
    public class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _files;

        public string Root { get; }

        public TestServer(Dictionary<string, string> files)
        {
            _files = files;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Root = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Root);
            _listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    // Once Dispose closes the listener, the pending GetContextAsync throws, and
                    // returning here ends the loop quietly.
                    return;
                }
                // Dictionary keys must therefore have no leading or doubled slashes:
                // "/docs//a.txt/" becomes "docs/a.txt".
                var path = string.Join("/", context.Request.Url.AbsolutePath
                    .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                var response = context.Response;
                if (_files.TryGetValue(path, out var content))
                {
                    var body = Encoding.UTF8.GetBytes(content);
                    // Set for HEAD as well, so a HEAD reply reports the size that GET would send,
                    // without a body.
                    response.ContentLength64 = body.Length;
                    if (context.Request.HttpMethod == "GET")
                    {
                        response.OutputStream.Write(body, 0, body.Length);
                    }
                }
                else
                {
                    // A 404 goes out with an empty body.
                    response.StatusCode = 404;
                }
                // Closing the response is what sends it to the client.
                response.Close();
            }
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call gets a fresh
            // folder.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
