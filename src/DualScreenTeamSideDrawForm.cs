/*
 * A single window that shows a draw as two columns of sixteen slots each, where each slot shows
 * one team's country or name. Instance creates the form on first use and hands back that same
 * object until it is closed; closing clears the cached reference, so the next access builds a new
 * one. The constructor puts the designer's labels into two arrays, where index n-1 holds row n,
 * and then centers the draw panel. ClearDraw blanks every slot and removes its border. SetLeftTeam
 * and SetRightTeam each fill one row and repaint it at once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTDTUtil
{
    public class DualScreenTeamSideDrawForm : Form
    {
        /// <summary>
        /// The cached form; the FormClosed handler sets it back to null.
        /// </summary>
        private static DualScreenTeamSideDrawForm s_instance;
        public static DualScreenTeamSideDrawForm Instance
        {
            get
            {
                // Because closing resets the field, a closed form is never handed out again; a
                // fresh one is built instead.
                if (s_instance == null)
                {
                    s_instance = new DualScreenTeamSideDrawForm();
                }
                return s_instance;
            }
        }

        /// <summary>
        /// Index 0 holds row 1. Both arrays must keep the same length, because ClearDraw uses the
        /// left array's length to index both.
        /// </summary>
        private Label[] m_leftTeams = new Label[16];
        private Label[] m_rightTeams = new Label[16];

        private DualScreenTeamSideDrawForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the controls it receives already exist.
            FontFixer.FixFonts(this);

            // Populate the label arrays for easy access
            m_leftTeams[0] = lblLeft1;
            m_leftTeams[1] = lblLeft2;
            m_leftTeams[2] = lblLeft3;
            m_leftTeams[3] = lblLeft4;
            m_leftTeams[4] = lblLeft5;
            m_leftTeams[5] = lblLeft6;
            m_leftTeams[6] = lblLeft7;
            m_leftTeams[7] = lblLeft8;
            m_leftTeams[8] = lblLeft9;
            m_leftTeams[9] = lblLeft10;
            m_leftTeams[10] = lblLeft11;
            m_leftTeams[11] = lblLeft12;
            m_leftTeams[12] = lblLeft13;
            m_leftTeams[13] = lblLeft14;
            m_leftTeams[14] = lblLeft15;
            m_leftTeams[15] = lblLeft16;
            m_rightTeams[0] = lblRight1;
            m_rightTeams[1] = lblRight2;
            m_rightTeams[2] = lblRight3;
            m_rightTeams[3] = lblRight4;
            m_rightTeams[4] = lblRight5;
            m_rightTeams[5] = lblRight6;
            m_rightTeams[6] = lblRight7;
            m_rightTeams[7] = lblRight8;
            m_rightTeams[8] = lblRight9;
            m_rightTeams[9] = lblRight10;
            m_rightTeams[10] = lblRight11;
            m_rightTeams[11] = lblRight12;
            m_rightTeams[12] = lblRight13;
            m_rightTeams[13] = lblRight14;
            m_rightTeams[14] = lblRight15;
            m_rightTeams[15] = lblRight16;

            // Center the draw in the middle of the display
            int baseLeft = (this.Bounds.Width - panelDraw.Width) / 2;
            // Worked once, from the form's size at construction: a 1920-wide form with a 1200-wide
            // panel gives a left edge of 360. The vertical position is kept.
            panelDraw.Location = new Point(baseLeft, panelDraw.Location.Y);
        }

        private void DualScreenTeamSideDrawForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the next Instance access create a new form instead of returning this closed
            // one.
            s_instance = null;
        }

        public void SetEvent(FencingTime.Api.v1.Event ev)
        {
            lblEventName.Text = EventNameBuilder.BuildEventName(ev);
        }

        public void ClearDraw()
        {
            // Also resets the right array, which relies on both arrays having the same length.
            for (int i = 0; i < m_leftTeams.Length; i++)
            {
                m_leftTeams[i].Text = "";
                m_rightTeams[i].Text = "";
                m_leftTeams[i].BorderStyle = BorderStyle.None;
                m_rightTeams[i].BorderStyle = BorderStyle.None;
            }
        }

        public void SetLeftTeam(int rowNum, string name, string country)
        {
            // The row is 1-based and wraps modulo 16: row 1 maps to index 0, and row 17 maps to
            // index 0 again. A row of 0 or less gives a negative index, so rowNum must be at least
            // 1. A non-empty country is shown in place of the name.
            m_leftTeams[(rowNum - 1) % m_leftTeams.Length].Text = string.IsNullOrEmpty(country) ? name : country;
            m_leftTeams[(rowNum - 1) % m_leftTeams.Length].BorderStyle = BorderStyle.FixedSingle;
            // Repaints the label now, without waiting for the message loop, so a row appears as
            // soon as it is set.
            m_leftTeams[(rowNum - 1) % m_leftTeams.Length].Update();
        }

        public void SetRightTeam(int rowNum, string name, string country)
        {
            // Same row mapping and text choice as SetLeftTeam, applied to the right column.
            m_rightTeams[(rowNum - 1) % m_rightTeams.Length].Text = string.IsNullOrEmpty(country) ? name : country;
            m_rightTeams[(rowNum - 1) % m_rightTeams.Length].BorderStyle = BorderStyle.FixedSingle;
            m_rightTeams[(rowNum - 1) % m_rightTeams.Length].Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and positions come from the form's resources through ApplyResources. The boxed
        /// Khaki labels ending in 123 and 456 are not in the slot arrays, so ClearDraw and the
        /// setters never touch them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualScreenTeamSideDrawForm));
            this.lblLeft123 = new System.Windows.Forms.Label();
            this.panelDraw = new System.Windows.Forms.Panel();
            this.lblRight16 = new System.Windows.Forms.Label();
            this.lblLeft16 = new System.Windows.Forms.Label();
            this.lblRight15 = new System.Windows.Forms.Label();
            this.lblLeft15 = new System.Windows.Forms.Label();
            this.lblRight14 = new System.Windows.Forms.Label();
            this.lblLeft14 = new System.Windows.Forms.Label();
            this.lblRight13 = new System.Windows.Forms.Label();
            this.lblLeft13 = new System.Windows.Forms.Label();
            this.lblRight12 = new System.Windows.Forms.Label();
            this.lblLeft12 = new System.Windows.Forms.Label();
            this.lblRight11 = new System.Windows.Forms.Label();
            this.lblLeft11 = new System.Windows.Forms.Label();
            this.lblRight10 = new System.Windows.Forms.Label();
            this.lblLeft10 = new System.Windows.Forms.Label();
            this.lblRight9 = new System.Windows.Forms.Label();
            this.lblLeft9 = new System.Windows.Forms.Label();
            this.lblRight456 = new System.Windows.Forms.Label();
            this.lblRight123 = new System.Windows.Forms.Label();
            this.lblRight8 = new System.Windows.Forms.Label();
            this.lblLeft8 = new System.Windows.Forms.Label();
            this.lblRight7 = new System.Windows.Forms.Label();
            this.lblLeft7 = new System.Windows.Forms.Label();
            this.lblRight6 = new System.Windows.Forms.Label();
            this.lblLeft6 = new System.Windows.Forms.Label();
            this.lblRight5 = new System.Windows.Forms.Label();
            this.lblLeft5 = new System.Windows.Forms.Label();
            this.lblRight4 = new System.Windows.Forms.Label();
            this.lblLeft4 = new System.Windows.Forms.Label();
            this.lblRight3 = new System.Windows.Forms.Label();
            this.lblLeft3 = new System.Windows.Forms.Label();
            this.lblRight2 = new System.Windows.Forms.Label();
            this.lblLeft2 = new System.Windows.Forms.Label();
            this.lblRight1 = new System.Windows.Forms.Label();
            this.lblLeft1 = new System.Windows.Forms.Label();
            this.lblLeft456 = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblEventName = new System.Windows.Forms.Label();
            this.bmpLogo = new System.Windows.Forms.PictureBox();
            this.panelDraw.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLeft123
            // 
            this.lblLeft123.BackColor = System.Drawing.Color.Khaki;
            this.lblLeft123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLeft123, "lblLeft123");
            this.lblLeft123.ForeColor = System.Drawing.Color.Black;
            this.lblLeft123.Name = "lblLeft123";
            // 
            // panelDraw
            // 
            resources.ApplyResources(this.panelDraw, "panelDraw");
            this.panelDraw.Controls.Add(this.lblRight16);
            this.panelDraw.Controls.Add(this.lblLeft16);
            this.panelDraw.Controls.Add(this.lblRight15);
            this.panelDraw.Controls.Add(this.lblLeft15);
            this.panelDraw.Controls.Add(this.lblRight14);
            this.panelDraw.Controls.Add(this.lblLeft14);
            this.panelDraw.Controls.Add(this.lblRight13);
            this.panelDraw.Controls.Add(this.lblLeft13);
            this.panelDraw.Controls.Add(this.lblRight12);
            this.panelDraw.Controls.Add(this.lblLeft12);
            this.panelDraw.Controls.Add(this.lblRight11);
            this.panelDraw.Controls.Add(this.lblLeft11);
            this.panelDraw.Controls.Add(this.lblRight10);
            this.panelDraw.Controls.Add(this.lblLeft10);
            this.panelDraw.Controls.Add(this.lblRight9);
            this.panelDraw.Controls.Add(this.lblLeft9);
            this.panelDraw.Controls.Add(this.lblRight456);
            this.panelDraw.Controls.Add(this.lblRight123);
            this.panelDraw.Controls.Add(this.lblRight8);
            this.panelDraw.Controls.Add(this.lblLeft8);
            this.panelDraw.Controls.Add(this.lblRight7);
            this.panelDraw.Controls.Add(this.lblLeft7);
            this.panelDraw.Controls.Add(this.lblRight6);
            this.panelDraw.Controls.Add(this.lblLeft6);
            this.panelDraw.Controls.Add(this.lblRight5);
            this.panelDraw.Controls.Add(this.lblLeft5);
            this.panelDraw.Controls.Add(this.lblRight4);
            this.panelDraw.Controls.Add(this.lblLeft4);
            this.panelDraw.Controls.Add(this.lblRight3);
            this.panelDraw.Controls.Add(this.lblLeft3);
            this.panelDraw.Controls.Add(this.lblRight2);
            this.panelDraw.Controls.Add(this.lblLeft2);
            this.panelDraw.Controls.Add(this.lblRight1);
            this.panelDraw.Controls.Add(this.lblLeft1);
            this.panelDraw.Controls.Add(this.lblLeft456);
            this.panelDraw.Controls.Add(this.lblLeft123);
            this.panelDraw.Name = "panelDraw";
            // 
            // lblRight16
            // 
            resources.ApplyResources(this.lblRight16, "lblRight16");
            this.lblRight16.Name = "lblRight16";
            // 
            // lblLeft16
            // 
            resources.ApplyResources(this.lblLeft16, "lblLeft16");
            this.lblLeft16.Name = "lblLeft16";
            // 
            // lblRight15
            // 
            resources.ApplyResources(this.lblRight15, "lblRight15");
            this.lblRight15.Name = "lblRight15";
            // 
            // lblLeft15
            // 
            resources.ApplyResources(this.lblLeft15, "lblLeft15");
            this.lblLeft15.Name = "lblLeft15";
            // 
            // lblRight14
            // 
            resources.ApplyResources(this.lblRight14, "lblRight14");
            this.lblRight14.Name = "lblRight14";
            // 
            // lblLeft14
            // 
            resources.ApplyResources(this.lblLeft14, "lblLeft14");
            this.lblLeft14.Name = "lblLeft14";
            // 
            // lblRight13
            // 
            resources.ApplyResources(this.lblRight13, "lblRight13");
            this.lblRight13.Name = "lblRight13";
            // 
            // lblLeft13
            // 
            resources.ApplyResources(this.lblLeft13, "lblLeft13");
            this.lblLeft13.Name = "lblLeft13";
            // 
            // lblRight12
            // 
            resources.ApplyResources(this.lblRight12, "lblRight12");
            this.lblRight12.Name = "lblRight12";
            // 
            // lblLeft12
            // 
            resources.ApplyResources(this.lblLeft12, "lblLeft12");
            this.lblLeft12.Name = "lblLeft12";
            // 
            // lblRight11
            // 
            resources.ApplyResources(this.lblRight11, "lblRight11");
            this.lblRight11.Name = "lblRight11";
            // 
            // lblLeft11
            // 
            resources.ApplyResources(this.lblLeft11, "lblLeft11");
            this.lblLeft11.Name = "lblLeft11";
            // 
            // lblRight10
            // 
            resources.ApplyResources(this.lblRight10, "lblRight10");
            this.lblRight10.Name = "lblRight10";
            // 
            // lblLeft10
            // 
            resources.ApplyResources(this.lblLeft10, "lblLeft10");
            this.lblLeft10.Name = "lblLeft10";
            // 
            // lblRight9
            // 
            resources.ApplyResources(this.lblRight9, "lblRight9");
            this.lblRight9.Name = "lblRight9";
            // 
            // lblLeft9
            // 
            resources.ApplyResources(this.lblLeft9, "lblLeft9");
            this.lblLeft9.Name = "lblLeft9";
            // 
            // lblRight456
            // 
            this.lblRight456.BackColor = System.Drawing.Color.Khaki;
            this.lblRight456.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblRight456, "lblRight456");
            this.lblRight456.ForeColor = System.Drawing.Color.Black;
            this.lblRight456.Name = "lblRight456";
            // 
            // lblRight123
            // 
            this.lblRight123.BackColor = System.Drawing.Color.Khaki;
            this.lblRight123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblRight123, "lblRight123");
            this.lblRight123.ForeColor = System.Drawing.Color.Black;
            this.lblRight123.Name = "lblRight123";
            // 
            // lblRight8
            // 
            resources.ApplyResources(this.lblRight8, "lblRight8");
            this.lblRight8.Name = "lblRight8";
            // 
            // lblLeft8
            // 
            resources.ApplyResources(this.lblLeft8, "lblLeft8");
            this.lblLeft8.Name = "lblLeft8";
            // 
            // lblRight7
            // 
            resources.ApplyResources(this.lblRight7, "lblRight7");
            this.lblRight7.Name = "lblRight7";
            // 
            // lblLeft7
            // 
            resources.ApplyResources(this.lblLeft7, "lblLeft7");
            this.lblLeft7.Name = "lblLeft7";
            // 
            // lblRight6
            // 
            resources.ApplyResources(this.lblRight6, "lblRight6");
            this.lblRight6.Name = "lblRight6";
            // 
            // lblLeft6
            // 
            resources.ApplyResources(this.lblLeft6, "lblLeft6");
            this.lblLeft6.Name = "lblLeft6";
            // 
            // lblRight5
            // 
            resources.ApplyResources(this.lblRight5, "lblRight5");
            this.lblRight5.Name = "lblRight5";
            // 
            // lblLeft5
            // 
            resources.ApplyResources(this.lblLeft5, "lblLeft5");
            this.lblLeft5.Name = "lblLeft5";
            // 
            // lblRight4
            // 
            resources.ApplyResources(this.lblRight4, "lblRight4");
            this.lblRight4.Name = "lblRight4";
            // 
            // lblLeft4
            // 
            resources.ApplyResources(this.lblLeft4, "lblLeft4");
            this.lblLeft4.Name = "lblLeft4";
            // 
            // lblRight3
            // 
            resources.ApplyResources(this.lblRight3, "lblRight3");
            this.lblRight3.Name = "lblRight3";
            // 
            // lblLeft3
            // 
            resources.ApplyResources(this.lblLeft3, "lblLeft3");
            this.lblLeft3.Name = "lblLeft3";
            // 
            // lblRight2
            // 
            resources.ApplyResources(this.lblRight2, "lblRight2");
            this.lblRight2.Name = "lblRight2";
            // 
            // lblLeft2
            // 
            resources.ApplyResources(this.lblLeft2, "lblLeft2");
            this.lblLeft2.Name = "lblLeft2";
            // 
            // lblRight1
            // 
            resources.ApplyResources(this.lblRight1, "lblRight1");
            this.lblRight1.Name = "lblRight1";
            // 
            // lblLeft1
            // 
            resources.ApplyResources(this.lblLeft1, "lblLeft1");
            this.lblLeft1.Name = "lblLeft1";
            // 
            // lblLeft456
            // 
            this.lblLeft456.BackColor = System.Drawing.Color.Khaki;
            this.lblLeft456.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLeft456, "lblLeft456");
            this.lblLeft456.ForeColor = System.Drawing.Color.Black;
            this.lblLeft456.Name = "lblLeft456";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblEventName);
            this.panelTop.Controls.Add(this.bmpLogo);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // lblEventName
            // 
            this.lblEventName.BackColor = System.Drawing.Color.Khaki;
            this.lblEventName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // bmpLogo
            // 
            resources.ApplyResources(this.bmpLogo, "bmpLogo");
            this.bmpLogo.Name = "bmpLogo";
            this.bmpLogo.TabStop = false;
            // 
            // DualScreenTeamSideDrawForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelDraw);
            this.Name = "DualScreenTeamSideDrawForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DualScreenTeamSideDrawForm_FormClosed);
            this.panelDraw.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLeft123;
        private System.Windows.Forms.Panel panelDraw;
        private System.Windows.Forms.Label lblLeft456;
        private System.Windows.Forms.Label lblRight8;
        private System.Windows.Forms.Label lblLeft8;
        private System.Windows.Forms.Label lblRight7;
        private System.Windows.Forms.Label lblLeft7;
        private System.Windows.Forms.Label lblRight6;
        private System.Windows.Forms.Label lblLeft6;
        private System.Windows.Forms.Label lblRight5;
        private System.Windows.Forms.Label lblLeft5;
        private System.Windows.Forms.Label lblRight4;
        private System.Windows.Forms.Label lblLeft4;
        private System.Windows.Forms.Label lblRight3;
        private System.Windows.Forms.Label lblLeft3;
        private System.Windows.Forms.Label lblRight2;
        private System.Windows.Forms.Label lblLeft2;
        private System.Windows.Forms.Label lblRight1;
        private System.Windows.Forms.Label lblLeft1;
        private System.Windows.Forms.Label lblRight16;
        private System.Windows.Forms.Label lblLeft16;
        private System.Windows.Forms.Label lblRight15;
        private System.Windows.Forms.Label lblLeft15;
        private System.Windows.Forms.Label lblRight14;
        private System.Windows.Forms.Label lblLeft14;
        private System.Windows.Forms.Label lblRight13;
        private System.Windows.Forms.Label lblLeft13;
        private System.Windows.Forms.Label lblRight12;
        private System.Windows.Forms.Label lblLeft12;
        private System.Windows.Forms.Label lblRight11;
        private System.Windows.Forms.Label lblLeft11;
        private System.Windows.Forms.Label lblRight10;
        private System.Windows.Forms.Label lblLeft10;
        private System.Windows.Forms.Label lblRight9;
        private System.Windows.Forms.Label lblLeft9;
        private System.Windows.Forms.Label lblRight456;
        private System.Windows.Forms.Label lblRight123;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.PictureBox bmpLogo;
    }
}
