/*
 * Runs withholding-tax schedules through the WHT window's sequence and checks each layout, plus
 * file names, period codes and period dates. Verify mirrors the credit version but passes 42 to
 * ComputeTaxPeriodDate and ends with DoSpecialValidation. Each layout (the plain Schedule 01, the
 * 1819, 2021 and 2526 layouts) is shown passing with one row and then failing on a second row with
 * one error tied to serial 2. The remaining cases call VerifyFileName and ComputeTaxPeriodDate
 * directly.
 */
using System.Data;
using System.IO;
using System.Linq;
using VELREZA.Assessment.ScheduleFileVerifier;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// The WHT schedule window's calls, in its order: file name, period code, the file, the
    /// column and row rules, then the special checks.
    /// </summary>
    public class WHTScheduleTests
    {
        /// <summary>
        /// Filer TIN used in every file name; the rows use 987654321 so the rule against the
        /// filer's own TIN is not triggered.
        /// </summary>
        const string TIN = "123456789";

        /// <summary>
        /// Same order as the credit version: file-name error first, then the period-code assertion,
        /// then row rules with the special checks only when those pass.
        /// </summary>
        static ErrorMessageDetail Verify(string path, int fileType, string periodCode)
        {
            ErrorMessageDetail result = Utility.VerifyFileName(Path.GetFileName(path), fileType);
            if (result != null)
            {
                return result;
            }
            Assert.True(FileValidationBase.ComputeTaxPeriodDate(42, periodCode, null).IsValid);
            DataTable dt = Utility.GetFile(path);
            return Utility.DoValidation(fileType, dt, int.Parse(periodCode))
                ?? Utility.DoSpecialValidation(dt, periodCode, fileType);
        }

        const string Schedule01Header = "Serial No,Type of Gov. Securities,Name of Financial Institution,WHT Amount (Rs.),Deducted Date (YYYY-MM-DD)";

        [Fact]
        public void Schedule01PassesAndReportsADeductedDateOutsideThePeriod()
        {
            // Name parts in order: TIN, tax, schedule, period code, an eight-digit date, ORIGINAL
            // and a version.
            string name = TIN + "_WHT_SCHEDULE01_2425_20250101_ORIGINAL_V1.csv";
            Assert.Null(Verify(Csv.Write(name, Schedule01Header, "1,Treasury Bond,Bank A,1500.00,2024-05-10"), FileType.WHT01_CSV, "2425"));

            // The 2425 period starts on 2024-04-01, so the second row's 2023-05-10 falls before it
            // and is reported, while 2024-05-10 in row 1 falls inside.
            ErrorMessageDetail result = Verify(Csv.Write(name, Schedule01Header, "1,Treasury Bond,Bank A,1500.00,2024-05-10", "2,Treasury Bill,Bank B,200,2023-05-10"), FileType.WHT01_CSV, "2425");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Deducted Date is not within tax period", error.errorMessage);
        }

        /// <summary>
        /// A blank Withholdee TIN is accepted in this layout, as row 1 shows.
        /// </summary>
        const string Wef1819Schedule01Header = "Serial No,Investment Type,Withholdee Name,Withholdee Address,Withholdee TIN,Account No./ Certificate No.,Value of Investment (Rs.),Value of Interest/ Discount Paid (Rs.),Rate of WHT (%),WHT Deducted (Rs.),WHT Certificate No.";

        [Fact]
        public void Wef1819Schedule01PassesAndReportsADuplicateCertificate()
        {
            // This layout's file name carries V2 rather than V1.
            string name = TIN + "_WHT_SCHEDULE01_1920_20200101_ORIGINAL_V2.csv";
            string row1 = "1,Fixed Deposit,A Perera,Colombo,,FD1,100000,50000,5,2500,C1";
            Assert.Null(Verify(Csv.Write(name, Wef1819Schedule01Header, row1), FileType.WHT01_1819_CSV, "1920"));

            // The second row's amounts agree (100 at 5% gives 5), so reusing certificate C1 is its
            // only fault.
            ErrorMessageDetail result = Verify(Csv.Write(name, Wef1819Schedule01Header, row1, "2,Savings,B Silva,Kandy,,SV1,1000,100,5,5,C1"), FileType.WHT01_1819_CSV, "1920");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Contains("Duplicate WHT Certificate No.", error.errorMessage);
        }

        /// <summary>
        /// This layout adds Month of Payment, WHT Certificate No. and Type of Tax after the
        /// deducted amount.
        /// </summary>
        const string WHT2Schedule01Header = "Serial No,Investment Type,Withholdee Name,Withholdee Address,Withholdee TIN/ NIC,Account No./ Certificate No.,Value of Investment (Rs.),Value of Interest/ Discount Paid (Rs.),Rate of WHT/ AIT (%),Amount of WHT/ AIT Deducted (Rs.),Month of Payment,WHT Certificate No.,Type of Tax";

        [Fact]
        public void Wef2021Schedule01PassesAndReportsAWrongDeductedAmount()
        {
            string name = TIN + "_WHT_SCHEDULE01_2122_20220101_ORIGINAL_V1.csv";
            // Row 1 matches its rate: 50000 at 5% gives 2500; row 2 gives 4 where 100 at 5% gives
            // 5, a NIC-style TIN 987654321V is accepted, and the Type of Tax is AIT.
            string row1 = "1,Fixed Deposit,A Perera,Colombo,987654321,FD1,100000,50000,5,2500,MAY,C1,WHT";
            Assert.Null(Verify(Csv.Write(name, WHT2Schedule01Header, row1), FileType.WHT01_XXXX_CSV, "2122"));

            ErrorMessageDetail result = Verify(Csv.Write(name, WHT2Schedule01Header, row1, "2,Savings,B Silva,Kandy,987654321V,SV1,1000,100,5,4,JUNE,C2,AIT"), FileType.WHT01_XXXX_CSV, "2122");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.StartsWith("Amount of WHT Deducted (Rs.) should be matched", error.errorMessage);
        }

        const string Schedule04Wef2526Header = "Serial No,Investment Type,Withholdee Name,Withholdee Address,Withholdee TIN/ NIC,Account No./ Certificate No.,Value of Investment (Rs.),Value of Interest/ Discount Paid (Rs.),Rate of WHT/ AIT (%),Amount of WHT/ AIT Not Deducted (Rs.),Reason for Not Deducting WHT/ AIT";

        [Fact]
        public void Schedule04Wef2526PassesAndReportsAnUnknownReason()
        {
            // Row 1 uses the reason Exempted, which must be in the accepted list, while row 2's
            // reason Forgot is not; row 2 also leaves the TIN blank without an error.
            string name = TIN + "_WHT_SCHEDULE04_2526_20260101_ORIGINAL_V1.csv";
            string row1 = "1,Treasury Bonds/Bills/Securities,A Perera,Colombo,987654321,TB1,100000,50000,5,2500,Exempted";
            Assert.Null(Verify(Csv.Write(name, Schedule04Wef2526Header, row1), FileType.APPENDIX04_SCHEDULE_04, "2526"));

            ErrorMessageDetail result = Verify(Csv.Write(name, Schedule04Wef2526Header, row1, "2,Savings,B Silva,Kandy,,SV1,1000,100,5,5,Forgot"), FileType.APPENDIX04_SCHEDULE_04, "2526");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            // The expected text is compared exactly, including its trailing space.
            Assert.Equal("Reason for Not Deducting WHT/ AIT does match with values provided in dropdown. ", error.errorMessage);
        }

        /// <summary>
        /// Cases: a SCHEDULE02 name offered as a WHT01 file, a seven-digit date, an eight-digit
        /// TIN, and a name missing its period and later parts; only the error header is compared.
        /// </summary>
        [Theory]
        [InlineData("123456789_WHT_SCHEDULE02_2425_20250101_ORIGINAL_V1.csv", "Name of the file is incorrect.")]
        [InlineData("123456789_WHT_SCHEDULE01_2425_2025010_ORIGINAL_V1.csv", "Name of the file is incorrect.")]
        [InlineData("12345678_WHT_SCHEDULE01_2425_20250101_ORIGINAL_V1.csv", "TIN number enter in name is invalid.")]
        [InlineData("123456789_WHT_SCHEDULE01.csv", "Name of the file is incorrect.")]
        public void AFileNameThatDoesNotFitItsScheduleIsRefused(string fileName, string header)
        {
            Assert.Equal(header, Utility.VerifyFileName(fileName, FileType.WHT01_CSV).errorHeader);
        }

        /// <summary>
        /// 2520 is valid here although its years do not follow each other, while the WHT window
        /// refuses it, so that rule is enforced by the window; 2426, five digits and an empty code
        /// are refused.
        /// </summary>
        [Theory]
        [InlineData("2425", true)]
        [InlineData("2520", true)]
        [InlineData("2426", false)]
        [InlineData("24251", false)]
        [InlineData("", false)]
        public void PeriodCodeOfTheWHTWindow(string periodCode, bool isValid)
        {
            var period = FileValidationBase.ComputeTaxPeriodDate(42, periodCode, null);

            Assert.Equal(isValid, period.IsValid);
        }

        [Fact]
        public void YearPeriodRunsFromAprilToMarch()
        {
            // The first two digits give the starting year: 2425 runs from 2024-04-01 to
            // 2025-03-31.
            var period = FileValidationBase.ComputeTaxPeriodDate(42, "2425", null).ReturnPeriodModel;

            Assert.Equal("2024-04-01", period.PeriodBeginDate);
            Assert.Equal("2025-03-31", period.PeriodEndDate);
        }
    }
}
