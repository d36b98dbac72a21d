// Stand-in for the RalviNia server used by the add-in on this machine: plain http on 127.0.0.1.
// Usage: RalviniaServer.exe <port> [seed.json path, default seed.json beside the exe]
using System;
using System.IO;
using System.Threading;

namespace RalviniaServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: RalviniaServer.exe <port> [seed.json]");
                return 2;
            }
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");

            Server server = new Server(seed);
            server.Start(port);
            Console.WriteLine("RalviNia stand-in server listening on http://127.0.0.1:" + port + "/ (seed " + seed + ")");
            Console.Out.Flush();

            // Runs until killed (Ctrl+C ends the process). Stdin is not read, so starting it in the
            // background with '&' (stdin on /dev/null) keeps it running.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
