/*
 * Lets the user pick a tournament, then a started but unfinished relay event, then one table (or a
 * hand-picked set of bouts), and randomly draws which team of each match takes the 1-2-3 side. The
 * selections cascade: each combo's change handler clears everything below it, reloads it from
 * ServiceClient and, when there is exactly one choice or a list was just filled, selects the next
 * level automatically. A draw is sent to the server first and marked done locally only if that
 * succeeds. Results appear in the grid and, when the DualScreenTeamSideDrawForm singleton exists,
 * on that display, with a short flip animation for newly drawn matches.
 */
using FencingTime.Api.v1;
using FencingTime.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FTDTUtil
{
    public partial class MainFormTeamDraw : Form
    {
        #region Member Variables

        private Tournament m_selTourn = null;
        private FencingTime.Api.v1.Event m_selEvent = null;
        private TeamDrawMatchSet m_selMatchSet = null;
        /// <summary>
        /// Matches of the current table or bout selection, in grid order; position in this list
        /// plus one is the slot number RefreshMatchGrid uses on the draw display.
        /// </summary>
        private List<TeamDrawTeamMatch> m_selMatches = new List<TeamDrawTeamMatch>();

        #endregion Member Variables

        public MainFormTeamDraw()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = string.Format("Fencing Time DT Utilities - Team Draw v{0}.{1}",
                VersionFormatter.Format(version), version.Revision);
        }

        /// <summary>
        /// Clears the display, then rebuilds one grid row per match and repaints every drawn match
        /// on the display. When RightIs123 is true the right team goes in the 123 column and in the
        /// display's left slot. Example: right team A, left team B, RightIs123 true gives the row
        /// "A vs B", 123 = A, 456 = B, and A on the left at that slot.
        /// </summary>
        private void RefreshMatchGrid()
        {
            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            if (drawForm != null)
                drawForm.ClearDraw();

            lvMatches.Items.Clear();
            // Counts every match, drawn or not, so display slot numbers stay aligned with grid
            // rows; undrawn matches leave their slot empty after ClearDraw.
            int loc = 1;
            foreach (TeamDrawTeamMatch match in m_selMatches)
            {
                var lvi = new ListViewItem(string.Format("{0} vs {1}", match.TeamRightName, match.TeamLeftName));

                if (match.DidDraw)
                {
                    lvi.SubItems.Add(match.RightIs123 ? match.TeamRightName : match.TeamLeftName);
                    lvi.SubItems.Add(match.RightIs123 ? match.TeamLeftName : match.TeamRightName);

                    if (drawForm != null)
                    {
                        drawForm.SetLeftTeam(loc, match.RightIs123 ? match.TeamRightName : match.TeamLeftName,
                            match.RightIs123 ? match.TeamRightCountry : match.TeamLeftCountry);
                        drawForm.SetRightTeam(loc, match.RightIs123 ? match.TeamLeftName : match.TeamRightName,
                            match.RightIs123 ? match.TeamLeftCountry : match.TeamRightCountry);
                    }
                }
                else
                {
                    lvi.SubItems.Add("Undetermined");
                    lvi.SubItems.Add("Undetermined");
                }
                lvMatches.Items.Add(lvi);
                loc++;
            }
        }

        #region Callbacks

        private void MainFormTeamDraw_Load(object sender, System.EventArgs e)
        {
            // Loads the tournament list, which cascades through the selection handlers before the
            // display form is shown with no event.
            butRefreshTourn_Click(null, null);

            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            if (drawForm != null)
            {
                drawForm.SetEvent(null);
                drawForm.Show();
            }
        }

        /// <summary>
        /// Resets every selection level and reloads tournaments, newest start date first.
        /// </summary>
        private void butRefreshTourn_Click(object sender, System.EventArgs ea)
        {
            Cursor.Current = Cursors.WaitCursor;

            cbTournaments.Items.Clear();
            cbEvents.Items.Clear();
            cbTables.Items.Clear();
            lvMatches.Items.Clear();

            m_selTourn = null;
            m_selEvent = null;
            m_selMatchSet = null;
            m_selMatches.Clear();

            List<Tournament> tournaments = ServiceClient.GetTournaments();
            cbTournaments.Items.AddRange((
                from t in tournaments
                orderby t.StartDate descending
                select t).ToArray());
            // The combo was just cleared, so setting index 0 raises SelectedIndexChanged and loads
            // that tournament's events; with no tournaments nothing further loads.
            if (tournaments.Count > 0)
                cbTournaments.SelectedIndex = 0;

            Cursor.Current = Cursors.Default;
        }

        private void cbTournaments_Format(object sender, ListControlConvertEventArgs ea)
        {
            Tournament tourn = ea.ListItem as Tournament;
            if (tourn != null)
                ea.Value = tourn.Name;
        }

        private void cbTournaments_SelectedIndexChanged(object sender, System.EventArgs ea)
        {
            m_selTourn = cbTournaments.SelectedItem as Tournament;
            butRefreshEvents_Click(null, null);
        }

        private void butRefreshEvents_Click(object sender, System.EventArgs ea)
        {
            Cursor.Current = Cursors.WaitCursor;

            cbEvents.Items.Clear();
            cbTables.Items.Clear();
            lvMatches.Items.Clear();

            m_selEvent = null;
            m_selMatchSet = null;
            m_selMatches.Clear();

            if (m_selTourn != null)
            {
                // Only events that are started, not finished and have TeamType "Relay" are
                // offered.
                foreach (FencingTime.Api.v1.Event evt in ServiceClient.GetEvents(m_selTourn.ID)
                    .Where(e => e.IsStarted && !e.IsFinished && e.TeamType == "Relay"))
                {
                    cbEvents.Items.Add(evt);
                }

                // Auto-selects only when there is exactly one candidate; with several, the user
                // must choose, and with none the combo stays empty.
                if (cbEvents.Items.Count == 1)
                    cbEvents.SelectedIndex = 0;
            }

            // Blanks the display because no event is selected at this point.
            butClearDraw_Click(null, null);

            Cursor.Current = Cursors.Default;
        }

        private void cbEvents_Format(object sender, ListControlConvertEventArgs ea)
        {
            FencingTime.Api.v1.Event evt = ea.ListItem as FencingTime.Api.v1.Event;
            if (evt != null)
                ea.Value = EventNameBuilder.BuildEventName(evt);
        }

        private void cbEvents_SelectedIndexChanged(object sender, System.EventArgs ea)
        {
            Cursor.Current = Cursors.WaitCursor;

            m_selEvent = cbEvents.SelectedItem as FencingTime.Api.v1.Event;
            cbTables.Items.Clear();
            lvMatches.Items.Clear();
            m_selMatchSet = null;
            m_selMatches.Clear();

            if (m_selEvent != null)
            {
                m_selMatchSet = ServiceClient.GetTeamDrawMatchSet(m_selEvent.ID);
                if (m_selMatchSet != null)
                {
                    // After the tables, a plain string item is appended; cbTables_Format leaves
                    // its text as is and cbTables_SelectedIndexChanged treats it as the
                    // hand-picked bouts choice.
                    cbTables.Items.AddRange(m_selMatchSet.Tables);
                    cbTables.Items.Add("User-selected bouts");
                }
            }

            butClearDraw_Click(null, null);

            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            // The display is given the new event, or null when the selection was cleared.
            if (drawForm != null)
                drawForm.SetEvent(m_selEvent);

            Cursor.Current = Cursors.Default;
        }

        private void cbTables_Format(object sender, ListControlConvertEventArgs ea)
        {
            TeamDrawTreeTable table = ea.ListItem as TeamDrawTreeTable;
            if (table != null)
            {
                // An ElimType starting with "Rep" gets a name from TreeTableNameBuilder; any other
                // type shows the size, e.g. TableSize 16 gives "Table(s) of 16".
                if (m_selMatchSet.ElimType.StartsWith("Rep", StringComparison.Ordinal))
                    ea.Value = TreeTableNameBuilder.BuildLongName(table, m_selMatchSet.ElimType);
                else
                    ea.Value = "Table(s) of " + table.TableSize;
            }
        }

        private void cbTables_SelectedIndexChanged(object sender, System.EventArgs ea)
        {
            TeamDrawTreeTable table = cbTables.SelectedItem as TeamDrawTreeTable;
            // A null cast means the string item was chosen: all matches of the round are fetched
            // with tree ID and table size of zero and shown in the selection dialog.
            if (table == null)
            {
                // Showing select teams form.
                List<TeamDrawTeamMatch> matches = ServiceClient.GetTeamDrawMatches(m_selMatchSet.RoundID, 0L, 0);

                using (var selectTeamsForm = new SelectTeamBoutsForSideDrawForm(matches, m_selMatchSet.ElimType))
                {
                    // Only OK replaces the selection, and it keeps the same list object the dialog
                    // was given; on cancel the previous selection stays and the grid is still
                    // rebuilt.
                    if (selectTeamsForm.ShowDialog() == DialogResult.OK)
                        m_selMatches = matches;
                }
            }
            else
            {
                m_selMatches = ServiceClient.GetTeamDrawMatches(
                    m_selMatchSet.RoundID, table.TreeID, table.TableSize);
            }

            RefreshMatchGrid();
        }

        /// <summary>
        /// Draws only matches not yet drawn, so pressing again after a full draw does nothing and
        /// earlier results are kept.
        /// </summary>
        private void butDraw_Click(object sender, System.EventArgs e)
        {
            var undrawnMatches = m_selMatches.Where(m => !m.DidDraw).ToList();
            if (undrawnMatches.Any())
            {
                foreach (TeamDrawTeamMatch match in undrawnMatches)
                    match.RightIs123 = RandomNumber.Next(2) == 0;

                Cursor.Current = Cursors.WaitCursor;
                // The server is updated before DidDraw is set; on failure the matches stay
                // undrawn, so the next press flips them again.
                bool updated = ServiceClient.SetTeamDrawSides(m_selMatchSet.RoundID, undrawnMatches);
                Cursor.Current = Cursors.Default;

                if (updated)
                {
                    foreach (TeamDrawTeamMatch match in undrawnMatches)
                        match.DidDraw = true;

                    AnimateDraw(undrawnMatches);

                    // Runs after the animation to repaint the display with every drawn match,
                    // earlier ones included, at grid slot numbers.
                    RefreshMatchGrid();
                }
                else
                {
                    MessageBox.Show(this, "Unable to connect to the server.  Please try drawing again.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// For each match, swaps the two teams ten times with 100 ms pauses, then shows the drawn
        /// sides. The pauses run on the calling thread, so three matches take about six seconds.
        /// Slot numbers here count only the matches passed in, not grid positions.
        /// </summary>
        private void AnimateDraw(List<TeamDrawTeamMatch> matches)
        {
            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            if (drawForm != null)
            {
                drawForm.ClearDraw();

                int loc = 1;
                foreach (TeamDrawTeamMatch match in matches)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        drawForm.SetLeftTeam(loc, match.TeamLeftName, match.TeamLeftCountry);
                        drawForm.SetRightTeam(loc, match.TeamRightName, match.TeamRightCountry);

                        Thread.Sleep(100);

                        drawForm.SetLeftTeam(loc, match.TeamRightName, match.TeamRightCountry);
                        drawForm.SetRightTeam(loc, match.TeamLeftName, match.TeamLeftCountry);

                        Thread.Sleep(100);
                    }

                    drawForm.SetLeftTeam(loc, match.RightIs123 ? match.TeamRightName : match.TeamLeftName,
                        match.RightIs123 ? match.TeamRightCountry : match.TeamLeftCountry);
                    drawForm.SetRightTeam(loc, match.RightIs123 ? match.TeamLeftName : match.TeamRightName,
                        match.RightIs123 ? match.TeamLeftCountry : match.TeamRightCountry);

                    loc++;
                }
            }
        }

        /// <summary>
        /// Sends the current event to the display and repaints the grid and the display; it does
        /// nothing when no display form exists.
        /// </summary>
        private void butRefreshDraw_Click(object sender, EventArgs e)
        {
            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            if (drawForm != null)
            {
                drawForm.SetEvent(m_selEvent);
                RefreshMatchGrid();
            }
        }

        /// <summary>
        /// Blanks the display's event and draw only; the grid, the selections and the stored draw
        /// results are kept.
        /// </summary>
        private void butClearDraw_Click(object sender, EventArgs e)
        {
            DualScreenTeamSideDrawForm drawForm = DualScreenTeamSideDrawForm.Instance;
            if (drawForm != null)
            {
                drawForm.SetEvent(null);
                drawForm.ClearDraw();
            }
        }

        #endregion Callbacks
    }
}
