// Stand-in for the tournament server: serves one tournament data file over HTTP to the client in
// stubs/FencingTime.Api, answering each call of IFTServiceV1 from the file, and records in memory
// the sides that SetTeamDrawSides sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using FencingTime.Api.v1;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FTServer
{
    public class TournamentServer
    {
        private readonly TournamentData m_data;
        private readonly HttpListener m_listener = new HttpListener();

        /// <param name="dataFile">The tournament, as JSON (see sample-tournament.json).</param>
        /// <param name="prefix">Where to listen, for example "http://localhost:50711/".</param>
        public TournamentServer(string dataFile, string prefix)
        {
            m_data = JsonConvert.DeserializeObject<TournamentData>(File.ReadAllText(dataFile));
            foreach (var ev in m_data.Events)
                ev.IsToday = ev.Day == 0;
            foreach (var set in m_data.MatchSets)
            {
                foreach (var match in set.Matches)
                    match.ParentTable = set.MatchSet.Tables[match.Table];
            }
            m_listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception) when (!m_listener.IsListening)
                {
                    return;
                }

                string reply;
                try
                {
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    var call = context.Request.Url.Segments.Last();
                    reply = JsonConvert.SerializeObject(Answer(call, JObject.Parse(body)));
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = ex is KeyNotFoundException ? 404 : 500;
                    reply = ex.Message;
                }
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private object Answer(string call, JObject args)
        {
            switch (call)
            {
                case "GetTournaments":
                    return m_data.Tournaments;
                case "GetEvent":
                    return m_data.Events.FirstOrDefault(e => e.ID == (long)args["eventID"]);
                case "GetEvents":
                    return m_data.Events.Where(e => e.TournamentID == (long)args["tournID"]);
                case "GetCallRoomBouts":
                    var eventIDs = m_data.Events.Where(e => e.TournamentID == (long)args["tournID"]).Select(e => e.ID).ToList();
                    return m_data.CallRoomBouts.Where(b => eventIDs.Contains(b.EventID));
                case "GetTeamDrawMatchSet":
                    return m_data.MatchSets.FirstOrDefault(s => s.MatchSet.EventID == (long)args["eventID"])?.MatchSet;
                case "GetTeamDrawMatches":
                    long treeID = (long)args["treeID"];
                    int tableSize = (int)args["tableSize"];
                    return Round((long)args["roundID"])?.Matches.Where(m => (treeID == 0 && tableSize == 0)
                        || (m.ParentTable.TreeID == treeID && m.ParentTable.TableSize == tableSize));
                case "SetTeamDrawSides":
                    return SetTeamDrawSides((long)args["roundID"], args["matches"].ToObject<List<TeamDrawTeamMatch>>());
                default:
                    throw new KeyNotFoundException("No call " + call);
            }
        }

        /// <summary>Records every side, or none when the round or one of its matches is not held.</summary>
        private bool SetTeamDrawSides(long roundID, List<TeamDrawTeamMatch> sides)
        {
            var round = Round(roundID);
            var held = sides.Select(s => round?.Matches.FirstOrDefault(m => m.ID == s.ID)).ToList();
            if (held.Contains(null))
                return false;

            for (int i = 0; i < sides.Count; i++)
            {
                held[i].RightIs123 = sides[i].RightIs123;
                held[i].DidDraw = true;
                Console.WriteLine("Round {0}, match {1}: {2} fences 1-2-3", roundID, held[i].ID,
                    held[i].RightIs123 ? held[i].TeamRightName : held[i].TeamLeftName);
            }
            return true;
        }

        private MatchSetData Round(long roundID)
        {
            return m_data.MatchSets.FirstOrDefault(s => s.MatchSet.RoundID == roundID);
        }
    }

    /// <summary>The data file: lists of the service's own types, with a few fields of the file's own.</summary>
    public class TournamentData
    {
        public List<Tournament> Tournaments { get; set; }
        public List<EventData> Events { get; set; }
        public List<CallRoomBout> CallRoomBouts { get; set; }
        public List<MatchSetData> MatchSets { get; set; }
    }

    public class EventData : Event
    {
        /// <summary>The event's day, counted from the day the stand-in runs: 0 is today.</summary>
        public int Day { get; set; }
    }

    public class MatchSetData
    {
        public TeamDrawMatchSet MatchSet { get; set; }
        public List<MatchData> Matches { get; set; }
    }

    public class MatchData : TeamDrawTeamMatch
    {
        /// <summary>The index of the match's table in MatchSet.Tables.</summary>
        public int Table { get; set; }
    }
}
