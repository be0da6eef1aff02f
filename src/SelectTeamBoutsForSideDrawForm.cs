/*
 * Dialog for choosing the team matches to include, built from a list the caller passes in. When OK
 * is clicked, the caller's list is overwritten with the checked matches. The caller reads the
 * selection from that same list after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FencingTime.Api.v1;

namespace FTDTUtil
{
	public partial class SelectTeamBoutsForSideDrawForm : Form, ILocalizable
	{
		public SelectTeamBoutsForSideDrawForm(List<TeamDrawTeamMatch> matches, string elimType)
		{
			// Kept by reference, so butOk_Click changes the caller's list.
			m_matches = matches;
			m_elimType = elimType;
			InitializeComponent();
			FontFixer.FixFonts(this);

			RefreshMatchList();
		}

		private void RefreshMatchList()
		{
			lstBouts.Items.Clear();
			foreach (var match in m_matches)
			{
				// Completed matches are hidden unless the box is checked. Toggling the box
				// rebuilds the rows and re-checks every shown row, which drops manual unchecks.
				if (!match.Completed || chkShowCompleted.Checked)
				{
					var lvi = new ListViewItem();
					lvi.Tag = match;
					lvi.Text = TreeTableNameBuilder.BuildLongName(match.ParentTable, m_elimType);
					lvi.SubItems.Add(match.StripNum);
					lvi.SubItems.Add(match.Time != null ? match.Time.Value.ToShortTimeString() : "");
					lvi.SubItems.Add(string.Format("{0} ({1}) vs {2} ({3})", match.TeamLeftName, match.TeamLeftCountry, match.TeamRightName, match.TeamRightCountry));
					lstBouts.Items.Add(lvi);
					lvi.Checked = true;
				}
			}
		}

		private void chkShowCompleted_CheckedChanged(object sender, EventArgs e)
		{
			RefreshMatchList();
		}

		private void butSelAll_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in lstBouts.Items)
			{
				lvi.Checked = true;
			}
		}

		private void butSelNone_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvi in lstBouts.Items)
			{
				lvi.Checked = false;
			}
		}

		private void butOk_Click(object sender, EventArgs e)
		{
			// The caller's list is emptied here even when the result below turns out to be Cancel.
			m_matches.Clear();
			foreach (ListViewItem item in lstBouts.CheckedItems)
			{
				m_matches.Add((TeamDrawTeamMatch)item.Tag);
			}

			// An empty selection is reported as Cancel rather than OK.
			if (!m_matches.Any())
			{
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			this.DialogResult = DialogResult.OK;
		}

		private List<TeamDrawTeamMatch> m_matches;
		private string m_elimType;
	}
}
