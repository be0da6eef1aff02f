namespace FTDTUtil
{
    partial class DualScreenCallRoomForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualScreenCallRoomForm));
            this.lblEventName = new System.Windows.Forms.Label();
            this.panelBouts = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.FlowLayoutPanel();
            this.boutRight1 = new CallRoomBoutControl();
            this.boutRight2 = new CallRoomBoutControl();
            this.boutRight3 = new CallRoomBoutControl();
            this.boutRight4 = new CallRoomBoutControl();
            this.panelLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.boutLeft1 = new CallRoomBoutControl();
            this.boutLeft2 = new CallRoomBoutControl();
            this.boutLeft3 = new CallRoomBoutControl();
            this.boutLeft4 = new CallRoomBoutControl();
            this.bmpLogo = new System.Windows.Forms.PictureBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelBouts.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).BeginInit();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEventName
            // 
            this.lblEventName.BackColor = System.Drawing.Color.Khaki;
            this.lblEventName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblEventName, "lblEventName");
            this.lblEventName.Name = "lblEventName";
            // 
            // panelBouts
            // 
            resources.ApplyResources(this.panelBouts, "panelBouts");
            this.panelBouts.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelBouts.Controls.Add(this.panelRight);
            this.panelBouts.Controls.Add(this.panelLeft);
            this.panelBouts.Name = "panelBouts";
            // 
            // panelRight
            // 
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Controls.Add(this.boutRight1);
            this.panelRight.Controls.Add(this.boutRight2);
            this.panelRight.Controls.Add(this.boutRight3);
            this.panelRight.Controls.Add(this.boutRight4);
            this.panelRight.Name = "panelRight";
            // 
            // boutRight1
            // 
            this.boutRight1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutRight1, "boutRight1");
            this.boutRight1.Name = "boutRight1";
            // 
            // boutRight2
            // 
            this.boutRight2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutRight2, "boutRight2");
            this.boutRight2.Name = "boutRight2";
            // 
            // boutRight3
            // 
            this.boutRight3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutRight3, "boutRight3");
            this.boutRight3.Name = "boutRight3";
            // 
            // boutRight4
            // 
            this.boutRight4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutRight4, "boutRight4");
            this.boutRight4.Name = "boutRight4";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.boutLeft1);
            this.panelLeft.Controls.Add(this.boutLeft2);
            this.panelLeft.Controls.Add(this.boutLeft3);
            this.panelLeft.Controls.Add(this.boutLeft4);
            this.panelLeft.Name = "panelLeft";
            // 
            // boutLeft1
            // 
            this.boutLeft1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutLeft1, "boutLeft1");
            this.boutLeft1.Name = "boutLeft1";
            // 
            // boutLeft2
            // 
            this.boutLeft2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutLeft2, "boutLeft2");
            this.boutLeft2.Name = "boutLeft2";
            // 
            // boutLeft3
            // 
            this.boutLeft3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutLeft3, "boutLeft3");
            this.boutLeft3.Name = "boutLeft3";
            // 
            // boutLeft4
            // 
            this.boutLeft4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.boutLeft4, "boutLeft4");
            this.boutLeft4.Name = "boutLeft4";
            // 
            // bmpLogo
            // 
            resources.ApplyResources(this.bmpLogo, "bmpLogo");
            this.bmpLogo.Name = "bmpLogo";
            this.bmpLogo.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblEventName);
            this.panelTop.Controls.Add(this.bmpLogo);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // DualScreenCallRoomForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ControlBox = false;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBouts);
            this.Name = "DualScreenCallRoomForm";
            this.ShowIcon = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DualScreenCallRoomForm_FormClosed);
            this.panelBouts.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmpLogo)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.Panel panelBouts;
        private System.Windows.Forms.FlowLayoutPanel panelRight;
        private System.Windows.Forms.FlowLayoutPanel panelLeft;
        private CallRoomBoutControl boutLeft1;
        private CallRoomBoutControl boutLeft2;
        private CallRoomBoutControl boutLeft3;
        private CallRoomBoutControl boutLeft4;
        private CallRoomBoutControl boutRight1;
        private CallRoomBoutControl boutRight2;
        private CallRoomBoutControl boutRight3;
        private CallRoomBoutControl boutRight4;
        private System.Windows.Forms.PictureBox bmpLogo;
        private System.Windows.Forms.Panel panelTop;
    }
}
