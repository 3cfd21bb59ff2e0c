// STAND-IN for the management server: starts ManagementServer on 127.0.0.1 until killed.
// dotnet run --project stubs/ManagementServer -- --port 8090 --id admin --password PW [--seed seed.json]
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ManagementServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8090;
            string id = null, password = null, seed = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--id": id = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--seed": seed = args[i + 1]; break;
                }
            }

            var server = new ManagementServer(port, id, password, seed == null ? null : (JObject)ManagementServer.Parse(File.ReadAllText(seed)));
            server.Start();
            Console.WriteLine("Management server stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
