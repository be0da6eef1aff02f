// Stand-in for the tournament server: FTServer.exe DATAFILE PREFIX serves the tournament in
// DATAFILE on PREFIX until the process is ended (Ctrl+C).
using System;
using System.Threading;

namespace FTServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: FTServer.exe DATAFILE PREFIX, for example sample-tournament.json http://localhost:50711/");
                return 2;
            }

            new TournamentServer(args[0], args[1]).Start();
            Console.WriteLine("Serving {0} on {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
