// Starts the stand-in of the SDK's own servers on localhost (port: first argument, else ADSDK_SERVER_PORT, else 8931).
using System;
using System.Threading;

namespace AdSdk.Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : int.TryParse(Environment.GetEnvironmentVariable("ADSDK_SERVER_PORT"), out int p) ? p : 8931;
            using (var server = new StandInServer())
            {
                server.Start(port);
                Console.WriteLine("AdSdk server stand-in listening on " + server.BaseUrl + " (config API at " + server.ApiPath + ")");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
