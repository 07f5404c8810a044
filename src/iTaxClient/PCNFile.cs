/*
 * Reads a fixed-width, line-based file into typed entries and writes it back. Each line becomes a
 * header, footer or transaction by its first character, and each entry keeps its raw line and
 * reads fields at fixed character offsets. Setters edit that line in place, so ToMemoryStream
 * writes out the edited text. PCNFile is itself the list of entries and can split, merge and
 * re-serialise it. It also carries a set of list indices marked incomplete; these count the header
 * line as index 0, because Incomplete resolves them against the file's own positions.
 */
namespace iTaxClient
{
    public abstract class PCNEntry
    {
        protected string line;

        protected PCNEntry(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Dispatches on the first character only: "O" gives a header, "X" a footer, and every
        /// other line, including unknown codes, a transaction. An empty line has no first
        /// character, so Substring throws.
        /// </summary>
        public static PCNEntry Parse(string line)
        {
            switch (line.Substring(0, 1))
            {
                case "O":
                    return new PCNHeader(line);
                case "X":
                    return new PCNFooter(line);
                default:
                    return new PCNTransaction(line);
            }
        }

        public string Type
        {
            get => line.Substring(0, 1);
        }

        /// <summary>
        /// Declared with new, so it hides object.ToString rather than overriding it. Calls through
        /// a PCNEntry reference return the raw line, but calls through an object reference, such as
        /// string interpolation, return the type name.
        /// </summary>
        public new string ToString() => line;
    }

    public class PCNHeader : PCNEntry
    {
        public PCNHeader(string line) : base(line)
        {
        }

        public string VatNumber
        {
            get => line.Substring(1, 9);
        }
    }

    public class PCNTransaction : PCNEntry
    {


        public PCNTransaction(string line) : base(line)
        {
        }

        public new string Type
        {
            get => line.Substring(0, 1);
            // Overwrites only the first character of the line with the first character of value,
            // so "AB" writes "A"; the line length and all other offsets are unchanged.
            set => line = line.Remove(0, 1).Insert(0, value.Substring(0, 1));
        }

        public string VatNumber
        {
            get => line.Substring(1, 9);
        }

