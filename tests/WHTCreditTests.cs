/*
 * Runs withholding-tax credit schedules, written as small CSV files by Csv.Write, through the same
 * sequence the credit window uses and checks what comes back. Verify checks the file name, asserts
 * the period code is accepted, reads the file into a DataTable, then applies the column and row
 * rules and, only when those pass, the credit-specific special checks. Most cases first show that
 * a one-row file returns null and then add a second row that breaks one rule, expecting exactly
 * one error carrying that row's serial number. The last case calls the special check directly on
 * the read table.
 */
using System.Data;
using System.IO;
using VELREZA.Assessment.ScheduleFileVerifier;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// The WHT credit window's calls, in its order.
    /// </summary>
    public class WHTCreditTests
    {
        /// <summary>
        /// A file-name error is returned before the file is read, so later steps never see a badly
        /// named file; the ?? means DoSpecialValidationWHTCredit runs only when DoValidation finds
        /// nothing, so a column or row error hides any special-check error, and int.Parse throws on
        /// a non-numeric period code.
        /// </summary>
        static ErrorMessageDetail Verify(string path, int fileType, string periodCode)
        {
            ErrorMessageDetail result = Utility.VerifyFileName(Path.GetFileName(path), fileType);
            if (result != null)
            {
                return result;
            }
            Assert.True(FileValidationBase.ComputeTaxPeriodDate(3, periodCode, null).IsValid);
            DataTable dt = Utility.GetFile(path);
            return Utility.DoValidation(fileType, dt, int.Parse(periodCode))
                ?? Utility.DoSpecialValidationWHTCredit(dt, periodCode, fileType);
        }

        /// <summary>
        /// The CIT rows below give their values in this column order, with C/F equal to A minus B,
        /// for example 1000 - 600 = 400.
        /// </summary>
        const string CITHeader = "Serial No,Type of Payment,Name of Withholder,Withholder's TIN,Year of Assessment,Gross Amount Received without VAT (Rs.),Rate of WHT (%),WHT Deducted (Rs.) (A),Claimed during the Period (Rs.) (B),C/F Value (Rs.) (A-B),WHT Certificate No.";

        /// <summary>
        /// The same CIT layout and rows must pass under both an earlier and a later period code.
        /// </summary>
        [Theory]
        [InlineData("1920")]
        [InlineData("2122")]
        public void CITCreditPassesAndReportsADuplicatedCertificate(string periodCode)
        {
            string name = "123456789_CIT_WHTSCHEDULE_" + periodCode + "_20220101_ORIGINAL_V1.csv";
            string row1 = "1,RENT,ABC Ltd,987654321,1920,10000,10,1000,600,400,C1";
            Assert.Null(Verify(Csv.Write(name, CITHeader, row1), FileType.CIT_OriginalCreditSchedule_CSV, periodCode));

            // The second row repeats the certificate as "c1 ", which differs from "C1" only in
            // case and a trailing space, under the same TIN and year, and it is still reported as
            // a duplicate on serial 2.
            ErrorMessageDetail result = Verify(Csv.Write(name, CITHeader, row1, "2,RENT,ABC Ltd,987654321,1920,5000,10,500,0,500,c1 "), FileType.CIT_OriginalCreditSchedule_CSV, periodCode);

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Duplicated WHT Certificate No. for same TIN and Year of Assesment.", error.errorMessage);
        }

        [Fact]
        public void PITCreditBefore2021PassesAndReportsADuplicatedCertificate()
        {
            // The PIT layout has no withholder name, so the TIN comes third.
            string header = "Serial No,Type of Payment,Withholding Agent's TIN,Year of Assessment,Amount Received (Rs.),Rate of WHT (%),WHT Deducted by Withholding Agent (Rs.) (A),Claimed during the Period (Rs.) (B),C/F Value (Rs.) (A-B),WHT Certificate No.";
            string name = "123456789_PIT_WHTSCHEDULE_1920_20200101_ORIGINAL_V1.csv";
            string row1 = "1,INTEREST,987654321,1920,10000,5,500,200,300,C1";
            Assert.Null(Verify(Csv.Write(name, header, row1), FileType.PIT_OriginalCreditSchedule_CSV, "1920"));

            // The second row has a different year, 1819, and blank B and C/F, yet the only error
            // is the duplicate: for PIT a certificate repeated under the same TIN is enough,
            // whatever the year.
            ErrorMessageDetail result = Verify(Csv.Write(name, header, row1, "2,RENT,987654321,1819,10000,10,1000,,,C1"), FileType.PIT_OriginalCreditSchedule_CSV, "1920");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Duplicated WHT Certificate No. for same TIN.", error.errorMessage);
        }

        [Fact]
        public void IITCreditFrom2021ReadsTheAITCertificate()
        {
            // This IIT layout has no A column and keys on the AIT/ WHT certificate; row 1 still
            // has C/F 300 = 500 paid - 200 claimed.
            string header = "Serial No,Type of Payment,Withholding Agent's TIN,Year of Assessment,Amount Received (Rs.),Rate of WHT (%),Claimed during the Period (Rs.) (B),C/F Value (Rs.) (A-B),AIT/ WHT Paid by Withholding Agent (Rs.),AIT/ WHT Certificate No.";
            string name = "123456789_IIT_WHTSCHEDULE_2122_20220101_ORIGINAL_V1.csv";
            string row1 = "1,INTEREST,987654321,2122,10000,5,200,300,500,A1";
            Assert.Null(Verify(Csv.Write(name, header, row1), FileType.IIT_OriginalCreditSchedule_CSV, "2122"));

            // The second row reuses certificate A1 under the same TIN, with blank B and C/F, and
            // only the duplicate is reported.
            ErrorMessageDetail result = Verify(Csv.Write(name, header, row1, "2,RENT,987654321,2122,10000,10,,,1000,A1"), FileType.IIT_OriginalCreditSchedule_CSV, "2122");

            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Duplicated WHT Certificate No. for same TIN.", error.errorMessage);
        }

        [Fact]
        public void AWithholderTINThatIsTheFilersOwnIsReported()
        {
            // The filer TIN in the file name, 987654321, equals the withholder TIN in the row,
            // which is the one error expected.
            string name = "987654321_CIT_WHTSCHEDULE_1920_20220101_ORIGINAL_V1.csv";
            ErrorMessageDetail result = Verify(Csv.Write(name, CITHeader, "1,RENT,ABC Ltd,987654321,1920,10000,10,1000,600,400,C1"), FileType.CIT_OriginalCreditSchedule_CSV, "1920");

            Assert.Equal("Same TIN (indicated in schedule name) cannot be included as part of schedule record", Assert.Single(result.errMessage).errorMessage);
        }
        [Fact]
        public void CITCreditRatesFollowThePeriodOfEachFile()
        {
            // The same row with a 15% rate passes under 2223 but fails under 1920, so the accepted
            // rates depend on each file's period code.
            Assert.Null(Verify(Csv.Write("123456789_CIT_WHTSCHEDULE_2223_20230101_ORIGINAL_V1.csv", CITHeader, "1,RENT,ABC Ltd,987654321,2223,10000,15,1500,0,1500,C1"), FileType.CIT_OriginalCreditSchedule_CSV, "2223"));

            ErrorMessageDetail result = Verify(Csv.Write("123456789_CIT_WHTSCHEDULE_1920_20200101_ORIGINAL_V1.csv", CITHeader, "1,RENT,ABC Ltd,987654321,1920,10000,15,1500,0,1500,C1"), FileType.CIT_OriginalCreditSchedule_CSV, "1920");

            Assert.Equal("Rate Of WHT does not match with values provided in dropdown", Assert.Single(result.errMessage).errorMessage);
        }

        [Fact]
        public void ABlankCITDeductedAmountIsReportedInItsRow()
        {
            // DoValidation is bypassed, so the result shows how the special check itself treats a
            // blank WHT Deducted (A).
            DataTable dt = Utility.GetFile(Csv.Write("123456789_CIT_WHTSCHEDULE_1920_20200101_ORIGINAL_V1.csv", CITHeader, "1,RENT,ABC Ltd,987654321,1920,10000,10,,600,400,C1"));

            ErrorMessageDetail result = Utility.DoSpecialValidationWHTCredit(dt, "1920", FileType.CIT_OriginalCreditSchedule_CSV);

            // With A blank, B of 600 is reported as not limited to A; Assert.Contains allows other
            // errors in the same result.
            Assert.Contains(result.errMessage, e => e.errorMessage == "Claimed during the Period (Rs.) (B) should be limited to WHT Deducted (Rs.) (A)");
        }
    }
}
