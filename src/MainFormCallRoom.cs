/*
 * Lets an operator pick a tournament, then one of today's running events, then a group of bouts,
 * and pushes each choice to the shared DualScreenCallRoomForm instance that drives the call-room
 * displays. Picking an item in one combo box clears and reloads the boxes below it through their
 * SelectedIndexChanged handlers, so tournament, event and bout lists always cascade in that order.
 * m_selTourn and m_selEvent carry the current choices between handlers. A one-minute timer reloads
 * the bout groups for the chosen event, and the Prev/Next buttons step through the groups, moving
 * to the other event when exactly two events are listed.
 */
using FencingTime.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FTDTUtil
{
    public class MainFormCallRoom : Form
    {
        /// <summary>
        /// Shown in txtLeftStrips when the form is built and overwritten with the box's raw text
        /// when that box loses focus.
        /// </summary>
        [FTPreference("General", "LeftStrips")]
        static string s_leftStrips = "";

        [FTPreference("General", "RightStrips")]
        static string s_rightStrips = "";

        #region Properties

        /// <summary>
        /// Normalizes the raw text into strip names: " 1,2;;3 " becomes ["1","2","3"], because
        /// empty pieces are dropped; spaces inside pieces stay, so "1, 2" gives ["1"," 2"].
        /// </summary>
        public static string[] LeftStrips
        {
            get { return s_leftStrips.Trim().ToLower().Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        public static string[] RightStrips
        {
            get { return s_rightStrips.Trim().ToLower().Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        #endregion // Properties

        /// <summary>
        /// Current selections, set by the combo-box handlers; both must be non-null before the
        /// timer reloads bouts.
        /// </summary>
        FencingTime.Api.v1.Tournament m_selTourn;
        FencingTime.Api.v1.Event m_selEvent;

        public MainFormCallRoom()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            var ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text = string.Format("Fencing Time DT Utilities - Call Room v{0}.{1}", VersionFormatter.Format(ver), ver.Revision);

            txtLeftStrips.Text = s_leftStrips;
            txtRightStrips.Text = s_rightStrips;
        }

        #region Form Handlers

        /// <summary>
        /// Shows the display form first, so the selections made by the tournament reload below
        /// reach it.
        /// </summary>
        private void MainFormCallRoom_Load(object sender, EventArgs e)
        {
            // Open the two displays
            var f = DualScreenCallRoomForm.Instance;
            if (f != null)
                f.Show();

            butRefreshTourn_Click(null, null);
        }

        /// <summary>
        /// Closes the display form together with this one.
        /// </summary>
        private void MainFormCallRoom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close the two displays
            var f = DualScreenCallRoomForm.Instance;
            if (f != null)
                f.Close();
        }

        private void txtLeftStrips_Leave(object sender, EventArgs e)
        {
            s_leftStrips = txtLeftStrips.Text;
        }

        private void txtRightStrips_Leave(object sender, EventArgs e)
        {
            s_rightStrips = txtRightStrips.Text;
        }

        /// <summary>
        /// Does nothing until both a tournament and an event are selected.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (m_selTourn != null && m_selEvent != null)
            {
                butRefreshBouts_Click(null, null);
                refreshTimer.Enabled = true;
            }
        }

        #endregion // Form Handlers

        /// <summary>
        /// Clears every dependent list before reloading, so no stale event or bouts stay on the
        /// displays.
        /// </summary>
        private void butRefreshTourn_Click(object sender, EventArgs ea)
        {
            Cursor.Current = Cursors.WaitCursor;

            m_selTourn = null;
            cbTournaments.Items.Clear();
            ClearEvents();

            // Get the list of tournaments
            var tournaments = ServiceClient.GetTournaments();

            // Sort the tournaments by descending date
            cbTournaments.Items.AddRange(tournaments.OrderByDescending(t => t.StartDate).ToArray());

            // Selecting the newest tournament fires cbTournaments_SelectedIndexChanged, which
            // loads its events.
            if (tournaments.Count > 0)
                cbTournaments.SelectedIndex = 0;

            Cursor.Current = Cursors.Default;
        }

        private void cbTournaments_Format(object sender, ListControlConvertEventArgs ea)
        {
            var tourn = ea.ListItem as FencingTime.Api.v1.Tournament;
            if (tourn != null)
            {
                ea.Value = tourn.Name;
            }
        }

        private void cbTournaments_SelectedIndexChanged(object sender, EventArgs ea)
        {
            m_selTourn = cbTournaments.SelectedItem as FencingTime.Api.v1.Tournament;
            butRefreshEvents_Click(null, null);
        }

        /// <summary>
        /// Lists only events whose IsToday and IsStarted are true and IsFinished is false.
        /// </summary>
        private void butRefreshEvents_Click(object sender, EventArgs ea)
        {
            ClearEvents();

            if (m_selTourn != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                var events = ServiceClient.GetEvents(m_selTourn.ID);
                Cursor.Current = Cursors.Default;
                foreach (var e in events.Where(e => e.IsToday && e.IsStarted && !e.IsFinished))
                    cbEvents.Items.Add(e);

                // Auto-selects only when exactly one event qualifies; with two or more, the
                // operator chooses.
                if (cbEvents.Items.Count == 1)
                    cbEvents.SelectedIndex = 0;
            }
        }

        private void cbEvents_Format(object sender, ListControlConvertEventArgs ea)
        {
            var evnt = ea.ListItem as FencingTime.Api.v1.Event;
            if (evnt != null)
            {
                ea.Value = EventNameBuilder.BuildEventName(evnt);
            }
        }

        /// <summary>
        /// Clears the old bouts before handing the new event to the display form, then loads the
        /// new bouts and selects the first group.
        /// </summary>
        private void cbEvents_SelectedIndexChanged(object sender, EventArgs ea)
        {
            m_selEvent = cbEvents.SelectedItem as FencingTime.Api.v1.Event;
            ClearBouts();
            if (m_selEvent != null)
            {
                var f = DualScreenCallRoomForm.Instance;
                if (f != null)
                {
                    f.SetEvent(m_selEvent);
                }

                butRefreshBouts_Click(null, null);
                if (cbBoutsAtTime.Items.Count > 0)
                    cbBoutsAtTime.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds one combo entry per start time in the largest table still present for the event;
        /// with bouts of table size 8 and 4 present, only the size-8 bouts are shown.
        /// </summary>
        private void butRefreshBouts_Click(object sender, EventArgs ea)
        {
            // Remember where we are
            var idx = cbBoutsAtTime.SelectedIndex;

            if (m_selEvent != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Fetches call-room bouts for the whole tournament and keeps only those whose
                // EventID matches the chosen event.
                var allBouts = ServiceClient.GetCallRoomBouts(m_selTourn.ID);
                Cursor.Current = Cursors.Default;

                ClearBouts();

                var eventBouts = allBouts.Where(b => b.EventID == m_selEvent.ID).ToList();
                // After the reload, the earlier index is restored if it still exists; with idx 2
                // and only two entries left, nothing is selected.
                if (eventBouts.Any())
                {
                    var curTableSize = eventBouts.OrderByDescending(b => b.TableSize).First().TableSize;
                    // A table of 4 is shown as a single entry holding all its bouts, labelled with
                    // the earliest start time.
                    if (curTableSize == 4)
                    {
                        // Each StartTime must parse with DateTime.Parse, since ordering parses it.
                        var bouts = eventBouts.Where(b => b.TableSize == curTableSize).OrderBy(b => DateTime.Parse(b.StartTime)).ToList();
                        var s = new BoutsAtTime();
                        s.TableSize = curTableSize;
                        s.Time = bouts.First().StartTime;
                        s.Bouts = eventBouts.Where(b => b.TableSize == curTableSize).ToList();
                        cbBoutsAtTime.Items.Add(s);
                    }
                    else
                    {
                        // compose the list of strings of the unique start times
                        var bouts = eventBouts.Where(b => b.TableSize == curTableSize).OrderBy(b => DateTime.Parse(b.StartTime)).ToList();
                        // Groups the remaining table sizes by the exact StartTime string; bouts at
                        // "10:00", "10:00" and "10:20" give two entries, with two bouts and one
                        // bout.
                        var times = bouts.Select(b => b.StartTime).Distinct().ToList();
                        foreach (var time in times)
                        {
                            var s = new BoutsAtTime();
                            s.TableSize = curTableSize;
                            s.Time = time;
                            s.Bouts = bouts.Where(b => b.StartTime == time).ToList();
                            cbBoutsAtTime.Items.Add(s);
                        }
                    }

                    // got to where we were before
                    if (idx != -1 && idx < cbBoutsAtTime.Items.Count)
                        cbBoutsAtTime.SelectedIndex = idx;
                }
            }
            else
                ClearBouts();
        }

        /// <summary>
        /// Labels a bout group by table size: 2 shows as the final, 4 as semifinals, and any other
        /// size shows its number of bouts.
        /// </summary>
        private void cbBoutsAtTime_Format(object sender, ListControlConvertEventArgs ea)
        {
            var b = ea.ListItem as BoutsAtTime;
            if (b != null)
            {
                if (b.TableSize == 2)
                    ea.Value = string.Format("Final at {0}", b.Time);
                else if (b.TableSize == 4)
                    ea.Value = string.Format("Semifinals at {0}", b.Time);
                else
                    ea.Value = string.Format("Table of {0} bouts at {1}", b.TableSize, b.Time);
            }
        }

        /// <summary>
        /// Sends the chosen group to the display form; clearing the list gives a null item, which
        /// is ignored here.
        /// </summary>
        private void cbBoutsAtTime_SelectedIndexChanged(object sender, EventArgs ea)
        {
            // Update the displays
            var b = cbBoutsAtTime.SelectedItem as BoutsAtTime;
            if (b != null)
            {
                var f = DualScreenCallRoomForm.Instance;
                if (f != null)
                    f.SetBouts(b);
            }
        }

        /// <summary>
        /// Also clears the bouts and tells the display form there is no event.
        /// </summary>
        private void ClearEvents()
        {
            m_selEvent = null;
            cbEvents.Items.Clear();

            var f = DualScreenCallRoomForm.Instance;
            if (f != null)
                f.SetEvent(null);

            ClearBouts();
        }

        private void ClearBouts()
        {
            cbBoutsAtTime.Items.Clear();

            var f = DualScreenCallRoomForm.Instance;
            if (f != null)
                f.ClearBouts();
        }

        /// <summary>
        /// At the first group with exactly two events listed, switches to the other event; that
        /// selection reloads the bouts and picks group 0, so the last group is selected here
        /// afterwards.
        /// </summary>
        private void butPrev_Click(object sender, EventArgs e)
        {
            if (cbBoutsAtTime.Items.Count == 0)
                return;

            if (cbBoutsAtTime.SelectedIndex > 0)
            {
                cbBoutsAtTime.SelectedIndex--;
            }
            else
            {
                if (cbEvents.Items.Count == 2)
                {
                    cbEvents.SelectedIndex = (cbEvents.SelectedIndex == 0) ? 1 : 0;
                    if (cbBoutsAtTime.Items.Count > 0)
                    {
                        cbBoutsAtTime.SelectedIndex = cbBoutsAtTime.Items.Count - 1;
                    }
                }
            }
        }

        /// <summary>
        /// At the last group, switching to the other event already selects group 0 through
        /// cbEvents_SelectedIndexChanged; it is set again here.
        /// </summary>
        private void butNext_Click(object sender, EventArgs e)
        {
            if (cbBoutsAtTime.Items.Count == 0)
                return;

            if (cbBoutsAtTime.SelectedIndex < cbBoutsAtTime.Items.Count - 1)
            {
                cbBoutsAtTime.SelectedIndex++;
            }
            else
            {
                if (cbEvents.Items.Count == 2)
                {
                    cbEvents.SelectedIndex = (cbEvents.SelectedIndex == 0) ? 1 : 0;
                    if (cbBoutsAtTime.Items.Count > 0)
                    {
                        cbBoutsAtTime.SelectedIndex = 0;
                    }
                }
            }

        }

        /// <summary>
        /// Keeps this form above other windows while the box is checked.
        /// </summary>
        private void chkTopmost_CheckedChanged(object sender, EventArgs e)
        {
            TopMost = chkTopmost.Checked;
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private ComboBox cbTournaments;
        private ComboBox cbEvents;
        private Label label2;
        private Button butRefreshTourn;
        private ComboBox cbBoutsAtTime;
        private Label label5;
        private Label label3;
        private TextBox txtLeftStrips;
        private TextBox txtRightStrips;
        private Label label4;
        private Button butRefreshBouts;
        private Button butRefreshEvents;
        /// <summary>
        /// Enabled in InitializeComponent with a 60000 ms interval, so it ticks once a minute from
        /// the start.
        /// </summary>
        private Timer refreshTimer;
        private Button butPrev;
        private Button butNext;
        private Label label6;
        private CheckBox chkTopmost;

        /// <summary>
        /// Frees the components container, which owns refreshTimer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormCallRoom));
            this.label1 = new Label();
            this.cbTournaments = new ComboBox();
            this.cbEvents = new ComboBox();
            this.label2 = new Label();
            this.butRefreshTourn = new Button();
            this.cbBoutsAtTime = new ComboBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.txtLeftStrips = new TextBox();
            this.txtRightStrips = new TextBox();
            this.label4 = new Label();
            this.butRefreshBouts = new Button();
            this.butRefreshEvents = new Button();
            this.refreshTimer = new Timer(this.components);
            this.butPrev = new Button();
            this.butNext = new Button();
            this.label6 = new Label();
            this.chkTopmost = new CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbTournaments
            // 
            this.cbTournaments.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTournaments.FormattingEnabled = true;
            resources.ApplyResources(this.cbTournaments, "cbTournaments");
            this.cbTournaments.Name = "cbTournaments";
            this.cbTournaments.SelectedIndexChanged += new EventHandler(this.cbTournaments_SelectedIndexChanged);
            this.cbTournaments.Format += new ListControlConvertEventHandler(this.cbTournaments_Format);
            // 
            // cbEvents
            // 
            this.cbEvents.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEvents.FormattingEnabled = true;
            resources.ApplyResources(this.cbEvents, "cbEvents");
            this.cbEvents.Name = "cbEvents";
            this.cbEvents.SelectedIndexChanged += new EventHandler(this.cbEvents_SelectedIndexChanged);
            this.cbEvents.Format += new ListControlConvertEventHandler(this.cbEvents_Format);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // butRefreshTourn
            // 
            resources.ApplyResources(this.butRefreshTourn, "butRefreshTourn");
            this.butRefreshTourn.Name = "butRefreshTourn";
            this.butRefreshTourn.UseVisualStyleBackColor = true;
            this.butRefreshTourn.Click += new EventHandler(this.butRefreshTourn_Click);
            // 
            // cbBoutsAtTime
            // 
            this.cbBoutsAtTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBoutsAtTime.FormattingEnabled = true;
            resources.ApplyResources(this.cbBoutsAtTime, "cbBoutsAtTime");
            this.cbBoutsAtTime.Name = "cbBoutsAtTime";
            this.cbBoutsAtTime.SelectedIndexChanged += new EventHandler(this.cbBoutsAtTime_SelectedIndexChanged);
            this.cbBoutsAtTime.Format += new ListControlConvertEventHandler(this.cbBoutsAtTime_Format);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtLeftStrips
            // 
            resources.ApplyResources(this.txtLeftStrips, "txtLeftStrips");
            this.txtLeftStrips.Name = "txtLeftStrips";
            this.txtLeftStrips.Leave += new EventHandler(this.txtLeftStrips_Leave);
            // 
            // txtRightStrips
            // 
            resources.ApplyResources(this.txtRightStrips, "txtRightStrips");
            this.txtRightStrips.Name = "txtRightStrips";
            this.txtRightStrips.Leave += new EventHandler(this.txtRightStrips_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // butRefreshBouts
            // 
            resources.ApplyResources(this.butRefreshBouts, "butRefreshBouts");
            this.butRefreshBouts.Name = "butRefreshBouts";
            this.butRefreshBouts.UseVisualStyleBackColor = true;
            this.butRefreshBouts.Click += new EventHandler(this.butRefreshBouts_Click);
            // 
            // butRefreshEvents
            // 
            resources.ApplyResources(this.butRefreshEvents, "butRefreshEvents");
            this.butRefreshEvents.Name = "butRefreshEvents";
            this.butRefreshEvents.UseVisualStyleBackColor = true;
            this.butRefreshEvents.Click += new EventHandler(this.butRefreshEvents_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 60000;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            // 
            // butPrev
            // 
            resources.ApplyResources(this.butPrev, "butPrev");
            this.butPrev.Name = "butPrev";
            this.butPrev.UseVisualStyleBackColor = true;
            this.butPrev.Click += new EventHandler(this.butPrev_Click);
            // 
            // butNext
            // 
            resources.ApplyResources(this.butNext, "butNext");
            this.butNext.Name = "butNext";
            this.butNext.UseVisualStyleBackColor = true;
            this.butNext.Click += new EventHandler(this.butNext_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // chkTopmost
            // 
            resources.ApplyResources(this.chkTopmost, "chkTopmost");
            this.chkTopmost.Name = "chkTopmost";
            this.chkTopmost.UseVisualStyleBackColor = true;
            this.chkTopmost.CheckedChanged += new EventHandler(this.chkTopmost_CheckedChanged);
            // 
            // MainFormCallRoom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkTopmost);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.butNext);
            this.Controls.Add(this.butPrev);
            this.Controls.Add(this.butRefreshEvents);
            this.Controls.Add(this.txtRightStrips);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLeftStrips);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbBoutsAtTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.butRefreshBouts);
            this.Controls.Add(this.butRefreshTourn);
            this.Controls.Add(this.cbEvents);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbTournaments);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFormCallRoom";
            this.FormClosing += new FormClosingEventHandler(this.MainFormCallRoom_FormClosing);
            this.Load += new EventHandler(this.MainFormCallRoom_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // Designer
    }
}
