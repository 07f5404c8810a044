/*
 * Unit tests of PCNFile on in-memory files. They cover parsing the header, transaction lines and
 * footer, and splitting into packages that each repeat the header and footer. They also cover
 * merging packages while renumbering incomplete entries, and writing edited fields back as lines.
 * Line and Read also build the inputs for the form and server tests.
 */
using System.IO;
using System.Text;
using Xunit;

namespace iTaxClient.Tests
{
    public class PCNFileTests
    {
        private const string Header = "O514000001202611";
        private const string Footer = "X514000001";

        /// <summary>A PCN874 transaction line: dated 15/11/2026, VAT 170 on 1000.</summary>
        internal static string Line(string type, string vatNumber, int referenceNumber, int confirmationNumber = 0)
        {
            // Fixed-width fields: type, nine-digit VAT number, date, four zeros, reference padded
            // to nine digits, nine-digit VAT amount, sign, ten-digit amount and nine-digit
            // confirmation. Reference 1001 becomes 000001001, and each line is 60 characters.
            return type + vatNumber + "20261115" + "0000" + referenceNumber.ToString("D9") + "000000170" + "+" + "0000001000" + confirmationNumber.ToString("D9");
        }

        internal static PCNFile Read(IEnumerable<string> lines)
        {
            // Joins with newlines and adds a final one, so the last line ends the way a file's
            // would.
            return new PCNFile(new MemoryStream(Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n")));
        }

        [Fact]
        public void ParsesTheHeaderTheTransactionsAndTheFooter()
        {
            var pcn = Read(new[] { Header, Line("T", "516111111", 1001, 100200301), Line("S", "520000001", 42), Footer });

            Assert.Equal("514000001", pcn.Header!.VatNumber);
            Assert.Equal(Footer, pcn.Footer.ToString());
            var transaction = pcn.Transactions.First();
            Assert.Equal("T", transaction.Type);
            Assert.Equal("516111111", transaction.VatNumber);
            Assert.Equal(new DateTime(2026, 11, 15), transaction.InvoiceDate);
            Assert.Equal("1001", transaction.ReferenceNumber);
            Assert.Equal(170, transaction.TotalVat);
            Assert.Equal(1000, transaction.TotalBeforeVat);
            Assert.Equal(100200301, transaction.ConfirmationNumber);
            Assert.Equal(0, pcn.Transactions.Last().ConfirmationNumber);
            Assert.Equal("S", pcn.Transactions.Last().Type);
        }

        [Fact]
        public void SubFilesPutTheHeaderAndTheFooterInEveryPackage()
        {
            var pcn = Read(Enumerable.Range(1, 5).Select(i => Line("T", "520000001", i)).Prepend(Header).Append(Footer));

            // Five transactions at two per package give packages of 2, 2 and 1, in the original
            // order.
            var packages = pcn.SubFiles(2);

            Assert.Equal(new[] { 2, 2, 1 }, packages.Select(p => p.Transactions.Count()));
            Assert.All(packages, p => Assert.Equal(Header, p.First().ToString()));
            Assert.All(packages, p => Assert.Equal(Footer, p.Last().ToString()));
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, packages.SelectMany(p => p.Transactions).Select(t => t.ReferenceNumber));
        }

        [Fact]
        public void MergeReindexesTheIncompleteEntriesOfEachPackage()
        {
            // The second argument lists incomplete transactions by 1-based position. 2 in the
            // first package is reference 2, and 1 in the second is reference 3, which Merge must
            // shift past the first package's two transactions.
            var first = new PCNFile(Read(new[] { Header, Line("T", "520000001", 1), Line("T", "520000001", 2), Footer }), new[] { 2 });
            var second = new PCNFile(Read(new[] { Header, Line("T", "520000001", 3), Line("T", "520000001", 4), Footer }), new[] { 1 });

            var merged = PCNFile.Merge(new[] { first, second });

            Assert.Equal(new[] { Header, Footer }, new[] { merged.First().ToString(), merged.Last().ToString() });
            Assert.Equal(new[] { "1", "2", "3", "4" }, merged.Transactions.Select(t => t.ReferenceNumber));
            Assert.Equal(new[] { "2", "3" }, merged.Incomplete.Select(t => t.ReferenceNumber));
        }

        [Fact]
        public void SettersRewriteTheirCharactersAndToMemoryStreamWritesTheLines()
        {
            var pcn = Read(new[] { Header, Line("T", "516111111", 1001), Footer });
            var transaction = pcn.Transactions.Single();

            transaction.ConfirmationNumber = 123456789;
            transaction.Type = "H";

            // Splitting on both CR and LF and dropping empties lets the check pass whatever line
            // ending ToMemoryStream writes.
            var lines = new StreamReader(pcn.ToMemoryStream()).ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { Header, Line("H", "516111111", 1001, 123456789), Footer }, lines);
        }
    }
}
