// Stand-in for the camera cloud's REST backend: starts the server on the given address, with the
// app's settings file copied next to it, and runs until the process is stopped.
using System;
using System.IO;
using System.Threading;

namespace NordeLin.Backend
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            using (var server = new BackendServer(Path.Combine(AppContext.BaseDirectory, "seed.json"), prefix, Path.Combine(AppContext.BaseDirectory, "settings.json")))
            {
                server.Start();
                Console.WriteLine("Backend stand-in listening on " + prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