        public DateTime InvoiceDate
        {
            // Characters 10 to 17, parsed with the invariant culture so the result does not depend
            // on the machine's locale; text that is not a valid yyyyMMdd date throws
            // FormatException.
            get => DateTime.ParseExact(line.Substring(10, 8), "yyyyMMdd",
                System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// מספר מסמך הוא מספר סדרה בשילוב מספר הקצאה
        /// יש לציין את מספר המסמך רק כאשר הנתונים שבשורה מקיימים ציון סיבה 2.5 כמוגדר בשדה ציון סיבות 
        /// בטבלת קודי פענוח
        /// בשאר המקרים שדה זה אינו בשימוש ויתאפס על ידי שרת העברת הנתונים טלאים
        /// </summary>
        public string ReferenceGroup
        {
            // Characters 18 to 21 with leading zeros removed, so "0042" yields "42" and an
            // all-zero field yields an empty string.
            get => line.Substring(18, 4).TrimStart('0');
        }

        /// <summary>
        /// מספר מסמך הוא מספר סדרה בשילוב מספר הקצאה
        /// יש לציין את מספר המסמך רק כאשר הנתונים שבשורה מקיימים ציון סיבה 2.5 כמוגדר בשדה ציון סיבות 
        /// בטבלת קודי פענוח
        /// בשאר המקרים שדה זה אינו בשימוש ויתאפס על ידי שרת העברת הנתונים טלאים
        /// </summary>
        public string ReferenceNumber
        {
            // Characters 22 to 30, trimmed the same way as ReferenceGroup.
            get => line.Substring(22, 9).TrimStart('0');
        }

        /// <summary>
        /// סך המע"מ נטו הוא הטבלת הפריטים
        /// </summary>
        public int TotalVat
        {
            // Characters 31 to 39; int.Parse throws FormatException on non-numeric content.
            get => int.Parse(line.Substring(31, 9));
        }

        /// <summary>
        /// האם זה חשבונית מס/קבלה/עסקת אשראי/סיכום חודשי
        /// </summary>
        public bool CreditOrSummery
        {
            // True only when character 40 is exactly "+"; any other character, including a blank,
            // gives false.
            get => line.Substring(40, 1) == "+";
        }

        /// <summary>
        /// לפני מע"מ נטו
        /// </summary>
        public int TotalBeforeVat
        {
            // Characters 41 to 50, ten wide, one wider than TotalVat.
            get => int.Parse(line.Substring(41, 10));
        }

        /// <summary>
        /// מספר אישור הקצאה
        /// </summary>
        public int ConfirmationNumber
        {
            get => int.Parse(line.Substring(51, 9));
            // Replaces characters 51 to 59 with the value zero-padded to nine digits, so 1234 is
            // written as "000001234" and later fields keep their positions.
            set => line = line.Remove(51, 9).Insert(51, value.ToString().PadLeft(9, '0'));
        }
    }

    public class PCNFooter : PCNEntry
    {
        public PCNFooter(string line) : base(line)
        {
        }
    }

    public class PCNFile : List<PCNEntry>
    {
        /// <summary>
        /// Indices into this list, header included, of entries flagged incomplete; set once at
        /// construction.
        /// </summary>
        readonly IEnumerable<int> incomplete;

        public PCNFile(Stream stream, IEnumerable<int>? incomplete = null)
        {
            // Disposing the reader at the end of the using also closes the stream that was passed
            // in.
            using (StreamReader sr = new StreamReader(stream))
            {
                string? line = sr.ReadLine();
                while (line != null)
                {
                    Add(PCNEntry.Parse(line));
                    line = sr.ReadLine();
                }
                sr.Close();
            }
            this.incomplete = incomplete ?? Enumerable.Empty<int>();
        }

        public PCNFile(IEnumerable<PCNEntry> entries, IEnumerable<int>? incomplete = null)
        {
            // Copies the entries, so later changes to the caller's list, as SubFiles makes, do not
            // reach this file.
            AddRange(entries);
            this.incomplete = incomplete ?? Enumerable.Empty<int>();
        }

        /// <summary>
        /// Splits the transactions into chunks of at most count, each wrapped with the header and
        /// footer; 250 transactions with count 100 give files of 100, 100 and 50. The header and
        /// footer are re-parsed once, and those two objects are shared by every chunk. Incomplete
        /// indices are not passed on to the chunks.
        /// </summary>
        public PCNFile[] SubFiles(int count = 100)
        {
            var header = PCNEntry.Parse(Header?.ToString() ?? "");
            var footer = PCNEntry.Parse(Footer?.ToString() ?? "");

            var currentEntries = new List<PCNEntry>() { header };

            List<PCNFile> subFiles = new List<PCNFile>();
            int i = 0;
            foreach (var trans in Transactions)
            {
                // A chunk is closed only when a further transaction arrives, so no chunk ends
                // empty. The one exception is zero transactions, which yields a single file
                // holding only the header and footer.
                if (i > count - 1)
                {
                    currentEntries.Add(footer);
                    subFiles.Add(new PCNFile(currentEntries));
                    // Clearing does not affect the file just added, because its constructor copied
                    // the entries.
                    currentEntries.Clear();
                    currentEntries.Add(header);
                    i = 0;
                }
                currentEntries.Add(trans);
                i++;
            }

            if (!subFiles.Contains(currentEntries))
            {
                currentEntries.Add(footer);
                subFiles.Add(new PCNFile(currentEntries));
            }

            return subFiles.ToArray();
        }
        /// <summary>
        /// Joins all transactions under the first file's header and footer. Each file's incomplete
        /// indices are shifted by the number of transactions already collected, and the header is
        /// inserted at index 0 afterwards. Example: A has 3 transactions with {2}, B has {1}; the
        /// result is {2, 4}, i.e. A's second and B's first transaction. files must be non-empty, or
        /// First throws.
        /// </summary>
        public static PCNFile Merge(IEnumerable<PCNFile> files)
        {
            List<PCNEntry> entries = new List<PCNEntry>();
            List<int> incList = new List<int>();
            foreach (var file in files)
            {
                incList.AddRange(file.incomplete.Select(i => i + entries.Count));
                entries.AddRange(file.Transactions);
            }

            entries.Insert(0, files.First().Header);
            entries.Add(files.First().Footer);

            return new PCNFile(entries, incList);
        }

        /// <summary>
        /// The writer is flushed but not disposed, because disposing it would close the returned
        /// stream. The position is reset to 0 so the caller reads from the start.
        /// </summary>
        public MemoryStream ToMemoryStream()
        {
            MemoryStream ms = new MemoryStream();
            StreamWriter sw = new StreamWriter(ms);
            foreach (PCNEntry entry in this)
            {
                sw.WriteLine(entry.ToString());
            }
            sw.Flush();
            ms.Seek(0, SeekOrigin.Begin);
            return ms;
        }



        public PCNHeader? Header
        {
            // SingleOrDefault returns null when there is no header and throws when there is more
            // than one.
            get => (PCNHeader?)this.SingleOrDefault((e) => e.GetType() == typeof(PCNHeader));
        }

        public IEnumerable<PCNTransaction> Transactions
        {
            get => this.Where((e) => e.GetType() == typeof(PCNTransaction))
                       .Select((e) => (PCNTransaction)e);
        }

        public PCNFooter Footer
        {
            get => (PCNFooter)this.SingleOrDefault((e) => e.GetType() == typeof(PCNFooter));
        }

        public IEnumerable<PCNTransaction> Incomplete
        {
            // IndexOf finds each entry by reference, and every matching entry is cast to a
            // transaction.
            get => this.Where((e) => incomplete.Contains(this.IndexOf(e)))
                       .Select((e) => (PCNTransaction)e);
        }
    }
}
