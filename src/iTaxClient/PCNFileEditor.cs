/*
 * Edits a PCN874 file in a grid. The load button reads the chosen file and an optional CSV, sends
 * the file in packages to iTaxService.PCNUpdate, merges the replies into pcn, and lists pcn's
 * incomplete transactions. Users type confirmation numbers into the grid's only editable column,
 * and CellEndEdit writes each entry back onto the PCNTransaction held in that row's Tag, so the
 * grid and pcn stay in step. Save checks for missing and duplicate confirmation numbers before
 * writing pcn to a chosen file. Export writes the visible rows to CSV, and the search box and
 * shortcuts walk the visible rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace iTaxClient;

public partial class PCNFileEditor : Form
{
    private const string MessageBoxTitle = "PCN874 File Editor";
    /// <summary>
    /// Null until a load succeeds and again after Reset. Save and the close prompt both test it, so
    /// a saved or never-loaded form closes without asking.
    /// </summary>
    PCNFile? pcn;
    /// <summary>
    /// A single instance is reused, so the paths it returns persist between loads and give Save and
    /// Export their initial directory.
    /// </summary>
    private readonly PCNLoadFilesWindow loadFilesDialog = new();

    public PCNFileEditor()
    {
        InitializeComponent();

        // Runs after InitializeComponent because it touches the designer's controls. The grid and
        // the Save and Export buttons start disabled until a load fills rows.
        Reset();

        // Enable searching via UI: input the searched words and the wanted columns
        searchBox.SetSearchTargets(dgvPCN.Columns.Cast<DataGridViewColumn>()
            .Skip(1).Select(c => c.HeaderText)
            .Append("All"));
        // The search targets are every column header except "#", plus "All".
        // SearchBox_FindNextClick matches the chosen target back to a column by its header text.
        searchBox.CloseClick += SearchBox_CloseClick;
        searchBox.FindNextClick += SearchBox_FindNextClick;

    }


    /// <summary>
    /// Map global shortcuts from specific controls
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="keyData"></param>
    /// <returns></returns>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == Keys.Escape) // ESC - hide the searchbox
        {
            // When the box is already hidden, Escape is not consumed and falls through to the base
            // handling below.
            if (searchBox.Visible)
            {
                searchBox.Visible = false;
                return true;
            }
        }
        else if (keyData == (Keys.Control | Keys.F)) // CTRL+F - Search
        {
            searchBox.Visible = true;
            searchBox.FocusInput();
            return true;
        }
        else if (keyData == Keys.F3 && !string.IsNullOrEmpty(searchBox.SearchText))
        {
            // F3 repeats the last search from the row after the current one, reopening the box if
            // Escape hid it.
            if (!searchBox.Visible)
            {
                searchBox.Visible = true;
            }
            searchBox.FocusInput();
            SearchBox_FindNextClick(this, EventArgs.Empty);
            return true;
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }


    /// <summary>
    /// Reset Form's control states
    /// </summary>
    private void Reset()
    {
        // Dropping pcn here means btnClose_Click no longer asks before closing.
        pcn = null;
        dgvPCN.Rows.Clear();
        dgvPCN.Enabled = false;
        btnSave.Enabled = false;
        btnExport.Enabled = false;
        progressBar1.Visible = false;
        searchBox.Visible = false;
    }


    /// <summary>
    /// Load pcn file entries into dgvPCN's rows
    /// </summary>
    /// <returns>The Number of incomplete transactions in the file</returns>
    private int populateDgvPCN()
    {
        dgvPCN.Rows.Clear();
        searchBox.Clear();
        if (pcn != null)
        {
            foreach (PCNTransaction pcnTransaction in pcn.Incomplete)
            {
                DataGridViewRow row = new();
                row.CreateCells(dgvPCN);
                // The displayed number is the transaction's 1-based position in the whole file,
                // not its row in this grid. For example, the file's fifth entry shows 5 even if it
                // is the first incomplete one.
                row.Cells[dgvcEntryIndex.Index].Value = pcn.IndexOf(pcnTransaction) + 1;
                row.Cells[dgvcInvNum.Index].Value = pcnTransaction.ReferenceNumber;
                row.Cells[dgvcInvDate.Index].Value = pcnTransaction.InvoiceDate;
                // The type is appended as " (T)". dgvPCN_CellEndEdit later reads the type back out
                // of this text, so the format must not change.
                row.Cells[dgvcVatNum.Index].Value = pcnTransaction.VatNumber + $" ({pcnTransaction.Type})";
                row.Cells[dgvcInvAmnt.Index].Value = pcnTransaction.TotalBeforeVat;
                row.Cells[dgvcVatAmnt.Index].Value = pcnTransaction.TotalVat;
                // Zero or below shows as an empty cell, which is what Save and the header
                // double-click treat as missing.
                row.Cells[dgvcConfNum.Index].Value = pcnTransaction.ConfirmationNumber > 0 ? pcnTransaction.ConfirmationNumber.ToString() : string.Empty;
                // Type H and R rows are still added, so they keep their Tag, but they are hidden.
                // Search, Save's checks, Export and the returned count all skip them.
                row.Visible = pcnTransaction.Type != "H" && pcnTransaction.Type != "R";
                row.Tag = pcnTransaction;
                dgvPCN.Rows.Add(row);
            }
        }
        // Rows.Count includes hidden rows, so a file with only H or R rows still enables the grid
        // and both buttons.
        dgvPCN.Enabled = btnSave.Enabled = btnExport.Enabled = dgvPCN.Rows.Count > 0;
        // Counts only visible rows, so H and R transactions are left out of the "missing" figure
        // shown after loading.
        return dgvPCN.Rows.Cast<DataGridViewRow>().Count(r => r.Visible);
    }


    private void SearchBox_CloseClick(object? sender, EventArgs e)
    {
        searchBox.Visible = false;
    }

    private void SearchBox_FindNextClick(object? sender, EventArgs e)
    {
        // Columns names for search ("All" to search in all columns)
        string searchIn = searchBox.SelectedSearchTarget;
        string searchText = searchBox.SearchText;

        // The scan starts one row after the current row, or at row 0 when there is none. With 5
        // rows and row 3 current, it visits rows 4, 0, 1, 2, 3. With no rows, neither loop runs,
        // so the modulo never divides by zero.
        int startRowIndex = dgvPCN.CurrentRow?.Index ?? -1; // Start from the next row
        DataGridViewCell? foundCell = null; // Cell in which text was found

        if (!string.IsNullOrEmpty(searchText))
        {
            if (string.IsNullOrEmpty(searchIn) || searchIn.Equals("All"))
            {
                for (int i = 0; i < dgvPCN.Rows.Count; i++)
                {
                    // In "All" mode, matching ignores case, compares the formatted text (so dates
                    // as dd/MM/yyyy and amounts as "N"), and skips the "#" column.
                    DataGridViewRow row = dgvPCN.Rows[(startRowIndex + 1 + i) % dgvPCN.Rows.Count]; // Wrap around the right index
                    if (row.Visible)
                        foundCell = row.Cells.Cast<DataGridViewCell>()
                            .FirstOrDefault(cell => cell.ColumnIndex != dgvcEntryIndex.Index // Exclude the entry index column
                            && (cell.FormattedValue.ToString() ?? string.Empty)
                                .Contains(searchText, StringComparison.OrdinalIgnoreCase));

                    if (foundCell is not null)
                        break;
                }
            }
            else // we know which column to look in
            {
                // Search by column name
                DataGridViewColumn? c = dgvPCN.Columns.Cast<DataGridViewColumn>()
                  .SingleOrDefault(c => c.HeaderText.Equals(searchIn));
                // If no header equals the chosen target, nothing is searched. Unlike "All" mode,
                // the Contains check below is case-sensitive.
                if (c != null)
                {
                    for (int i = 0; i < dgvPCN.Rows.Count; i++)
                    {
                        DataGridViewRow row = dgvPCN.Rows[(startRowIndex + 1 + i) % dgvPCN.Rows.Count]; // Wrap around the right index
                        if (row.Visible)
                        {
                            if ((row.Cells[c.Index].FormattedValue.ToString() ?? string.Empty).Contains(searchText))
                            {
                                foundCell = row.Cells[c.Index];
                                break;
                            }
                        }
                    }
                }
            }

            // Making the found cell current moves CurrentRow, so the next search continues from
            // the following row.
            if (foundCell is not null)
            {
                dgvPCN.ClearSelection();
                foundCell.Selected = true;
                dgvPCN.CurrentCell = foundCell;
            }
        }
    }

    private async void btnLoadPCN_Click(object sender, EventArgs e)
    {
        // Disabling every top-level control keeps the user from starting another load or a save
        // while the awaits below are pending. The loop at the end re-enables them whether the load
        // worked or failed.
        foreach (Control x in Controls) x.Enabled = false;
        // Show a dialog to select the pcn file and an optional csv file with additional pcn data.        
        loadFilesDialog.DialogResult = DialogResult.None;
        // DialogResult is reset to None first so an OK left over from a previous showing is not
        // reported again. Cancelling skips straight to re-enabling the controls.
        if (loadFilesDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                // read the PCN874 file and load it into a PCNFile object
                PCNFile loadedPcn = new(File.Open(loadFilesDialog.PCNFilePath, FileMode.Open), null);

                // Read the optional csv file into a base64 string
                string? csvB64 = File.Exists(loadFilesDialog.CSVFilePath)
                    ? Convert.ToBase64String(File.ReadAllBytes(loadFilesDialog.CSVFilePath))
                    : null;

                // Split the loaded PCNFile into chunks that can fit within one http-request
                PCNFile[] packages = loadedPcn.SubFiles(100);

                // the progress bar keeps track of how many packages have been successfully validated & updated
                progressBar1.Minimum = 0;
                // The bar's Maximum is the package count. For example, with 3 packages it steps to
                // 1, 2 and 3.
                progressBar1.Maximum = packages.Count();
                progressBar1.Value = 0;
                progressBar1.Step = 1;
                progressBar1.Visible = true;
                List<PCNFile> results = new();
                foreach (PCNFile pcnPackage in packages)
                {
                    // The step happens before each await, so the bar already shows 1/3 while the
                    // first package is still in flight.
                    progressBar1.PerformStep();
                    // Packages are sent one at a time, and each waits for the previous reply. The
                    // same CSV string goes with every package.
                    results.Add(await iTaxService.PCNUpdate(pcnPackage, csvB64));
                }
                progressBar1.Visible = false;
                // pcn is replaced only after every package returns. If any step throws, the catch
                // below leaves the earlier pcn and grid unchanged.
                pcn = PCNFile.Merge(results);

                // populate the transaction grid
                int missingConfirmationNumbers = populateDgvPCN();
                searchBox.Clear();

                MessageBox.Show("PCN file Loaded Successfully!\n\n" + 
                    missingConfirmationNumbers.ToString() + " records are missing confirmation number.",
                    MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load PCN file:\n\n"+ex.Message, MessageBoxTitle, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // This runs after both the success and failure paths, because the catch does not return.
        foreach (Control x in Controls) x.Enabled = true;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        if (pcn != null)
        {
            // A confirmation cell counts as missing when its value is null or empty. A cell
            // holding "H" is not missing.
            IEnumerable<DataGridViewRow> missingConfNumbs = dgvPCN.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Visible 
                    && string.IsNullOrEmpty(row.Cells[dgvcConfNum.Index].Value?.ToString()));
            int missingConfirmationNumbers = missingConfNumbs.Count();
            // The query is lazy, so Count and First below each re-scan the grid.
            if (missingConfirmationNumbers > 0)
            {
                // focus on the first incomplete row, before prompting the user with a message
                dgvPCN.CurrentCell = dgvPCN[dgvcConfNum.Index,missingConfNumbs.First().Index];
                dgvPCN.BeginEdit(false);
                // When Config.PCNAllowEmpty is false, a single missing number blocks the save
                // outright. Otherwise the user must press Yes (No is the default) and then retype
                // a random code.
                if (!Config.PCNAllowEmpty)
                {
                    MessageBox.Show("Some records are still missing confirmation number!");
                    return; // don't save incomplete file
                }
                else if (MessageBox.Show("There are "+missingConfirmationNumbers.ToString()
                    +" records missing a confirmation number.\nClick <Yes> if you wish to save the PCN anyway.",
                    "Missing conrimation numbers", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
                    ) ==  DialogResult.Yes)
                {
                    // confirm the user knows what he's doing!
                    int confirmationCode = new Random().Next(10, 99);
                    string? confirmationInput = Microsoft.VisualBasic.Interaction
                        .InputBox(Prompt: "Please type the number " + confirmationCode.ToString() + " to confirm", Title: "Confirmation");
                    // Next(10, 99) yields 10 to 98. An empty answer, a non-number or a wrong
                    // number aborts the save.
                    if (string.IsNullOrWhiteSpace(confirmationInput) || !int.TryParse(confirmationInput, out int userConfirmationCode) || userConfirmationCode != confirmationCode)
                        return;
                }
                else
                {
                    return;
                }
            }
            // The first and last entries of pcn are left out of the check, and zero confirmation
            // numbers are ignored. For example, two transactions both holding 123456789 form one
            // group, and the message reports only the first such group plus a count of the rest.
            var duplicates = from p in pcn.Skip(1).Take(pcn.Count - 2).Cast<PCNTransaction>()
                             group p by p.ConfirmationNumber into g
                             where g.Key > 0 && g.Count() > 1
                             select new { ConfirmationNumber = g.Key, Transactions = g };
            if (duplicates.Any())
            {
                if (MessageBox.Show("There are multiple records in the PCN file containing the same confirmation number.\n"
                    + "For instance, the confirmation number "
                    + duplicates.First().ConfirmationNumber.ToString() + " was found in "
                    + string.Join(" and in ", duplicates.First().Transactions.Select(trns => trns.ReferenceNumber + " (" + trns.VatNumber + ")"))
                    + "\nand " + (duplicates.Count() - 1).ToString() + " more such duplicates exists.\n\n"
                    + "Click <Yes> if you wish to save the pcn file anyway.", "Dupicate values detected",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
            }
            // sfdPCN is shared with Export, which sets a CSV name, filter and extension. Those are
            // cleared here so the PCN file is saved with no forced extension.
            sfdPCN.InitialDirectory = Path.GetDirectoryName(loadFilesDialog.PCNFilePath);
            sfdPCN.FileName = "";
            sfdPCN.Filter = "";
            sfdPCN.DefaultExt = "";

            if (sfdPCN.ShowDialog() == DialogResult.OK) // the user has chosen a new file path
            {
                // try to save the new pcn file
                try
                {
                    using Stream outStream = sfdPCN.OpenFile();
                    // The whole pcn, including rows that were hidden or never shown, is
                    // serialized. Grid edits are already in it through CellEndEdit.
                    pcn.ToMemoryStream().CopyTo(outStream);                    
                    outStream.Close();
                    MessageBox.Show("File saved!", MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reset runs only after a successful write, so on failure the user can retry
                    // with the edits still in place.
                    Reset(); // return to initial state
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to save PCN file:\n\n" + ex.Message, MessageBoxTitle, 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
    

    private void btnExport_Click(object sender, EventArgs e)
    {
        // Export viewd/filtered grid records to a CSV file
        sfdPCN.InitialDirectory = Path.GetDirectoryName(loadFilesDialog.PCNFilePath);
        // Reuses sfdPCN, so Save must clear these settings again.
        sfdPCN.FileName = $"Incomplete.csv";
        sfdPCN.Filter = "CSV file|*.csv";
        sfdPCN.DefaultExt = "csv";

        if (sfdPCN.ShowDialog() == DialogResult.OK) // the user has chosen a new file path
        {
            // try to save the new csv file
            try
            {
                using Stream outStream = sfdPCN.OpenFile();
                // The header row includes "#", so each CSV row has one field per grid column.
                string line = string.Join(",", dgvPCN.Columns.Cast<DataGridViewColumn>().Select(col => col.HeaderText)) + Environment.NewLine;
                outStream.Write(Encoding.UTF8.GetBytes(line), 0, Encoding.UTF8.GetByteCount(line));
                foreach (DataGridViewRow row in dgvPCN.Rows)
                {
                    if (row.Visible)
                    {
                        // This writes raw cell Values, not FormattedValues, so the dd/MM/yyyy and
                        // "N" display formats do not apply. Commas are removed so a value cannot
                        // split into extra fields.
                        line = string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value?.ToString()?.Replace(",", ""))) + Environment.NewLine;
                        outStream.Write(Encoding.UTF8.GetBytes(line), 0, Encoding.UTF8.GetByteCount(line));
                    }
                }
                outStream.Close();
                MessageBox.Show("File saved!", MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save CSV file:\n\n" + ex.Message, MessageBoxTitle, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Short-circuit: with no pcn loaded, the confirmation prompt is never shown.
        if (pcn == null || MessageBox.Show("Are you sure you want to exit without saving?",MessageBoxTitle
            ,MessageBoxButtons.YesNo,MessageBoxIcon.Warning
            ,MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
            Close();
        }
    }

    private void dgvPCN_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // User edited one of the confirmation numbers. Let's update the matching PCN object
        if (pcn != null && e.ColumnIndex == dgvcConfNum.Index
        && dgvPCN.Rows[e.RowIndex].Tag is PCNTransaction pcnTransaction)
        {            
            string strConfNum = dgvPCN[dgvcConfNum.Index, e.RowIndex].Value?.ToString() ?? string.Empty;
            // The type is restored from the VAT cell on every edit, so replacing an earlier "H"
            // with a number brings back the loaded type. Index 11 is the type letter only when the
            // VAT number renders as nine characters. For example, in "123456789 (S)" index 9 is a
            // space, 10 is "(" and 11 is "S".
            pcnTransaction.Type = dgvPCN[dgvcVatNum.Index, e.RowIndex].Value.ToString().Substring(11, 1); // the type it was loaded with, shown as "VAT number (type)"
            // The cell keeps the text "H", so the row no longer counts as missing, but it stays
            // visible because visibility is set only when rows are loaded.
            if (strConfNum == "H")
            {
                // H for exempt vat operations
                pcnTransaction.Type = "H";
                pcnTransaction.ConfirmationNumber = 0;
            }
            else if (int.TryParse(strConfNum, out int iConfNum) && iConfNum > 0)
            {
                pcnTransaction.ConfirmationNumber = iConfNum;
            }
            else
            {
                // Non-numbers, zero and negatives clear the cell, so the row counts as missing
                // again.
                dgvPCN[dgvcConfNum.Index, e.RowIndex].Value = string.Empty;               
                pcnTransaction.ConfirmationNumber = 0;
            }
        }
    }

    private void dgvPCN_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
    {
        // User wants a shortcut to the next available empty cell for editing
        if (e.ColumnIndex == dgvcConfNum.Index)
        {
            // Takes the first visible row whose confirmation cell is empty in grid order, which
            // follows any sort the user applied.
            DataGridViewRow? emptyRow = dgvPCN.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Visible)
                .FirstOrDefault(row => string.IsNullOrEmpty(row.Cells[dgvcConfNum.Index].Value?.ToString()));
            if (emptyRow != null)
            {
                dgvPCN.CurrentCell = dgvPCN[dgvcConfNum.Index, emptyRow.Index];
                dgvPCN.BeginEdit(false);
            }
        }
    }
}
