/*
 * Dialog that collects two file paths, typed or picked through one shared open-file dialog; the
 * properties return the box text untrimmed.
 */
namespace iTaxClient
{
    public partial class PCNLoadFilesWindow : Form
    {
        public string PCNFilePath => txtPCNFilePath.Text;
        public string CSVFilePath => txtCSVFilePath.Text;

        public PCNLoadFilesWindow()
        {
            InitializeComponent();
        }

        private void btnBrowsePCN_Click(object sender, EventArgs e)
        {
            ofdFile.Filter = "All files|*.*";
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                txtPCNFilePath.Text = ofdFile.FileName;
            }
        }

        private void btnBrowseCSV_Click(object sender, EventArgs e)
        {
            // Each button sets its own filter because the dialog is shared and would keep the last
            // one.
            ofdFile.Filter = "CSV file|*.csv|All files|*.*";
            if (ofdFile.ShowDialog() == DialogResult.OK)
            {
                txtCSVFilePath.Text = ofdFile.FileName;
            }
        }
    }
}
