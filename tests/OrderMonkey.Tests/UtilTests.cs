/*
 * Checks three utilities: CSVReader parsing a temp file, Context values read back by a newly
 * created Context, and TradeInTable column widths carried over to a new table. Each test builds
 * its own input, and the Context test uses a unique key so that earlier runs leave nothing behind
 * for it to find.
 */
using System;
using System.IO;
using OrderMonkey.Util;
using Xunit;

namespace OrderMonkey.Tests
{
    public class UtilTests
    {
        [Fact]
        public void CSVReaderReadsQuotedFieldsWithCommasQuotesAndLineBreaks()
        {
            string file = Path.GetTempFileName();
            // The header has a padded " Price " and a CRLF ending, and the rows end with LF. The
            // rows hold a quoted comma, doubled quotes and a line break inside quotes, and the
            // file ends in a blank line. The asserts expect trimmed names and three rows including
            // the header, so the blank line does not count as a row.
            File.WriteAllText(file, "Customer ID,Name, Price \r\n7,\"Smith, John\",\"$1,234.50\"\n8,\"Say \"\"hi\"\"\nthere\"\n\n");

            CSVReader reader = new CSVReader(file);

            Assert.Equal(new[] { "Customer ID", "Name", "Price" }, reader.GetColumnNames());
            Assert.Equal(3, reader.NumColumns);
            // row 0 is the line of column names
            Assert.Equal(3, reader.NumRows);
            Assert.Equal("Name", reader.GetCell(0, 1));
            Assert.Equal("Smith, John", reader.GetCell(1, 1));
            Assert.Equal("$1,234.50", reader.GetCell(1, 2));
            Assert.Equal("Say \"hi\"\nthere", reader.GetCell(2, 1));
            // Row 8 has only two fields, so its missing third cell reads as empty instead of
            // throwing.
            Assert.Equal("", reader.GetCell(2, 2));
        }

        [Fact]
        public void CSVReaderRefusesAFileWithoutColumns()
        {
            string file = Path.GetTempFileName();
            // GetTempFileName creates an empty file, so both the empty file and the path that does
            // not exist must throw.
            Assert.ThrowsAny<Exception>(() => new CSVReader(file));
            Assert.ThrowsAny<Exception>(() => new CSVReader(file + ".missing"));
        }

        [Fact]
        public void ContextValuesLastBetweenInstances()
        {
            string key = "TestKey" + Guid.NewGuid().ToString("N");
            Assert.False(Context.Instance.EntryExists(key));
            Assert.Equal(5, Context.Instance.GetIntValue(key, 5));

            Context.Instance.AddValue(key, "123456789012");

            // a new Context reads what the registry keeps, as the next run would
            Context other = (Context)Activator.CreateInstance(typeof(Context), true);
            Assert.True(other.EntryExists(key));
            Assert.Equal(123456789012L, other.GetLongValue(key, 0));
            // 123456789012 is beyond int range, so GetIntValue returns the default -1 while
            // GetLongValue parses the value.
            Assert.Equal(-1, other.GetIntValue(key, -1));
        }

        [Fact]
        public void TradeInGridKeepsItsColumnWidthsBetweenRuns()
        {
            Gui.Run(() =>
            {
                Forms.Controls.TradeInTable table = new Forms.Controls.TradeInTable();
                table.Width += 10;
                System.Windows.Forms.DataGridViewColumn make = table.Table.Columns["mTradeInMakeColumn"];
                make.Width += 37;
                int width = make.Width;
                // The second table is built after the change and no save is called, so the widened
                // width must carry over to it.
                Forms.Controls.TradeInTable next = new Forms.Controls.TradeInTable();
                Assert.Equal(width, next.Table.Columns["mTradeInMakeColumn"].Width);
            });
        }
    }
}
