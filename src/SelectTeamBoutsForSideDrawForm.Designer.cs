namespace FTDTUtil
{
	partial class SelectTeamBoutsForSideDrawForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTeamBoutsForSideDrawForm));
			this.label1 = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.lstBouts = new CheckedListView();
			this.colTableName = new System.Windows.Forms.ColumnHeader();
			this.colStrip = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.colCompetitors = new System.Windows.Forms.ColumnHeader();
			this.butSelAll = new System.Windows.Forms.Button();
			this.butSelNone = new System.Windows.Forms.Button();
			this.chkShowCompleted = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.UseVisualStyleBackColor = true;
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// lstBouts
			// 
			resources.ApplyResources(this.lstBouts, "lstBouts");
			this.lstBouts.CheckBoxes = true;
			this.lstBouts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTableName,
            this.colStrip,
            this.colTime,
            this.colCompetitors});
			this.lstBouts.FullRowSelect = true;
			this.lstBouts.GridLines = true;
			this.lstBouts.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstBouts.HideSelection = false;
			this.lstBouts.MultiSelect = false;
			this.lstBouts.Name = "lstBouts";
			this.lstBouts.ShowGroups = false;
			this.lstBouts.UseCompatibleStateImageBehavior = false;
			this.lstBouts.View = System.Windows.Forms.View.Details;
			// 
			// colTableName
			// 
			resources.ApplyResources(this.colTableName, "colTableName");
			// 
			// colStrip
			// 
			resources.ApplyResources(this.colStrip, "colStrip");
			// 
			// colTime
			// 
			resources.ApplyResources(this.colTime, "colTime");
			// 
			// colCompetitors
			// 
			resources.ApplyResources(this.colCompetitors, "colCompetitors");
			// 
			// butSelAll
			// 
			resources.ApplyResources(this.butSelAll, "butSelAll");
			this.butSelAll.Name = "butSelAll";
			this.butSelAll.UseVisualStyleBackColor = true;
			this.butSelAll.Click += new System.EventHandler(this.butSelAll_Click);
			// 
			// butSelNone
			// 
			resources.ApplyResources(this.butSelNone, "butSelNone");
			this.butSelNone.Name = "butSelNone";
			this.butSelNone.UseVisualStyleBackColor = true;
			this.butSelNone.Click += new System.EventHandler(this.butSelNone_Click);
			// 
			// chkShowCompleted
			// 
			resources.ApplyResources(this.chkShowCompleted, "chkShowCompleted");
			this.chkShowCompleted.Name = "chkShowCompleted";
			this.chkShowCompleted.UseVisualStyleBackColor = true;
			this.chkShowCompleted.CheckedChanged += new System.EventHandler(this.chkShowCompleted_CheckedChanged);
			// 
			// SelectTeamBoutsForSideDrawForm
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butCancel;
			this.ControlBox = false;
			this.Controls.Add(this.chkShowCompleted);
			this.Controls.Add(this.butSelNone);
			this.Controls.Add(this.butSelAll);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstBouts);
			this.Name = "SelectTeamBoutsForSideDrawForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.ColumnHeader colTableName;
		private System.Windows.Forms.ColumnHeader colStrip;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.ColumnHeader colCompetitors;
		private CheckedListView lstBouts;
		private System.Windows.Forms.Button butSelAll;
		private System.Windows.Forms.Button butSelNone;
		private System.Windows.Forms.CheckBox chkShowCompleted;
	}
}
