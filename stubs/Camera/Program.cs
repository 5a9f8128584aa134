// Stand-in for a camera on the local network: starts it on 127.0.0.1 and runs until the process
// is stopped. Arguments: [discovery port] [HTTPS port] [user] [password] [scan id] [Wi-Fi config
// token]: the user and password every HTTPS request must bring, the last two as the camera reads
// them from the app's QR code.
using System;
using System.Threading;

namespace NordeLin.LocalCamera
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var discoveryPort = args.Length > 0 ? int.Parse(args[0]) : 5082;
            var httpsPort = args.Length > 1 ? int.Parse(args[1]) : 5443;
            using (var camera = new CameraServer("00075F0A1B2C", args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null))
            {
                camera.ScanId = args.Length > 4 ? args[4] : null;
                camera.WifiConfigToken = args.Length > 5 ? args[5] : null;
                camera.Log = Console.WriteLine;
                camera.Start(discoveryPort, httpsPort);
                Console.WriteLine("Camera stand-in on 127.0.0.1: discovery UDP " + camera.DiscoveryPort + ", HTTPS " + camera.HttpsPort);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
