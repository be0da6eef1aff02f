namespace FTDTUtil
{
    partial class MainFormTeamDraw
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormTeamDraw));
            this.label1 = new System.Windows.Forms.Label();
            this.cbTournaments = new System.Windows.Forms.ComboBox();
            this.cbEvents = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.butRefreshTourn = new System.Windows.Forms.Button();
            this.butRefreshEvents = new System.Windows.Forms.Button();
            this.cbTables = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.butDraw = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lvMatches = new System.Windows.Forms.ListView();
            this.colTeams = new System.Windows.Forms.ColumnHeader();
            this.col123 = new System.Windows.Forms.ColumnHeader();
            this.col456 = new System.Windows.Forms.ColumnHeader();
            this.butRefreshDraw = new System.Windows.Forms.Button();
            this.butClearDraw = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbTournaments
            // 
            this.cbTournaments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTournaments.FormattingEnabled = true;
            resources.ApplyResources(this.cbTournaments, "cbTournaments");
            this.cbTournaments.Name = "cbTournaments";
            this.cbTournaments.SelectedIndexChanged += new System.EventHandler(this.cbTournaments_SelectedIndexChanged);
            this.cbTournaments.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbTournaments_Format);
            // 
            // cbEvents
            // 
            this.cbEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEvents.FormattingEnabled = true;
            resources.ApplyResources(this.cbEvents, "cbEvents");
            this.cbEvents.Name = "cbEvents";
            this.cbEvents.SelectedIndexChanged += new System.EventHandler(this.cbEvents_SelectedIndexChanged);
            this.cbEvents.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbEvents_Format);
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
            this.butRefreshTourn.Click += new System.EventHandler(this.butRefreshTourn_Click);
            // 
            // butRefreshEvents
            // 
            resources.ApplyResources(this.butRefreshEvents, "butRefreshEvents");
            this.butRefreshEvents.Name = "butRefreshEvents";
            this.butRefreshEvents.UseVisualStyleBackColor = true;
            this.butRefreshEvents.Click += new System.EventHandler(this.butRefreshEvents_Click);
            // 
            // cbTables
            // 
            this.cbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTables.FormattingEnabled = true;
            resources.ApplyResources(this.cbTables, "cbTables");
            this.cbTables.Name = "cbTables";
            this.cbTables.SelectedIndexChanged += new System.EventHandler(this.cbTables_SelectedIndexChanged);
            this.cbTables.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbTables_Format);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // butDraw
            // 
            this.butDraw.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.butDraw, "butDraw");
            this.butDraw.Name = "butDraw";
            this.butDraw.UseVisualStyleBackColor = false;
            this.butDraw.Click += new System.EventHandler(this.butDraw_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // lvMatches
            // 
            this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTeams,
            this.col123,
            this.col456});
            this.lvMatches.GridLines = true;
            this.lvMatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMatches.HideSelection = false;
            resources.ApplyResources(this.lvMatches, "lvMatches");
            this.lvMatches.MultiSelect = false;
            this.lvMatches.Name = "lvMatches";
            this.lvMatches.UseCompatibleStateImageBehavior = false;
            this.lvMatches.View = System.Windows.Forms.View.Details;
            // 
            // colTeams
            // 
            resources.ApplyResources(this.colTeams, "colTeams");
            // 
            // col123
            // 
            resources.ApplyResources(this.col123, "col123");
            // 
            // col456
            // 
            resources.ApplyResources(this.col456, "col456");
            // 
            // butRefreshDraw
            // 
            resources.ApplyResources(this.butRefreshDraw, "butRefreshDraw");
            this.butRefreshDraw.Name = "butRefreshDraw";
            this.butRefreshDraw.UseVisualStyleBackColor = true;
            this.butRefreshDraw.Click += new System.EventHandler(this.butRefreshDraw_Click);
            // 
            // butClearDraw
            // 
            resources.ApplyResources(this.butClearDraw, "butClearDraw");
            this.butClearDraw.Name = "butClearDraw";
            this.butClearDraw.UseVisualStyleBackColor = true;
            this.butClearDraw.Click += new System.EventHandler(this.butClearDraw_Click);
            // 
            // MainFormTeamDraw
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.butClearDraw);
            this.Controls.Add(this.butRefreshDraw);
            this.Controls.Add(this.lvMatches);
            this.Controls.Add(this.cbTables);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.butDraw);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.butRefreshEvents);
            this.Controls.Add(this.butRefreshTourn);
            this.Controls.Add(this.cbEvents);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbTournaments);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainFormTeamDraw";
            this.Load += new System.EventHandler(this.MainFormTeamDraw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbTournaments;
        private System.Windows.Forms.ComboBox cbEvents;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butRefreshTourn;
        private System.Windows.Forms.Button butRefreshEvents;
        private System.Windows.Forms.ComboBox cbTables;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button butDraw;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lvMatches;
        private System.Windows.Forms.ColumnHeader colTeams;
        private System.Windows.Forms.ColumnHeader col123;
        private System.Windows.Forms.ColumnHeader col456;
        private System.Windows.Forms.Button butRefreshDraw;
        private System.Windows.Forms.Button butClearDraw;
    }
}
