/*
 * These tests drive the team side-draw screens through their Windows Forms controls, using a
 * StandIn whose server name ServiceClient is pointed at, and then read the outcome back through
 * ServiceClient. StandIn.Find looks up a control by its name on a given form. The first test
 * follows event selection, then table selection, the match list and Draw, and checks the sides
 * both on the server and on the dual-screen form. The second test shows that the bout-selection
 * dialog trims the list passed to it down to the ticked matches.
 */
using System.Linq;
using System.Windows.Forms;
using FTDTUtil;
using Xunit;

namespace FTDTUtil_T
{
    public class TeamDrawTests
    {
        [Fact]
        public void DrawSidesEachUndrawnMatchOnceAndTheServerKeepsIt()
        {
            using (var standIn = new StandIn())
            {
                ServiceClient.Initialize(standIn.ServerName);
                using (var form = new MainFormTeamDraw())
                {
                    form.Show();
                    var events = StandIn.Find<ComboBox>(form, "cbEvents");
                    var tables = StandIn.Find<ComboBox>(form, "cbTables");
                    // Choosing the first event fills cbTables, and the assertion compares each
                    // entry's display text through GetItemText.
                    events.SelectedIndex = 0;
                    Assert.Equal(new[] { "Table of 32", "T16 1/2 (A)", "T16 2/2 (B)", "T16 Rep 1/2 (C)", "User-selected bouts" },
                        tables.Items.Cast<object>().Select(tables.GetItemText));

                    // Index 3 is "T16 Rep 1/2 (C)". Its two matches show "Undetermined" in the
                    // second column until their sides are drawn.
                    tables.SelectedIndex = 3;
                    // Cast and Select are deferred, so rows re-reads the ListView's current items
                    // at each later assertion instead of keeping a snapshot.
                    var rows = StandIn.Find<ListView>(form, "lvMatches").Items.Cast<ListViewItem>();
                    Assert.Equal(new[] { "Peru vs Lakeshore FC", "Chile vs Northside Fencing Club" }, rows.Select(r => r.Text));
                    Assert.All(rows, r => Assert.Equal("Undetermined", r.SubItems[1].Text));

                    // Another event, with no round to draw yet, takes the listed matches away.
                    events.SelectedIndex = 1;
                    Assert.Empty(rows);
                    StandIn.Find<Button>(form, "butDraw").PerformClick();
                    // Pressing Draw while no matches are listed must leave every match queried
                    // here undrawn on the server.
                    Assert.All(ServiceClient.GetTeamDrawMatches(251, 2501, 8), m => Assert.False(m.DidDraw));
                    events.SelectedIndex = 0;
                    tables.SelectedIndex = 3;

                    StandIn.Find<Button>(form, "butDraw").PerformClick();
                    var drawn = ServiceClient.GetTeamDrawMatches(251, 2501, 8);
                    Assert.All(drawn, m => Assert.True(m.DidDraw));
                    // The name expected in the second column is the right team when RightIs123 is
                    // set, otherwise the left team, in the server's match order.
                    var firsts = drawn.Select(m => m.RightIs123 ? m.TeamRightName : m.TeamLeftName).ToList();
                    Assert.Equal(firsts, rows.Select(r => r.SubItems[1].Text));
                    // The first match's draw result also decides the text of lblLeft1 on the
                    // dual-screen form.
                    Assert.Equal(drawn[0].RightIs123 ? "PER" : "Lakeshore FC",
                        StandIn.Find<Label>(DualScreenTeamSideDrawForm.Instance, "lblLeft1").Text);

                    // Every match is drawn now, so a second Draw sends nothing.
                    StandIn.Find<Button>(form, "butDraw").PerformClick();
                    // Getting the same names again shows that the second Draw left the drawn sides
                    // unchanged.
                    Assert.Equal(firsts, ServiceClient.GetTeamDrawMatches(251, 2501, 8).Select(m => m.RightIs123 ? m.TeamRightName : m.TeamLeftName));
                    form.Close();
                }
            }
        }

        [Fact]
        public void OkKeepsTheTickedMatchesAndNoneTickedCountsAsCancel()
        {
            using (var standIn = new StandIn())
            {
                ServiceClient.Initialize(standIn.ServerName);
                // As the table list's last entry loads them: every match of the round.
                var matches = ServiceClient.GetTeamDrawMatches(251, 0, 0);
                using (var dialog = new SelectTeamBoutsForSideDrawForm(matches, "Rep16"))
                {
                    dialog.Show();
                    var list = StandIn.Find<ListView>(dialog, "lstBouts");
                    // Six rows are listed at first. After chkShowCompleted is ticked, Select All
                    // ticks seven rows and the first row reads "Table of 32".
                    Assert.Equal(6, list.Items.Count);
                    StandIn.Find<CheckBox>(dialog, "chkShowCompleted").Checked = true;
                    Assert.Equal("Table of 32", list.Items[0].Text);
                    StandIn.Find<Button>(dialog, "butSelNone").PerformClick();
                    Assert.Empty(list.CheckedItems);
                    StandIn.Find<Button>(dialog, "butSelAll").PerformClick();
                    Assert.Equal(7, list.CheckedItems.Count);
                    StandIn.Find<Button>(dialog, "butSelNone").PerformClick();
                    list.Items[1].Checked = true;
                    list.Items[5].Checked = true;
                    StandIn.Find<Button>(dialog, "butOk").PerformClick();

                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    // Ticking rows 1 and 5 and pressing OK leaves only the matches with IDs 2 and
                    // 6 in the caller's own list.
                    Assert.Equal(new long[] { 2, 6 }, matches.Select(m => m.ID));
                }

                // This dialog is given the list that was already trimmed. With nothing ticked, OK
                // gives Cancel and empties the list.
                using (var dialog = new SelectTeamBoutsForSideDrawForm(matches, "Rep16"))
                {
                    dialog.Show();
                    StandIn.Find<Button>(dialog, "butSelNone").PerformClick();
                    StandIn.Find<Button>(dialog, "butOk").PerformClick();

                    Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
                    Assert.Empty(matches);
                }
            }
        }
    }
}
