/*
 * A preview tool that lists every type in the entry assembly implementing ILocalizable, and opens
 * the chosen one beside itself. Only one preview exists at a time, in m_curForm: picking another
 * entry closes it first. A type that is not a Form gets wrapped in a plain host form. Picking a
 * language, from the combo box or from a radio button, sets the thread's UI culture and reapplies
 * this window's resources. It then rebuilds the current preview, so the preview is constructed
 * under the new culture.
 */
using FencingTime.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FTDTUtil
{
    public class FormViewer : Form
    {
        /// <summary>
        /// The open preview, or null when none is shown or when the last attempt failed.
        /// </summary>
        private Form m_curForm = null;
        /// <summary>
        /// Cultures offered by CultureManager; both the combo box and the radio lookup draw on this
        /// list.
        /// </summary>
        List<CultureInfo> m_allLangs;

        public FormViewer()
        {
            InitializeComponent();

            m_allLangs = CultureManager.GetAvailableCultures().ToList<CultureInfo>();
            cbLanguage.Items.AddRange(m_allLangs.ToArray());
            // This fires cbLanguage_SelectedIndexChanged, which returns early because no preview
            // exists yet.
            cbLanguage.SelectedItem = CultureManager.CurrentCulture;
            lbForms.Items.AddRange(GetFormList());
        }

        private void lbForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Closes the previous preview before a new one is built, which keeps at most one open.
            if (m_curForm != null)
            {
                m_curForm.Close();
                m_curForm = null;
            }

            // A null selection, such as an empty list, ends here after any old preview was closed.
            Type formType = lbForms.SelectedItem as Type;
            if (formType == null)
            {
                return;
            }

            try
            {
                // Needs a public parameterless constructor and a type derived from Control.
                // Otherwise the exception goes to the catch below.
                Control curControl = (Control)Activator.CreateInstance(formType);
                Form tempForm;
                if (formType.IsSubclassOf(typeof(Form)))
                {
                    tempForm = (Form)curControl;
                }
                else
                {
                    // The host's client area matches the control's size. Anchoring to all four
                    // sides makes the control stretch when the host is resized.
                    tempForm = new Form();
                    tempForm.SuspendLayout();
                    tempForm.AutoScaleDimensions = new SizeF(6F, 13F);
                    tempForm.AutoScaleMode = AutoScaleMode.Font;
                    tempForm.ClientSize = new Size(curControl.Width, curControl.Height);
                    tempForm.Controls.Add(curControl);

                    curControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                        | AnchorStyles.Left | AnchorStyles.Right;
                    tempForm.ResumeLayout(false);
                    tempForm.Text = formType.FullName;
                }

                tempForm.StartPosition = FormStartPosition.Manual;
                // Places the preview 8 pixels to the right of this window, level with its top.
                tempForm.Location = new Point(this.Right + 8, this.Top);
                tempForm.Show();
                m_curForm = tempForm;
                // Returns focus to the list so the keyboard can keep moving through the entries.
                lbForms.Focus();

            }
            catch (Exception ex)
            {
                // A failure is only written to the console, and m_curForm stays null.
                Console.WriteLine(ex.Message);
            }
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_curForm == null)
            {
                return;
            }

            CultureInfo newCulture = cbLanguage.SelectedItem as CultureInfo;
            if (newCulture == null)
            {
                return;
            }

            // ChangeLanguage sets the UI culture itself, and re-localizes this window only when the
            // culture changes.
            ChangeLanguage(newCulture);

            // Rebuilds the current preview under the new culture; the handler does not use its
            // sender or event arguments.
            lbForms_SelectedIndexChanged(null, null);
            cbLanguage.Focus();
        }

        private void OnRadioChanged(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            // Matches the radio's Text against culture Names exactly. Checked is not tested, so
            // this also runs for a radio that is losing its check.
            CultureInfo culture = m_allLangs.Where(l => l.Name == ctl.Text).FirstOrDefault();
            if (culture != null)
            {
                cbLanguage.SelectedItem = culture;
            }
        }

        private Type[] GetFormList()
        {
            List<Type> formLst = new List<Type>();
            // Looks only at the entry assembly, and matches the interface by its full name.
            foreach (Type t in Assembly.GetEntryAssembly().GetTypes())
            {
                if (t.GetInterface(typeof(ILocalizable).FullName) != null)
                {
                    formLst.Add(t);
                }
            }

            return formLst.ToArray();
        }

        private void ChangeLanguage(CultureInfo cultureInfo)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Does nothing when the culture is unchanged, which skips a needless relayout.
                if (!Equals(cultureInfo, Thread.CurrentThread.CurrentUICulture))
                {
                    Thread.CurrentThread.CurrentUICulture = cultureInfo;

                    // These are FormViewer's own resources; the preview is rebuilt separately by
                    // the caller.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(FormViewer));
                    // Suspending layout across the whole tree stops each ApplyResources call from
                    // starting its own layout pass.
                    this.SuspendAllLayout(this);

                    resources.ApplyResources(this, "$this");
                    ForEachChildControl(this, resources);

                    ResumeAllLayout(this);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error changing language: " + ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks up each control's resources by its Name, then recurses into any control that has
        /// children.
        /// </summary>
        private void ForEachChildControl(Control parentControl, ComponentResourceManager resources)
        {
            Control.ControlCollection ctlCol = parentControl.Controls;
            int count = ctlCol.Count;
            for (int index = 0; index < count; index++)
            {
                Control childControl = ctlCol[index];
                resources.ApplyResources(childControl, childControl.Name);

                if (childControl.HasChildren)
                {
                    ForEachChildControl(childControl, resources);
                }
            }
        }

        private void SuspendAllLayout(Control parentControl)
        {
            parentControl.SuspendLayout();
            foreach (Control child in parentControl.Controls)
            {
                SuspendAllLayout(child);
            }
        }

        /// <summary>
        /// Resumes children before their parent, then forces a layout pass so the new sizes and
        /// positions take effect.
        /// </summary>
        private void ResumeAllLayout(Control parentControl)
        {
            foreach (Control child in parentControl.Controls)
            {
                ResumeAllLayout(child);
            }
            parentControl.ResumeLayout(false);
            parentControl.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewer));
            this.lbForms = new System.Windows.Forms.ListBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.rbEs = new System.Windows.Forms.RadioButton();
            this.rbPl = new System.Windows.Forms.RadioButton();
            this.rbDe = new System.Windows.Forms.RadioButton();
            this.rbFr = new System.Windows.Forms.RadioButton();
            this.rbZh = new System.Windows.Forms.RadioButton();
            this.rbEn = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lbForms
            // 
            resources.ApplyResources(this.lbForms, "lbForms");
            this.lbForms.DisplayMember = "Name";
            this.lbForms.FormattingEnabled = true;
            this.lbForms.Name = "lbForms";
            this.lbForms.Sorted = true;
            this.lbForms.SelectedIndexChanged += new System.EventHandler(this.lbForms_SelectedIndexChanged);
            // 
            // cbLanguage
            // 
            this.cbLanguage.DisplayMember = "DisplayName";
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Sorted = true;
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.cbLanguage_SelectedIndexChanged);
            // 
            // rbEs
            // 
            resources.ApplyResources(this.rbEs, "rbEs");
            this.rbEs.Name = "rbEs";
            this.rbEs.TabStop = true;
            this.rbEs.UseVisualStyleBackColor = true;
            this.rbEs.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // rbPl
            // 
            resources.ApplyResources(this.rbPl, "rbPl");
            this.rbPl.Name = "rbPl";
            this.rbPl.TabStop = true;
            this.rbPl.UseVisualStyleBackColor = true;
            this.rbPl.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // rbDe
            // 
            resources.ApplyResources(this.rbDe, "rbDe");
            this.rbDe.Name = "rbDe";
            this.rbDe.TabStop = true;
            this.rbDe.UseVisualStyleBackColor = true;
            this.rbDe.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // rbFr
            // 
            resources.ApplyResources(this.rbFr, "rbFr");
            this.rbFr.Name = "rbFr";
            this.rbFr.TabStop = true;
            this.rbFr.UseVisualStyleBackColor = true;
            this.rbFr.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // rbZh
            // 
            resources.ApplyResources(this.rbZh, "rbZh");
            this.rbZh.Name = "rbZh";
            this.rbZh.TabStop = true;
            this.rbZh.UseVisualStyleBackColor = true;
            this.rbZh.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // rbEn
            // 
            resources.ApplyResources(this.rbEn, "rbEn");
            this.rbEn.Name = "rbEn";
            this.rbEn.TabStop = true;
            this.rbEn.UseVisualStyleBackColor = true;
            this.rbEn.CheckedChanged += new System.EventHandler(this.OnRadioChanged);
            // 
            // FormViewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbEs);
            this.Controls.Add(this.rbPl);
            this.Controls.Add(this.rbDe);
            this.Controls.Add(this.rbFr);
            this.Controls.Add(this.rbZh);
            this.Controls.Add(this.rbEn);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.lbForms);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormViewer";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lbForms;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.RadioButton rbEs;
        private System.Windows.Forms.RadioButton rbPl;
        private System.Windows.Forms.RadioButton rbDe;
        private System.Windows.Forms.RadioButton rbFr;
        private System.Windows.Forms.RadioButton rbZh;
        private System.Windows.Forms.RadioButton rbEn;
    }
}
