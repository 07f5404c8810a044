/*
 * Shows a user, a company and the current token in read-only boxes and takes a replacement token.
 * Each text box is bound to a string property, and Submit sets DialogResult to OK, asking first
 * when the new token is blank.
 */
using System.Text.Json.Nodes;

namespace iTaxClient
{
    public partial class ImportExportTokenWindow : Form
    {
        public string UserDisplayName { get; set; } = string.Empty;
        public string ApplicationDisaplyName { get; set; } = string.Empty;
        public string CurrentToken { get; set; } = string.Empty;
        public string NewToken { get; set; } = string.Empty;
        public ImportExportTokenWindow()
        {
            InitializeComponent();

            // The bindings are added after InitializeComponent because the text boxes exist only
            // once it has run.
            txtUserId.DataBindings.Add("Text", this, nameof(UserDisplayName));
            txtCompanyName.DataBindings.Add("Text", this, nameof(ApplicationDisaplyName));
            txtCurrentToken.DataBindings.Add("Text", this, nameof(CurrentToken));
            txtNewToken.DataBindings.Add("Text", this, nameof(NewToken));
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied when there is no
            // current token.
            if (!string.IsNullOrEmpty(txtCurrentToken.Text))
            {
                Clipboard.SetText(txtCurrentToken.Text);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // A blank or whitespace token counts as deleting the token. Answering No leaves
            // DialogResult unset, so the window stays open.
            if (string.IsNullOrWhiteSpace(txtNewToken.Text))
            {
                var result = MessageBox.Show("Are you sure you want to delete the Token?", "iTax Settings",
                    MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

    }
}
