/*
 * Runs Utility.DoValidation on small in-memory tables for WHT Schedule 01 and its amendment. The
 * result is null when every rule holds; otherwise header faults come back in errorHeader and row
 * faults in errMessage, each tagged with that row's serial. The rule cases put a good row first,
 * so a single reported error also shows that the good row raised none.
 */
using System.Data;
using System.Linq;
using VELREZA.Assessment.ScheduleFileVerifier;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// The column and row rules of the validators, as DoValidation runs them for WHT Schedule 01.
    /// </summary>
    public class ColumnRuleTests
    {
        static readonly string[] Header = { "Serial No", "Type of Gov. Securities", "Name of Financial Institution", "WHT Amount (Rs.)", "Deducted Date (YYYY-MM-DD)" };

        /// <summary>
        /// Columns added by name alone are string-typed, and each string[] row becomes the cell
        /// array passed to Rows.Add, one element per column.
        /// </summary>
        static DataTable Table(string[] header, params string[][] rows)
        {
            DataTable dt = new DataTable();
            foreach (string column in header)
            {
                dt.Columns.Add(column);
            }
            foreach (string[] row in rows)
            {
                dt.Rows.Add(row);
            }
            return dt;
        }

        [Fact]
        public void AGoodTablePasses()
        {
            // The one-digit month in 2024-5-10 still fits the yyyy-M-d rule, as the padded form
            // does in the other tests.
            Assert.Null(Utility.DoValidation(FileType.WHT01_CSV, Table(Header, new[] { "1", "treasury bond", "Bank A", "1500.50", "2024-5-10" }), 2425));
        }

        /// <summary>
        /// Each case breaks one rule: an empty serial or name, the letter O in place of zeros, a
        /// 16-digit amount one past the 15-character limit, and a day-first date.
        /// </summary>
        [Theory]
        [InlineData("", "treasury bond", "Bank A", "1500", "2024-05-10", "Serial No is mandatory.")]
        [InlineData("1", "treasury bond", "", "1500", "2024-05-10", "Name of Financial Institution is mandatory.")]
        [InlineData("1", "treasury bond", "Bank A", "15OO", "2024-05-10", "WHT Amount (Rs.) should be a number.")]
        [InlineData("1", "treasury bond", "Bank A", "1234567890123456", "2024-05-10", "WHT Amount (Rs.) should not be longer than 15 characters.")]
        [InlineData("1", "treasury bond", "Bank A", "1500", "10/05/2024", "Deducted Date (YYYY-MM-DD) should be a date in yyyy-M-d format.")]
        public void ARowThatBreaksARuleIsReportedWithItsSerial(string serial, string type, string name, string amount, string date, string message)
        {
            ErrorMessageDetail result = Utility.DoValidation(FileType.WHT01_CSV, Table(Header, new[] { "7", "treasury bond", "Bank A", "1", "2024-05-10" }, new[] { serial, type, name, amount, date }), 2425);

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal(serial, error.serialNumber);
            Assert.Equal(message, error.errorMessage);
        }

        [Fact]
        public void AMissingOrMisnamedColumnFailsTheHeader()
        {
            // Dropping the last column fails the count check; renaming a column keeps the count at
            // five, so the name check is the one that reports it.
            ErrorMessageDetail missing = Utility.DoValidation(FileType.WHT01_CSV, Table(Header.Take(4).ToArray(), new[] { "1", "treasury bond", "Bank A", "1500" }), 2425);
            ErrorMessageDetail misnamed = Utility.DoValidation(FileType.WHT01_CSV, Table(new[] { "Serial No", "Type of Gov. Securities", "Name", "WHT Amount (Rs.)", "Deducted Date (YYYY-MM-DD)" }), 2425);

            Assert.Equal("Invalid column count. Expected 5 columns but found 4.", missing.errorHeader);
            Assert.Equal("Column 'Name of Financial Institution' is missing.", misnamed.errorHeader);
        }

        [Fact]
        public void AnAmendmentNeedsItsIndicatorColumn()
        {
            // The amendment layout passes with its sixth column filled, reports an empty indicator
            // as a row error, and rejects the plain five-column header.
            string[] amendmentHeader = Header.Concat(new[] { "Amendment Indicator" }).ToArray();

            Assert.Null(Utility.DoValidation(FileType.WHT01AMD_CSV, Table(amendmentHeader, new[] { "1", "treasury bond", "Bank A", "1500", "2024-05-10", "A" }), 2425));
            Assert.Equal("Amendment Indicator is mandatory.", Assert.Single(Utility.DoValidation(FileType.WHT01AMD_CSV, Table(amendmentHeader, new[] { "1", "treasury bond", "Bank A", "1500", "2024-05-10", "" }), 2425).errMessage).errorMessage);
            Assert.NotNull(Utility.DoValidation(FileType.WHT01AMD_CSV, Table(Header, new[] { "1", "treasury bond", "Bank A", "1500", "2024-05-10" }), 2425).errorHeader);
        }

        [Fact]
        public void ReadingStopsAtAHundredBadRows()
        {
            // All 150 rows carry the non-numeric amount x, yet only 100 errors come back.
            string[][] rows = Enumerable.Range(1, 150).Select(i => new[] { i.ToString(), "treasury bond", "Bank A", "x", "2024-05-10" }).ToArray();

            Assert.Equal(100, Utility.DoValidation(FileType.WHT01_CSV, Table(Header, rows), 2425).errMessage.Count);
        }
    }
}
