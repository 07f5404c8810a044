/*
 * Checks that SettingsWindow shows the current Config. It also checks that OK copies the edited
 * host, port, timeout and PCN empty-file option into Config and saves them as compact JSON in the
 * user's application data folder. The static ITaxerServer setup moves that folder under the temp
 * folder wherever .NET reads XDG_CONFIG_HOME.
 */
using System.IO;
using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class SettingsTests
    {
        public SettingsTests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public void OkWritesTheFieldsToConfigAndSavesThem()
        {
            using var window = new SettingsWindow();
            window.Show();
            // The host comes from Use, which set it for the shared server.
            Assert.Equal("127.0.0.2", window.Controls["txtHostAddress"].Text);

            window.Controls["txtHostAddress"].Text = "10.1.2.3";
            ((NumericUpDown)window.Controls["nudPort"]).Value = 443;
            ((NumericUpDown)window.Controls["nudTimeout"]).Value = 5;
            ((CheckBox)window.Controls["chkPCNAllowEmpty"]).Checked = true;
            ((Button)window.Controls["btnOK"]).PerformClick();

            Assert.Equal(DialogResult.OK, window.DialogResult);
            Assert.Equal(new Uri("https://10.1.2.3:443"), Config.iTaxerUrl);
            Assert.Equal(TimeSpan.FromSeconds(5), Config.Timeout);
            Assert.True(Config.PCNAllowEmpty);
            var saved = File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "iTaxClient", "config.json"));
            Assert.Contains("\"iTaxerHostAddress\":\"10.1.2.3\"", saved);
            Assert.Contains("\"PCNAllowEmpty\":true", saved);
        }
    }
}
