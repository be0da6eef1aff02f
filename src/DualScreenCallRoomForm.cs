/*
 * Shows up to four call-room bouts in each of two columns under a title made of the event name and
 * round, as a single form reached through Instance. SetEvent should run before SetBouts, which
 * builds the title from the stored event. SetBouts then places each bout in the slot that matches
 * its strip in the left or right strip lists read from MainFormCallRoom. Closing the form clears
 * the cached instance, so the next access builds a new one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FencingTime.Api.v1;

namespace FTDTUtil
{
    public partial class DualScreenCallRoomForm : Form
    {
        // ===== SINGLETON INSTANCE =====
        private static DualScreenCallRoomForm s_instance;
        public static DualScreenCallRoomForm Instance
        {
            get
            {
                if (s_instance == null) s_instance = new DualScreenCallRoomForm();
                return s_instance;
            }
        }

        private DualScreenCallRoomForm()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
            //Correct panelBouts location for current size
            int lOffset = (this.Bounds.Width - panelBouts.Width) / 2;
            // Centers panelBouts horizontally. A 1920-wide form with a 1600-wide panel gives (1920
            // − 1600) / 2 = 160, and a panel wider than the form is pinned to 0.
            if (lOffset < 0) lOffset = 0;
            panelBouts.Location = new System.Drawing.Point(lOffset, panelBouts.Location.Y);
            // The arrays are filled after InitializeComponent, in the order the controls were
            // added to their flow panels; SetBouts and ClearBouts address controls by these slots.
            m_leftBoutCtls[0] = boutLeft1;
            m_leftBoutCtls[1] = boutLeft2;
            m_leftBoutCtls[2] = boutLeft3;
            m_leftBoutCtls[3] = boutLeft4;
            m_rightBoutCtls[0] = boutRight1;
            m_rightBoutCtls[1] = boutRight2;
            m_rightBoutCtls[2] = boutRight3;
            m_rightBoutCtls[3] = boutRight4;
        }

        private void DualScreenCallRoomForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            s_instance = null;
        }

        public void SetEvent(Event ev)
        {
            m_event = ev;
            if (ev == null)
                lblEventName.Text = "";
            else
                lblEventName.Text = EventNameBuilder.BuildEventName(ev);
        }

        public void SetBouts(BoutsAtTime bat)
        {
            string round;
            // TableSize 2 reads "Final", 4 reads "Semifinals", and any other size such as 16 reads
            // "Table of 16".
            if (bat.TableSize == 2)
                round = "Final";
            else if (bat.TableSize == 4)
                round = "Semifinals";
            else round = "Table of " + bat.TableSize;
            lblEventName.Text = $"{EventNameBuilder.BuildEventName(m_event)} - {round}";
            // First hide all bout controls
            for (int i = 0; i < m_leftBoutCtls.Length; i++)
            {
                // Controls that receive no bout below stay hidden.
                m_leftBoutCtls[i].Visible = false;
                m_rightBoutCtls[i].Visible = false;
            }
            //For tables of 4, all bouts are displayed on the left screen, left aligned
            //   and we ignore the Left/Right strip configuration
            if (bat.TableSize == 4)
            {
                // Bouts fill left slots in their own order; bouts whose strip is not in the left
                // list are skipped.
                int boutCtlIndex = 0;
                foreach (var bout in bat.Bouts)
                {
                    // Each entry is trimmed and has its dashes removed, then it is compared with
                    // the lowercased StripNum. The entry itself is not lowercased, so "-a3"
                    // matches strip "A3" and passes true for the leading dash and false for the
                    // trailing one.
                    string strip = MainFormCallRoom.LeftStrips.Select(s => s.Trim()).FirstOrDefault(s => s.Replace("-", "") == bout.StripNum.ToLower());
                    if (strip != null)
                    {
                        m_leftBoutCtls[boutCtlIndex].SetBout(bout, strip.StartsWith("-", StringComparison.Ordinal), strip.EndsWith("-", StringComparison.Ordinal));
                        boutCtlIndex++;
                    }
                }
            }
            else
            {
                // We need to display the bouts based on the strip order (which is based on the Left/Right strip selections)
                int boutCtlIndex = 0;
                // Slots follow the configured strip order with at most four per column; strips
                // with no bout, and matches beyond the fourth, are skipped.
                foreach (string stripEdit in MainFormCallRoom.LeftStrips)
                {
                    string strip = stripEdit.Trim();
                    // Find the bout for this strip
                    CallRoomBout bout = bat.Bouts.FirstOrDefault(b => b.StripNum.ToLower() == strip.Replace("-", ""));
                    if (bout != null && boutCtlIndex < m_leftBoutCtls.Length)
                    {
                        m_leftBoutCtls[boutCtlIndex].SetBout(bout, strip.StartsWith("-", StringComparison.Ordinal), strip.EndsWith("-", StringComparison.Ordinal));
                        boutCtlIndex++;
                    }
                }
                // Set the right columns.
                boutCtlIndex = 0;
                foreach (string stripEdit in MainFormCallRoom.RightStrips)
                {
                    string strip = stripEdit.Trim();
                    // Find the bout for this strip
                    CallRoomBout bout = bat.Bouts.FirstOrDefault(b => b.StripNum.ToLower() == strip.Replace("-", ""));
                    if (bout != null && boutCtlIndex < m_rightBoutCtls.Length)
                    {
                        m_rightBoutCtls[boutCtlIndex].SetBout(bout, strip.StartsWith("-", StringComparison.Ordinal), strip.EndsWith("-", StringComparison.Ordinal));
                        boutCtlIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Passes a null bout to all eight controls; the title and visibility are left unchanged.
        /// </summary>
        public void ClearBouts()
        {
            for (int i = 0; i < m_leftBoutCtls.Length; i++)
            {
                m_leftBoutCtls[i].SetBout(null, false, false);
                m_rightBoutCtls[i].SetBout(null, false, false);
            }
        }

        private Event m_event;
        /// <summary>
        /// Loops over the left array also index the right one, so both arrays must keep the same
        /// length.
        /// </summary>
        private readonly CallRoomBoutControl[] m_leftBoutCtls = new CallRoomBoutControl[4];
        private readonly CallRoomBoutControl[] m_rightBoutCtls = new CallRoomBoutControl[4];
    }
}
