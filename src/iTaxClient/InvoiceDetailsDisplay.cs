/*
 * Shows a confirmation number and two VAT numbers in read-only boxes and lists an invoice's fields
 * as name and value rows. Fill loads the data, and the editing handler keeps grid values
 * selectable but not changeable.
 */
using System.Data;

namespace iTaxClient
{
    public partial class InvoiceDetailsDisplay : Form
    {
        public InvoiceDetailsDisplay()
        {
            InitializeComponent();
            dgvResults.Rows.Clear();
        }

        public void Fill(string conf, string custvat, string vendvat, InvoiceDetails details)
        {
            txtConfNum.Text = conf;
            txtCustomerVatNum.Text = custvat;
            txtIssuerVatNum.Text = vendvat;

            // Clearing first makes a repeated Fill replace the rows rather than append to them.
            dgvResults.Rows.Clear();

            // GetFields returns only public fields of the runtime type, so properties are not
            // listed. Each field becomes one row.
            foreach (var field in details.GetType().GetFields())
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(dgvResults);

                row.Cells[dgvcInvPropertyName.Index].Value = field.Name;
                row.Cells[dgvcInvPropertyValue.Index].Value = field.GetValue(details);

                dgvResults.Rows.Add(row);
            }
        }

        /// <summary>
        /// This overload leaves any existing grid rows as they are.
        /// </summary>
        public void Fill(string conf, string custvat, string vendvat)
        {
            txtConfNum.Text = conf;
            txtCustomerVatNum.Text = custvat;
            txtIssuerVatNum.Text = vendvat;
        }

        private void InvoiceDetailsDisplay_Shown(object sender, EventArgs e)
        {
            ActiveControl = txtConfNum;
            txtConfNum.SelectionLength = 0;
        }

        private void dgvResults_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is not null)
            {
                // The value column is editable and editing starts on entry, so the edit box is
                // made read-only. Its text can still be selected and copied.
                if (e.Control is TextBox editControl)
                {
                    editControl.ReadOnly = true;
                }
            }
        }
    }
}
