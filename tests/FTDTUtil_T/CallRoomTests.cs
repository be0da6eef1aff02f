using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FencingTime.Api.v1;
using FTDTUtil;
using Xunit;

namespace FTDTUtil_T
{
    public class CallRoomTests
    {
        /// <summary>
        /// Left boxes 1 to 4, then right boxes 1 to 4; Boxes keeps this order, so each expected
        /// array gives the left column's four boxes before the right column's.
        /// </summary>
        private static readonly string[] s_boxes =
            { "boutLeft1", "boutLeft2", "boutLeft3", "boutLeft4", "boutRight1", "boutRight2", "boutRight3", "boutRight4" };

        /// <summary>Each box of the second screen as its strip with the marked edges as "-", "" when hidden.</summary>
        private static string[] Boxes()
        {
            var screen = DualScreenCallRoomForm.Instance;
            // For example, a box for strip 2 with its leading bar shown gives "-2", and a hidden
            // box gives "" whatever its labels still hold, since SetBout with no bout leaves
            // Visible as it was.
            return s_boxes.Select(name => StandIn.Find<CallRoomBoutControl>(screen, name)).Select(box => !box.Visible ? "" :
                (StandIn.Find<Panel>(box, "panelLeadingEdge").Visible ? "-" : "") + StandIn.Find<Label>(box, "lblStrip").Text
                + (StandIn.Find<Panel>(box, "panelTrailingEdge").Visible ? "-" : "")).ToArray();
        }

        private static IEnumerable<string> Texts(ComboBox list)
        {
            // GetItemText gives each item as the combo box displays it, so the assertions compare
            // the shown text and not the item objects.
            return list.Items.Cast<object>().Select(list.GetItemText);
        }

        [Fact]
        public void TheSecondScreenShowsEachGroupOnItsStripsAndNextCrossesToTheOtherEvent()
        {
            using (var standIn = new StandIn())
            {
                ServiceClient.Initialize(standIn.ServerName);
                // The expected boxes show how these lines are read: a space after a comma is
                // dropped, ";" splits strips as "," does, a "-" written before or after a strip
                // comes back on that side, and each column follows the order its preference lists
                // the strips in.
                StandIn.LoadPreferences("[General]", "LeftStrips=3, 1,-2,4", "RightStrips=5,6-;7,8");
                using (var form = new MainFormCallRoom())
                {
                    form.Show();
                    var events = StandIn.Find<ComboBox>(form, "cbEvents");
                    var bouts = StandIn.Find<ComboBox>(form, "cbBoutsAtTime");
                    Assert.Equal(new[] { "Senior Men's Epee", "Senior Women's Foil" }, Texts(events));

                    events.SelectedIndex = 0;
                    Assert.Equal(new[] { "Table of 16 bouts at 9:00 AM", "Table of 16 bouts at 9:40 AM" }, Texts(bouts));
                    // The second screen's title joins the event name with the selected group's
                    // table size.
                    Assert.Equal("Senior Men's Epee - Table of 16", StandIn.Find<Label>(DualScreenCallRoomForm.Instance, "lblEventName").Text);
                    Assert.Equal(new[] { "3", "1", "-2", "", "5", "6-", "7", "" }, Boxes());

                    // The second group holds only the bouts on strips 4 and 8, each at the top of
                    // its column.
                    StandIn.Find<Button>(form, "butNext").PerformClick();
                    Assert.Equal(new[] { "4", "", "", "", "8", "", "", "" }, Boxes());

                    // Past the last group: the other event's semifinals, both on the left in bout order.
                    StandIn.Find<Button>(form, "butNext").PerformClick();
                    Assert.Equal(1, events.SelectedIndex);
                    Assert.Equal(new[] { "Semifinals at 2:00 PM" }, Texts(bouts));
                    Assert.Equal(new[] { "1", "-2", "", "", "", "", "", "" }, Boxes());

                    // Before the first group: back to the first event's last group.
                    StandIn.Find<Button>(form, "butPrev").PerformClick();
                    Assert.Equal(0, events.SelectedIndex);
                    // Index 1 is the 9:40 AM group, the last of the two that the first event
                    // lists.
                    Assert.Equal(1, bouts.SelectedIndex);
                    form.Close();
                }
            }
        }

        [Fact]
        public void EachColumnShowsAtMostFourBoutsAndOnlyListedStrips()
        {
            // No server is needed here, since SetBouts is fed directly; strips 1 to 5 are listed
            // on the left and only 9 on the right, so strip 6 is in neither list.
            StandIn.LoadPreferences("[General]", "LeftStrips=1,2,3,4,5", "RightStrips=9");
            var screen = DualScreenCallRoomForm.Instance;
            screen.Show();
            // The bouts come in reverse strip order. The left column shows them in the
            // preference's order and stops at four, so strip 5 is left out. Strip 6, listed for
            // neither column, appears nowhere, and the right column stays empty.
            screen.SetBouts(new BoutsAtTime
            {
                TableSize = 32,
                Time = "10:00 AM",
                Bouts = new[] { "5", "4", "3", "2", "1", "6" }.Select(s => new CallRoomBout { StripNum = s }).ToList(),
            });
            Assert.Equal(new[] { "1", "2", "3", "4", "", "", "", "" }, Boxes());
            screen.Close();
        }
    }
}
