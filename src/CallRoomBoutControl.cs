using System.Drawing;
using System.Windows.Forms;
using FencingTime.Api.v1;

namespace FTDTUtil
{
    /// <summary>
    /// One bout on the call-room screen: the strip number, then both fencers with their countries.
    /// A bar at the leading or trailing edge marks a strip written with a "-" before or after it.
    /// </summary>
    public class CallRoomBoutControl : UserControl
    {
        private readonly Label lblStrip = new Label();
        private readonly Label lblLeftFencer = new Label();
        private readonly Label lblRightFencer = new Label();
        private readonly Panel panelLeadingEdge = new Panel();
        private readonly Panel panelTrailingEdge = new Panel();

        public CallRoomBoutControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the control and shows it. A null bout empties it and leaves Visible as it is.
        /// </summary>
        public void SetBout(CallRoomBout bout, bool leadingEdge, bool trailingEdge)
        {
            panelLeadingEdge.Visible = bout != null && leadingEdge;
            panelTrailingEdge.Visible = bout != null && trailingEdge;
            if (bout == null)
            {
                lblStrip.Text = "";
                lblLeftFencer.Text = "";
                lblRightFencer.Text = "";
                return;
            }

            lblStrip.Text = bout.StripNum;
            lblLeftFencer.Text = FencerText(bout.FencerLeftName, bout.FencerLeftCountry);
            lblRightFencer.Text = FencerText(bout.FencerRightName, bout.FencerRightCountry);
            Visible = true;
        }

        private static string FencerText(string name, string country)
        {
            return string.IsNullOrEmpty(country) ? name : string.Format("{0} ({1})", name, country);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblStrip.Name = "lblStrip";
            lblStrip.Dock = DockStyle.Left;
            lblStrip.Width = 90;
            lblStrip.Font = new Font(Font.FontFamily, 28F, FontStyle.Bold);
            lblStrip.TextAlign = ContentAlignment.MiddleCenter;
            foreach (var lbl in new[] { lblLeftFencer, lblRightFencer })
            {
                lbl.Dock = DockStyle.Top;
                lbl.Height = 45;
                lbl.Font = new Font(Font.FontFamily, 16F);
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lbl.AutoEllipsis = true;
            }
            lblLeftFencer.Name = "lblLeftFencer";
            lblRightFencer.Name = "lblRightFencer";
            foreach (var edge in new[] { panelLeadingEdge, panelTrailingEdge })
            {
                edge.Width = 12;
                edge.BackColor = Color.Firebrick;
                edge.Visible = false;
            }
            panelLeadingEdge.Name = "panelLeadingEdge";
            panelLeadingEdge.Dock = DockStyle.Left;
            panelTrailingEdge.Name = "panelTrailingEdge";
            panelTrailingEdge.Dock = DockStyle.Right;
            // Docking runs from the last control added, so the edge bars lie outermost.
            Controls.Add(lblRightFencer);
            Controls.Add(lblLeftFencer);
            Controls.Add(lblStrip);
            Controls.Add(panelTrailingEdge);
            Controls.Add(panelLeadingEdge);
            ResumeLayout(false);
        }
    }
}
