using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FencingTime.Common;
using FTDTUtil;
using Xunit;

namespace FTDTUtil_T
{
    public class StartTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheDialogsConnectionChoiceReachesTheServer(bool local)
        {
            using (var standIn = new StandIn(local))
            using (var dialog = new SelectServerForm())
            {
                dialog.Show();
                StandIn.Find<RadioButton>(dialog, local ? "rbLocal" : "rbServer").Checked = true;
                StandIn.Find<TextBox>(dialog, "txtServer").Text = " " + standIn.ServerName + " ";
                StandIn.Find<Button>(dialog, "butOk").PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(standIn.ServerName, dialog.ServerName);
                // With null the client reaches the local server, which StandIn(true) put on the
                // port named by the LocalPort preference; the Winter Cup comes from
                // sample-tournament.json.
                ServiceClient.Initialize(dialog.ServerName);
                Assert.Contains(ServiceClient.GetTournaments(), t => t.Name == "Winter Cup");
            }
        }

        [Fact]
        public void TheChoicesSurviveSaveAndLoad()
        {
            // A new file name, so Load reads nothing and leaves every preference at its default,
            // and Save afterwards writes this file.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Preferences.Load(path);
            using (var dialog = new SelectServerForm())
            {
                dialog.Show();
                StandIn.Find<RadioButton>(dialog, "rbServer").Checked = true;
                StandIn.Find<TextBox>(dialog, "txtServer").Text = "ftserver:8080";
                StandIn.Find<Button>(dialog, "butOk").PerformClick();
            }
            Preferences.Save();
            Assert.Contains("Language=en-US", File.ReadAllLines(path));

            // Another file first sets ServerName and ConnectLocal to other values, so the
            // assertions pass only if loading path again puts back the dialog's choices.
            StandIn.LoadPreferences("[Server]", "ServerName=other", "ConnectLocal=True");
            Preferences.Load(path);
            using (var dialog = new SelectServerForm())
            {
                Assert.Equal("ftserver:8080", StandIn.Find<TextBox>(dialog, "txtServer").Text);
                Assert.True(StandIn.Find<RadioButton>(dialog, "rbServer").Checked);
            }
        }

        /// <summary>
        /// The viewer lists the entry assembly's forms, so the program runs it with its switch in a
        /// domain of its own, as it is started.
        /// </summary>
        [Fact]
        public void ALanguagePickedWithAPreviewOpenRelocalizesTheViewer()
        {
            // The new domain takes this domain's setup, so it finds the program and the test files
            // in the same base directory.
            var domain = AppDomain.CreateDomain("viewer", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // ExecuteAssembly returns only when the program's entry point does, so the Idle
                // handler is added in the new domain first, and it is the handler that closes the
                // viewer.
                domain.DoCallBack(PickALanguageWhenTheViewerIsUp);
                domain.ExecuteAssembly(typeof(FormViewer).Assembly.Location, new[] { "--form-viewer" });
                // The title was emptied before the language was picked, so "Form Viewer" here
                // shows that the pick set the viewer's text again.
                Assert.Equal("Form Viewer", domain.GetData("title"));
            }
            finally
            {
                // Statics belong to each domain, so unloading discards the viewer domain's forms
                // and preferences and leaves this domain's untouched.
                AppDomain.Unload(domain);
            }
        }

        private static void PickALanguageWhenTheViewerIsUp()
        {
            // Idle fires repeatedly, so the handler does nothing until the viewer is open and
            // visible.
            Application.Idle += (sender, e) =>
            {
                var viewer = Application.OpenForms.OfType<FormViewer>().FirstOrDefault();
                if (viewer == null || !viewer.Visible)
                    return;
                var forms = StandIn.Find<ListBox>(viewer, "lbForms");
                // A form is selected first, so a preview is open when the language changes.
                forms.SelectedItem = typeof(SelectServerForm);
                viewer.Text = "";
                StandIn.Find<ComboBox>(viewer, "cbLanguage").SelectedItem = CultureInfo.GetCultureInfo("fr");
                // SetData carries the title across to the GetData call in the test's domain.
                AppDomain.CurrentDomain.SetData("title", viewer.Text);
                forms.SelectedItem = null;
                viewer.Close();
            };
        }

        [Fact]
        public void NoEventGivesAnEmptyName()
        {
            Assert.Equal("", EventNameBuilder.BuildEventName(null));
            // The three words are joined with spaces, and any nonempty TeamType, here "Relay",
            // adds " Team".
            Assert.Equal("Senior Men's Foil Team", EventNameBuilder.BuildEventName(new FencingTime.Api.v1.Event
            {
                AgeCategory = "Senior", Gender = "Men's", Weapon = "Foil", TeamType = "Relay",
            }));
        }
    }
}
