/*
 * Dialog form that presets three text boxes with Fill and hands back their trimmed text, one
 * property per box.
 */
namespace iTaxClient
{
    public partial class CheckConfNumWindow : Form
    {
        public string ConfirmationNumber => txtConfNum.Text.Trim();
        public string ReceiverVatNumber => txtCustomerVatNum.Text.Trim();
        public string IssuerVatNumber => txtIssuerVatNum.Text.Trim();

        public CheckConfNumWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trimming makes whitespace-only boxes count as empty; one filled box gives false.
        /// </summary>
        public bool IsEmpty()
        {
            return ConfirmationNumber == string.Empty && ReceiverVatNumber == string.Empty && IssuerVatNumber == string.Empty;
        }

        public void Fill(string confirmationNumber, string receiverVatNumber, string issuerVatNumber)
        {
            txtConfNum.Text = confirmationNumber;
            txtCustomerVatNum.Text = receiverVatNumber;
            txtIssuerVatNum.Text = issuerVatNumber;
        }
    }
}
