// Stand-in for the tournament server's client library (not served): version 1 of the service.
using System.Collections.Generic;

namespace FencingTime.Api.v1
{
    public interface IFTServiceV1
    {
        IEnumerable<Tournament> GetTournaments();

        Event GetEvent(long eventID);

        IEnumerable<Event> GetEvents(long tournID);

        /// <summary>The bouts called to the call room, for every event of the tournament.</summary>
        IEnumerable<CallRoomBout> GetCallRoomBouts(long tournID);

        TeamDrawMatchSet GetTeamDrawMatchSet(long eventID);

        /// <summary>The matches of one tree and table size of the round; tree 0 and size 0 give every match.</summary>
        IEnumerable<TeamDrawTeamMatch> GetTeamDrawMatches(long roundID, long treeID, int tableSize);

        /// <summary>Records each match's side; false when the server holds no such round or match.</summary>
        bool SetTeamDrawSides(long roundID, List<TeamDrawTeamMatch> matches);
    }
}
