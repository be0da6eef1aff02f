// Stand-in for the tournament server's client library (not served): the data that the service
// sends, as plain JSON objects.
using System;

namespace FencingTime.Api.v1
{
    public class Tournament
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
    }

    public class Event
    {
        public long ID { get; set; }
        public long TournamentID { get; set; }
        public string AgeCategory { get; set; }
        public string Gender { get; set; }
        public string Weapon { get; set; }
        /// <summary>Empty for an individual event, "Relay" for a relay team event.</summary>
        public string TeamType { get; set; }
        public bool IsToday { get; set; }
        public bool IsStarted { get; set; }
        public bool IsFinished { get; set; }
    }

    public class CallRoomBout
    {
        public long EventID { get; set; }
        public int TableSize { get; set; }
        /// <summary>The start time as the server shows it, for example "9:30 AM".</summary>
        public string StartTime { get; set; }
        public string StripNum { get; set; }
        public string FencerLeftName { get; set; }
        public string FencerLeftCountry { get; set; }
        public string FencerRightName { get; set; }
        public string FencerRightCountry { get; set; }
    }

    public class TeamDrawMatchSet
    {
        public long EventID { get; set; }
        public long RoundID { get; set; }
        /// <summary>The elimination format, for example "SingleElim" or "Rep16".</summary>
        public string ElimType { get; set; }
        public TeamDrawTreeTable[] Tables { get; set; }
    }

    public class TeamDrawTreeTable
    {
        public long TreeID { get; set; }
        public int TreeNum { get; set; }
        public int TableNum { get; set; }
        public int TableSize { get; set; }
        /// <summary>How many tables the table's tree has.</summary>
        public int NumTreeTables { get; set; }
    }

    public class TeamDrawTeamMatch
    {
        public long ID { get; set; }
        public TeamDrawTreeTable ParentTable { get; set; }
        public string StripNum { get; set; }
        public DateTime? Time { get; set; }
        public string TeamLeftName { get; set; }
        public string TeamLeftCountry { get; set; }
        public string TeamRightName { get; set; }
        public string TeamRightCountry { get; set; }
        public bool Completed { get; set; }
        public bool DidDraw { get; set; }
        /// <summary>True when the right team fences as 1-2-3, false when the left team does.</summary>
        public bool RightIs123 { get; set; }
    }
}
