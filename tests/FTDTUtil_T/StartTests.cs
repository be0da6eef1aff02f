using System;
using System.IO;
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
                ServiceClient.Initialize(dialog.ServerName);
                Assert.Contains(ServiceClient.GetTournaments(), t => t.Name == "Winter Cup");
            }
        }

        [Fact]
        public void TheChoicesSurviveSaveAndLoad()
        {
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

            StandIn.LoadPreferences("[Server]", "ServerName=other", "ConnectLocal=True");
            Preferences.Load(path);
            using (var dialog = new SelectServerForm())
            {
                Assert.Equal("ftserver:8080", StandIn.Find<TextBox>(dialog, "txtServer").Text);
                Assert.True(StandIn.Find<RadioButton>(dialog, "rbServer").Checked);
            }
        }

        [Fact]
        public void NoEventGivesAnEmptyName()
        {
            Assert.Equal("", EventNameBuilder.BuildEventName(null));
            Assert.Equal("Senior Men's Foil Team", EventNameBuilder.BuildEventName(new FencingTime.Api.v1.Event
            {
                AgeCategory = "Senior", Gender = "Men's", Weapon = "Foil", TeamType = "Relay",
            }));
        }
    }
}
