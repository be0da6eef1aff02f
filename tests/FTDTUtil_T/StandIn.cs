using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using FencingTime.Common;
using FTDTUtil;
using FTServer;
using Xunit;

// The forms and the preferences are shared statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FTDTUtil_T
{
    /// <summary>
    /// The server stand-in on a free localhost port with the sample tournament: as a named server,
    /// or as the local server, whose port the LocalPort preference then names.
    /// </summary>
    internal sealed class StandIn : IDisposable
    {
        private readonly TournamentServer m_server;

        public StandIn(bool local = false)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            m_server = new TournamentServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-tournament.json"),
                string.Format(local ? "http://localhost:{0}/" : "http://localhost:{0}/FTWeb/", port));
            m_server.Start();
            if (local)
                LoadPreferences("[Server]", "LocalPort=" + port);
            ServerName = local ? null : "localhost:" + port;
        }

        /// <summary>What the server dialog gives ServiceClient.Initialize for this server.</summary>
        public string ServerName { get; }

        public void Dispose()
        {
            m_server.Stop();
        }

        /// <summary>Loads preferences as the program does at start, from a file of these lines.</summary>
        public static string LoadPreferences(params string[] lines)
        {
            var path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            Preferences.Load(path);
            return path;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
