/*
 * Startup dialog that chooses a local or named server, the interface language and whether call
 * room mode is selected. The choices live in static fields tagged FTPreference, so they outlive
 * each dialog instance: the constructor loads them into the controls, OK writes them back, and
 * Cancel leaves them unchanged. Changing the language reapplies the form's localized resources to
 * every control without reopening the dialog.
 */
using FencingTime.Common;
using log4net;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace FTDTUtil
{
    internal partial class SelectServerForm : Form, ILocalizable
    {
        #region Member Variables

        [FTPreference("Server", "ServerName")]
        private static string s_serverName = "localhost";

        [FTPreference("Server", "ConnectLocal")]
        private static bool s_bConnectLocal = true;

        /// <summary>
        /// An empty value means the current UI culture is used.
        /// </summary>
        [FTPreference("General", "Language")]
        private static string s_language = "";

        #endregion Member Variables

        public SelectServerForm()
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            // Both radio handlers set txtServer.Enabled from rbServer alone, so either order of
            // these assignments ends in the same state.
            rbServer.Checked = !s_bConnectLocal;
            txtServer.Text = s_serverName;
            txtServer.Enabled = !s_bConnectLocal;

            rbLocal.Checked = s_bConnectLocal;

            CultureInfo culture = CultureInfo.CurrentUICulture;
            // A saved name that is not a valid culture makes the CultureInfo constructor throw.
            if (!string.IsNullOrEmpty(s_language))
                culture = new CultureInfo(s_language);
            cbLanguage.DisplayMember = "DisplayName";
            cbLanguage.Items.AddRange(CultureManager.GetAvailableCultures().ToArray());
            // This may raise SelectedIndexChanged, which applies the language first; the next call
            // then finds the culture already set and does nothing.
            cbLanguage.SelectedItem = culture;
            ChangeLanguage(culture);
        }

        #region Callbacks

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            CultureInfo culture = (CultureInfo)cbLanguage.SelectedItem;
            ChangeLanguage(culture);
        }

        private void ChangeLanguage(CultureInfo cultureInfo)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Skips the costly resource reload when the culture is unchanged.
                if (!Equals(cultureInfo, Thread.CurrentThread.CurrentUICulture))
                {
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;
                    var resources = new ComponentResourceManager(typeof(SelectServerForm));
                    SuspendAllLayout(this);
                    resources.ApplyResources(this, "$this");
                    // Form-level resources go first, then each control's resources, all while
                    // layout is suspended, so the form lays out only once.
                    ForEachChildControl(this, resources);
                    ResumeAllLayout(this);
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(SelectServerForm)).Error("Error changing language", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ForEachChildControl(Control parentControl, ComponentResourceManager resources)
        {
            Control.ControlCollection controls = parentControl.Controls;
            int count = controls.Count;
            for (int index = 0; index < count; index++)
            {
                Control control = controls[index];
                // The control's Name is the resource key, matching the keys the designer code
                // uses.
                resources.ApplyResources(control, control.Name);
                if (control.HasChildren)
                    ForEachChildControl(control, resources);
            }
        }

        private static void SuspendAllLayout(Control parentControl)
        {
            parentControl.SuspendLayout();
            foreach (Control child in parentControl.Controls)
                SuspendAllLayout(child);
        }

        /// <summary>
        /// Children are resumed before their parent, so the parent's PerformLayout sees the final
        /// child sizes.
        /// </summary>
        private static void ResumeAllLayout(Control parentControl)
        {
            foreach (Control child in parentControl.Controls)
                ResumeAllLayout(child);

            parentControl.ResumeLayout(false);
            parentControl.PerformLayout();
        }

        private void rbLocal_CheckedChanged(object sender, EventArgs e)
        {
            txtServer.Enabled = rbServer.Checked;
        }

        private void rbServer_CheckedChanged(object sender, EventArgs e)
        {
            txtServer.Enabled = rbServer.Checked;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            string serverName = txtServer.Text.Trim();
            if (rbServer.Checked)
            {
                if (serverName.Length == 0)
                {
                    MessageBox.Show("Please specify a server name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // In local mode no server name is stored, so ServerName then returns null.
                serverName = null;
            }

            s_bConnectLocal = rbLocal.Checked;
            s_serverName = serverName;
            if (cbLanguage.SelectedItem == null)
                s_language = "en-US";
            else
                s_language = ((CultureInfo)cbLanguage.SelectedItem).Name;

            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        #endregion Callbacks

        #region Properties

        public string ServerName
        {
            get { return s_serverName; }
        }

        /// <summary>
        /// Read straight from the radio button and not stored in a preference, so it is valid only
        /// while this instance exists.
        /// </summary>
        public bool CallRoomMode
        {
            get
            {
                return rbCallRoom.Checked;
            }
        }

        #endregion Properties
    }
}
