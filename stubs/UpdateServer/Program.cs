// Stand-in for the program's update server: start it with UpdateServer.exe FOLDER [PORT]
// (port 8765 by default, the one Updater.exe.config names); it runs until it is stopped.
using System;

namespace UpdateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 8765;
            using (var server = new Server(args[0], port))
            {
                server.Start();
                Console.WriteLine("Serving {0} on http://127.0.0.1:{1}/", args[0], port);
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
