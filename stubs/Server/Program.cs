// Stand-in for the app's backend: `dotnet run --project stubs/Server [--Port 22742] [--Seed path]` (or ACCESSTRACK_PORT).
using System;
using Microsoft.Extensions.Configuration;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var config = new ConfigurationBuilder().AddEnvironmentVariables("ACCESSTRACK_").AddCommandLine(args).Build();
            using var host = ServerHost.Start(config.GetValue("Port", 22742), config["Seed"]);
            Console.WriteLine($"access.track backend stand-in on {host.BaseUrl} (Ctrl+C to stop)");
            host.WaitForShutdown();
        }
    }
}
