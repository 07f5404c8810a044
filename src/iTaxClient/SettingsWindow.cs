/*
 * Settings dialog that copies Config values into its controls each time it becomes visible and, on
 * OK, copies them back, saves them with Config.Save and returns DialogResult.OK.
 */
namespace iTaxClient
{
    public partial class SettingsWindow : Form
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloading on every show discards edits from an earlier showing that was closed without
        /// OK.
        /// </summary>
        private void SettingsWindow_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                txtHostAddress.Text = Config.iTaxerHostAddress;
                nudPort.Value = Config.iTaxerPort;
                chkUseAuth.Checked = Config.UseAuth;
                txtAuthUsername.Text = Config.AuthUsername;
                txtAuthPassword.Text = Config.AuthPassword;
                // Timeouts are edited in seconds, e.g. the two-minute default shows as 120; a
                // value outside the control's Minimum to Maximum range makes this assignment throw
                // ArgumentOutOfRangeException.
                nudTimeout.Value = (decimal)Config.Timeout.TotalSeconds;
                nudPCNTimeout.Value = (decimal)Config.PCNTimeout.TotalSeconds;
                chkCheckConfirmation.Checked = Config.CheckConfirmationAndValidateVatNumber;
                chkPCNAllowEmpty.Checked = Config.PCNAllowEmpty;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the host is trimmed; username and password are stored exactly as typed.
            Config.iTaxerHostAddress = txtHostAddress.Text.Trim();
            Config.iTaxerPort = (int)nudPort.Value;
            Config.UseAuth = chkUseAuth.Checked;
            Config.AuthUsername = txtAuthUsername.Text;
            Config.AuthPassword = txtAuthPassword.Text;
            Config.Timeout = TimeSpan.FromSeconds((double)nudTimeout.Value);
            Config.PCNTimeout = TimeSpan.FromSeconds((double)nudPCNTimeout.Value);
            Config.CheckConfirmationAndValidateVatNumber = chkCheckConfirmation.Checked;
            Config.PCNAllowEmpty = chkPCNAllowEmpty.Checked;
            Config.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
