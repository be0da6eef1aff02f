using System.Linq;
using FencingTime.Api.v1;

namespace FTDTUtil
{
    internal static class EventNameBuilder
    {
        /// <summary>
        /// Age category, gender and weapon, with "Team" after a team event, for example "Senior
        /// Women's Foil Team". No event gives "", so a second screen with no event shows no name.
        /// </summary>
        public static string BuildEventName(Event ev)
        {
            if (ev == null)
                return "";

            var name = string.Join(" ", new[] { ev.AgeCategory, ev.Gender, ev.Weapon }.Where(s => !string.IsNullOrEmpty(s)));
            if (!string.IsNullOrEmpty(ev.TeamType))
                name += " Team";
            return name;
        }
    }
}
