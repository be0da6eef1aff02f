using System.Collections.Generic;
using FencingTime.Api.v1;

namespace FTDTUtil
{
    /// <summary>
    /// One entry of the call-room bout list: the bouts of one table size called at one start time.
    /// </summary>
    public class BoutsAtTime
    {
        public int TableSize { get; set; }

        /// <summary>The start time as the server gives it.</summary>
        public string Time { get; set; }

        public List<CallRoomBout> Bouts { get; set; }
    }
}
