// Stand-in for the program's update server (an outside web server these machines can't reach):
// a plain HTTP server on 127.0.0.1 that serves the files of one folder, the update list
// (updates.xml) and the files it names (under updates/), as the URLs in Updater.exe.config ask.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace UpdateServer
{
    /// <summary>
    /// Serves GET http://127.0.0.1:port/path from folder/path; anything else is 404.
    /// </summary>
    public class Server : IDisposable
    {
        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public Server(string folder, int port)
        {
            _folder = Path.GetFullPath(folder);
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    string relative = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                    string file = Path.GetFullPath(Path.Combine(_folder, relative));
                    if (!file.StartsWith(_folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    byte[] content = File.ReadAllBytes(file);
                    response.ContentLength64 = content.Length;
                    response.OutputStream.Write(content, 0, content.Length);
                }
            }
        }
    }
}
