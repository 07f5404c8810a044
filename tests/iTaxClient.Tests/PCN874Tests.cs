/*
 * Exercises the PCN874 flow against the shared server and the PCNFileEditor form. It covers
 * splitting a file into packages, filling confirmation numbers from the server and a CSV, and
 * merging the results. It also covers searching the grid, editing confirmation numbers in cells,
 * and closing the load dialog without starting a load. The form tests reach private members by
 * reflection and drive controls as a user would.
 */
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

namespace iTaxClient.Tests
{
    [Collection("iTaxer")]
    public class PCN874Tests
    {
        public PCN874Tests(ITaxerServer server)
        {
            server.Use();
        }

        [Fact]
        public async Task PackagesComeBackFilledAndMergedWithTheRestIncomplete()
        {
            // 150 transactions: the first two are invoices of invoices.json, 3 to 60 are in the CSV, 61 to 150 are unknown
            var lines = new List<string> { "O514000001202611", PCNFileTests.Line("T", "516111111", 1001), PCNFileTests.Line("T", "517222222", 2002) };
            // Range(3, 148) gives transactions 3 to 150, with VAT numbers 520000003 to 520000150
            // and references 5003 to 5150.
            lines.AddRange(Enumerable.Range(3, 148).Select(i => PCNFileTests.Line("T", (520000000 + i).ToString(), 5000 + i)));
            lines.Add("X514000001");
            // Range(3, 58) covers 3 to 60, so row 3 maps reference 5003 to confirmation 300000003
            // and row 60 maps 5060 to 300000060.
            var csv = "VatNumber,ReferenceNumber,ConfirmationNumber\n" + string.Join("\n", Enumerable.Range(3, 58).Select(i => $"{520000000 + i},{5000 + i},{300000000 + i}"));

            // as PCNFileEditor.btnLoadPCN_Click does
            var results = new List<PCNFile>();
            // SubFiles(100) cuts the 150 transactions into packages of 100 and 50, and each goes
            // to the server with the CSV as Base64 of its UTF-8 bytes.
            foreach (var package in PCNFileTests.Read(lines).SubFiles(100))
            {
                results.Add(await iTaxService.PCNUpdate(package, Convert.ToBase64String(Encoding.UTF8.GetBytes(csv))));
            }
            var pcn = PCNFile.Merge(results);

            // 150 transactions plus the header and the footer line.
            Assert.Equal(152, pcn.Count);
            Assert.Equal(new[] { 100200301, 100200304, 300000003 }, pcn.Transactions.Take(3).Select(t => t.ConfirmationNumber));
            Assert.Equal(300000060, pcn.Transactions.ElementAt(59).ConfirmationNumber);
            // References 5061 to 5150 lie in both packages, 61 to 100 in the first and 101 to 150
            // in the second, so this holds only if Merge reindexes each package's incomplete
            // entries.
            Assert.Equal(Enumerable.Range(5061, 90).Select(r => r.ToString()), pcn.Incomplete.Select(t => t.ReferenceNumber));
            Assert.All(pcn.Incomplete, t => Assert.Equal(0, t.ConfirmationNumber));
        }

        [Fact]
        public void FindNextGoesOnFromTheLastMatch()
        {
            using var editor = new PCNFileEditor();
            editor.Show();
            var grid = (DataGridView)editor.Controls["dgvPCN"];
            foreach (var invoice in new[] { "5100", "4000", "5101" })
                grid.Rows.Add(1, invoice, "20261101", "520000003 (T)", 100, 17, "");
            var searchBox = (SearchBox)editor.Controls["searchBox1"];
            searchBox.Visible = true;
            searchBox.SearchText = "510";

            ((Button)searchBox.Controls["btnFindNext"]).PerformClick();
            var first = grid.CurrentCell;
            ((Button)searchBox.Controls["btnFindNext"]).PerformClick();

            Assert.NotEqual(first, grid.CurrentCell);
            Assert.Equal(new[] { "5100", "5101" }, new[] { first, grid.CurrentCell }.Select(c => c.Value).OrderBy(v => v));
        }

        [Fact]
        public void AnEditedConfirmationNumberReplacesTheOldOneInTheRecord()
        {
            using var editor = new PCNFileEditor();
            editor.Show();
            // Marks all three transactions incomplete by their 1-based positions, injects the file
            // into the private field, then fills the grid from it.
            var pcn = new PCNFile(PCNFileTests.Read(new[] { "O514000001202611", PCNFileTests.Line("T", "520000003", 5003), PCNFileTests.Line("T", "520000004", 5004), PCNFileTests.Line("T", "520000005", 5005), "X514000001" }), new[] { 1, 2, 3 });
            typeof(PCNFileEditor).GetField("pcn", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(editor, pcn);
            typeof(PCNFileEditor).GetMethod("populateDgvPCN", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(editor, null);
            var grid = (DataGridView)editor.Controls["dgvPCN"];
            // Commits text into column 6 of a row through the grid's editing control, as a keyed
            // edit would.
            void Type(int row, string text)
            {
                grid.CurrentCell = grid[6, row];
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.EndEdit();
            }

            Type(0, "123456789");
            Type(0, "12x"); // a mistype clears the cell
            Type(1, "H");
            Type(1, "777"); // a number after an H
            Type(2, "-5"); // not a confirmation number: cleared, and Save can still read the record

            // Cleared cells hold an empty string. The records keep type T and take 0 for a cleared
            // cell and 777 for the second row.
            Assert.Equal("", grid[6, 0].Value);
            Assert.Equal("", grid[6, 2].Value);
            Assert.Equal(new[] { "T0", "T777", "T0" }, pcn.Transactions.Select(t => t.Type + t.ConfirmationNumber));
        }

        [Fact]
        public void ClosingTheLoadDialogFromItsFrameAfterAnOkLoadsNothing()
        {
            using var editor = new PCNFileEditor();
            editor.Show();
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "O514000001202611", PCNFileTests.Line("T", "520000003", 5003), "X514000001" });
            var dialog = (PCNLoadFilesWindow)typeof(PCNFileEditor).GetField("loadFilesDialog", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(editor);
            dialog.Controls["txtPCNFilePath"].Text = file;
            var ok = true; // the dialog is OK'd the first time and closed from its frame the second
            // ShowDialog blocks in its own message loop, so a form timer ticking every 100 ms
            // answers the dialog from inside that loop.
            using var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) =>
            {
                if (dialog.Visible && ok) dialog.DialogResult = DialogResult.OK;
                else if (dialog.Visible) dialog.Close();
            };
            Assert.Equal(DialogResult.OK, dialog.ShowDialog()); // as a load before this one
            ok = false;

            var load = (Button)editor.Controls["btnLoadPCN"];
            load.PerformClick();

            Assert.True(load.Enabled); // a load would still be waiting for iTaxer, its buttons off
        }
    }
}
