// Stand-in for the tournament server's client library (not served): a client that sends each call
// as an HTTP POST of its arguments in JSON to {url}api/v1/{call} and reads the JSON result. A
// failed call throws, as a WebException or a JSON error.
using System.Collections.Generic;
using System.Net;
using System.Text;
using FencingTime.Api.v1;
using Newtonsoft.Json;

namespace FencingTime.Api
{
    public static class FTServiceFactory
    {
        public static IFTServiceV1 GetServiceV1(string url, string apiKey)
        {
            return new FTServiceClientV1(url, apiKey);
        }
    }

    internal class FTServiceClientV1 : IFTServiceV1
    {
        private readonly string m_url;
        private readonly string m_apiKey;

        public FTServiceClientV1(string url, string apiKey)
        {
            m_url = url.EndsWith("/") ? url : url + "/";
            m_apiKey = apiKey;
        }

        public IEnumerable<Tournament> GetTournaments() => Call<Tournament[]>("GetTournaments", new { });

        public Event GetEvent(long eventID) => Call<Event>("GetEvent", new { eventID });

        public IEnumerable<Event> GetEvents(long tournID) => Call<Event[]>("GetEvents", new { tournID });

        public IEnumerable<CallRoomBout> GetCallRoomBouts(long tournID) => Call<CallRoomBout[]>("GetCallRoomBouts", new { tournID });

        public TeamDrawMatchSet GetTeamDrawMatchSet(long eventID) => Call<TeamDrawMatchSet>("GetTeamDrawMatchSet", new { eventID });

        public IEnumerable<TeamDrawTeamMatch> GetTeamDrawMatches(long roundID, long treeID, int tableSize) =>
            Call<TeamDrawTeamMatch[]>("GetTeamDrawMatches", new { roundID, treeID, tableSize });

        public bool SetTeamDrawSides(long roundID, List<TeamDrawTeamMatch> matches) =>
            Call<bool>("SetTeamDrawSides", new { roundID, matches });

        private T Call<T>(string call, object args)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                client.Headers["X-Api-Key"] = m_apiKey;
                var reply = client.UploadString(m_url + "api/v1/" + call, JsonConvert.SerializeObject(args));
                return JsonConvert.DeserializeObject<T>(reply);
            }
        }
    }
}
