/*
 * Writes CSV files with Csv.Write, reads them back through Utility.GetFile, and runs each schedule
 * family through DoValidation and then its own special check: DoSpecialValidation for VAT,
 * DoSpecialValidationVAT05 for VAT Schedule 05, DoSpecialValidationPAYE for PAYE and APIT, and
 * DoSpecialValidationSvat for SVAT, after VerifyFileNameSVAT. Each check returns null when it
 * finds nothing. The period passed in picks the column layout, so one table can pass under one
 * period and fail under another. The special checks catch arithmetic and cross-field faults that
 * the column rules let through.
 */
using System.Data;
using VELREZA.Assessment.ScheduleFileVerifier;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// The VAT, PAYE/APIT and SVAT checks that Utility offers beside the windows: DoValidation,
    /// then the special check of the family.
    /// </summary>
    public class UtilityCheckTests
    {
        /// <summary>
        /// This header line is written first in each VAT01 file, and the rows under it give their
        /// dates as M/d/yyyy.
        /// </summary>
        const string VAT01Header = "Serial No,Invoice Date,Tax Invoice No,Purchaser's TIN,Name of the Purchaser,Description,Value of supply,VAT Amount";

        /// <summary>
        /// Every table in these tests arrives only through GetFile, so the header text and cell
        /// values are whatever it reads from the written lines.
        /// </summary>
        static DataTable Read(string fileName, params string[] lines)
        {
            return Utility.GetFile(Csv.Write(fileName, lines));
        }

        [Fact]
        public void VATSchedule01PassesAndReportsAWrongVATAmount()
        {
            // A VAT of 180 on a supply of 1000 is accepted for a 1/15/2025 invoice under period
            // 2511.
            DataTable good = Read("vat01.csv", VAT01Header, "1,1/15/2025,INV-1,987654321,Buyer,Goods,1000,180");
            Assert.Null(Utility.DoValidation(FileType.VAT01_EXCEL, good, 2511));
            Assert.Null(Utility.DoSpecialValidation(good, "2511", FileType.VAT01_EXCEL));

            DataTable bad = Read("vat01.csv", VAT01Header, "1,1/15/2025,INV-1,987654321,Buyer,Goods,1000,180", "2,1/20/2025,INV-2,987654321,Buyer,Goods,1000,100");
            // The second row's VAT of 100 on the same supply still passes DoValidation; the
            // mismatch shows up only in DoSpecialValidation.
            Assert.Null(Utility.DoValidation(FileType.VAT01_EXCEL, bad, 2511));
            ErrorMessage error = Assert.Single(Utility.DoSpecialValidation(bad, "2511", FileType.VAT01_EXCEL).errMessage);

            Assert.Equal("2", error.serialNumber);
            Assert.Equal("VAT amount is not equal to (value of supply) * VAT rate, applicable to invoice date.", error.errorMessage);
        }

        [Fact]
        public void AVATDateOutOfFormatIsTaggedWithItsSerial()
        {
            // The form 2025-01-15 fails the VAT01 date rule, which accepts 1/15/2025 in the test
            // above.
            DataTable vat01 = Read("vat01.csv", VAT01Header, "3,2025-01-15,INV-1,987654321,Buyer,Goods,1000,180");

            // The error is tagged with the serial read from the row, 3, even though this is the
            // first row in the file.
            Assert.Equal("3", Assert.Single(Utility.DoValidation(FileType.VAT01_EXCEL, vat01, 2511).errMessage).serialNumber);
        }

        [Fact]
        public void ADuplicateSerialIsReported()
        {
            // Both rows carry serial 1 but have different invoices and dates; the call with the
            // table alone still finds the repeat and reports it only once.
            ErrorMessageDetail result = Utility.DoSpecialValidation(Read("vat01.csv", VAT01Header, "1,1/15/2025,INV-1,987654321,Buyer,Goods,1000,180", "1,1/16/2025,INV-2,987654321,Buyer,Goods,1000,180"));

            Assert.Equal("Serial No provided is duplicate", Assert.Single(result.errMessage).errorMessage);
        }

        [Fact]
        public void VATSchedule05PassesAndReportsABadSupplierNIC()
        {
            // The deemed credit column follows A x (rate / (1 + rate)): a liable cost of 1180
            // gives 1180 x 0.18 / 1.18 = 180, which is the credit the good row declares.
            const string header = "Serial No.,Invoice Date,Invoice No.,NIC No. of the Supplier,BRC No. / PSV No. of the Supplier,Income Tax file No. If any,Name of the Supplier,Cost of Purchases made during the taxable period - VAT liable(A) (Rs.),Cost of Purchases made during the taxable period - VAT non-liable (B) (Rs.),Deemed Input Credit = A x (Tax Rate / 1 + Tax Rate),Disallowed Deemed Input Credit Amount";
            // A 10-character NIC ending in V passes; the NIC rule checked below allows lengths 10
            // and 12.
            DataTable good = Read("vat05.csv", header, "1,1/15/2025,INV1,987654321V,,,Supplier,1180,,180,0");
            Assert.Null(Utility.DoValidation(FileType.VAT05_EXCEL, good, 2511));
            Assert.Null(Utility.DoSpecialValidationVAT05(good, "2511", FileType.VAT05_EXCEL));

            // The second row leaves the liable cost and both credit cells empty and gives a
            // non-liable cost of 500; only its 5-character NIC is reported, so those empty cells
            // raise nothing here.
            ErrorMessage error = Assert.Single(Utility.DoSpecialValidationVAT05(Read("vat05.csv", header, "1,1/15/2025,INV1,987654321V,,,Supplier,1180,,180,0", "2,1/16/2025,INV2,12345,,,Supplier,,500,,"), "2511", FileType.VAT05_EXCEL).errMessage);

            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Length of the NIC number should be 10 or 12", error.errorMessage);
        }

        /// <summary>
        /// The older PAYE01 layout, with the section 114 and 117 columns and a trailing Income Tax
        /// File No. column.
        /// </summary>
        const string PAYE01Header = "Serial No. of Pay Sheet,Name of Employee,Designation,Employment From Date,Employment To Date,Cash Payment,Non-cash Benefits,Total Remuneration,Total Tax Exempt Income,Tax Deducted under Section 114,Tax Deducted under Section 117,Total Tax Deducted,NIC No.,Passport No.,TIN,Income Tax File No.";

        [Fact]
        public void PAYESchedule01Before1819PassesAndReportsAWrongTotal()
        {
            // Cash 100000 plus non-cash 20000 gives the declared total of 120000, and tax 5000
            // plus 1000 gives the total of 6000.
            string row1 = "1,A Perera,Clerk,4/1/2017,3/31/2018,100000,20000,120000,0,5000,1000,6000,987654321V,,987654321,";
            DataTable good = Read("paye01.csv", PAYE01Header, row1);
            Assert.Null(Utility.DoValidation(FileType.PAYE01_CSV, good, 1718));
            Assert.Null(Utility.DoSpecialValidationPAYE(good, "1718", FileType.PAYE01_CSV, "123456789"));

            // Row 2 declares 60000 against 50000 + 0 and leaves its TIN empty; only the total is
            // reported.
            ErrorMessage error = Assert.Single(Utility.DoSpecialValidationPAYE(Read("paye01.csv", PAYE01Header, row1, "2,B Silva,Driver,4/1/2017,3/31/2018,50000,0,60000,0,1000,0,1000,887654321V,,,"), "1718", FileType.PAYE01_CSV, "123456789").errMessage);

            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Total Remuneration should be equal to Cash Payment + Non-cash Benefits", error.errorMessage);
        }

        [Fact]
        public void PAYESchedule01From1819TakesItsOwnLayoutAndReportsNICWithPassport()
        {
            // The layout used from 1819 on has primary and secondary employment tax columns and no
            // Income Tax File No. column.
            const string header = "Serial No. of Pay Sheet,Name of Employee,Designation,Employment From Date,Employment To Date,Cash Payment,Non-cash Benefits,Total Remuneration,Total Tax Exempt / Excluded Income,Tax Deducted under Primary Employment,Tax Deducted under Secondary Employment,Total Tax Deducted,NIC No.,Passport No.,TIN";
            string row1 = "1,A Perera,Clerk,4/1/2019,3/31/2020,100000,20000,120000,0,5000,1000,6000,987654321V,,987654321";
            DataTable good = Read("paye01.csv", header, row1);
            Assert.Null(Utility.DoValidation(FileType.PAYE01_CSV, good, 1920));
            Assert.Null(Utility.DoSpecialValidationPAYE(good, "1920", FileType.PAYE01_CSV, "123456789"));
            // The same table checked under 1718 fails the column rules, so the period is what
            // picks the layout.
            Assert.NotNull(Utility.DoValidation(FileType.PAYE01_CSV, good, 1718));

            // Row 2's totals balance, 50000 + 0 = 50000, so the single error comes from giving
            // both a NIC and the passport N123456.
            ErrorMessage error = Assert.Single(Utility.DoSpecialValidationPAYE(Read("paye01.csv", header, row1, "2,B Silva,Driver,4/1/2019,3/31/2020,50000,0,50000,0,1000,0,1000,887654321V,N123456,"), "1920", FileType.PAYE01_CSV, "123456789").errMessage);

            Assert.Equal("2", error.serialNumber);
            Assert.Equal("If NIC No is provided, keep the field of Passport No empty", error.errorMessage);
        }

        [Fact]
        public void PAYESchedule02CarriesDateColumnsBesideItsRuleColumns()
        {
            // This PAYE02 layout for 1718 ends with Date of Direction and Date of Remittance, both
            // written M/d/yyyy in the good row.
            const string header = "Serial No. of Pay Sheet,Name of Employee,NIC No.,Passport No.,Employment From Date,Employment To Date,Once and for all Cash Payment,Once and for all Non-cash Benefits,Total Once and for all Payment,Tax Retained,Direction No.,Retained Tax Remitted,Date of Direction,Date of Remittance";
            DataTable good = Read("paye02.csv", header, "1,A Perera,987654321V,,4/1/2017,3/31/2018,1000,0,1000,100,D1,100,5/1/2017,6/1/2017");
            Assert.Null(Utility.DoValidation(FileType.PAYE02_CSV, good, 1718));
            Assert.Null(Utility.DoSpecialValidationPAYE(good, "1718", FileType.PAYE02_CSV, "123456789"));

            // The serial S9 is not numeric yet draws no error of its own; the one error is the
            // Date of Direction written as 2017-05-01, and it is tagged S9.
            ErrorMessage error = Assert.Single(Utility.DoValidation(FileType.PAYE02_CSV, Read("paye02.csv", header, "S9,A Perera,987654321V,,4/1/2017,3/31/2018,1000,0,1000,100,D1,100,2017-05-01,6/1/2017"), 1718).errMessage);
            Assert.Equal("S9", error.serialNumber);
            Assert.StartsWith("Date of Direction format is incorrect", error.errorMessage);
        }

        [Fact]
        public void EmployeesWithoutATINAreNotTakenForDuplicates()
        {
            // The TIN is the last column, left off each line.
            const string paye01 = "Serial No. of Pay Sheet,Name of Employee,Designation,Employment From Date,Employment To Date,Cash Payment,Non-cash Benefits,Total Remuneration,Total Tax Exempt / Excluded Income,Tax Deducted under Primary Employment,Tax Deducted under Secondary Employment,Total Tax Deducted,NIC No.,Passport No.,TIN";
            // Both employees have an empty TIN and the check returns null, so empty TINs are not
            // counted as duplicates of each other.
            Assert.Null(Utility.DoSpecialValidationPAYE(Read("paye01.csv", paye01, "1,A Perera,Clerk,4/1/2019,3/31/2020,100000,20000,120000,0,5000,1000,6000,987654321V,", "2,B Silva,Driver,4/1/2019,3/31/2020,50000,0,50000,0,1000,0,1000,887654321V,"), "1920", FileType.PAYE01_CSV, "123456789"));

            const string paye02 = "Serial No. of Pay Sheet,Name of Employee,NIC No.,Passport No.,Employment From Date,Employment To Date,Once and for all Cash Payment,Once and for all Non-cash Benefits,Total Once and for all Payment,Tax Retained,Direction No.,Tax Deducted,Date of Payment,Date of Direction,TIN";
            // The PAYE02 layout for 2526 replaces the remittance columns with Tax Deducted, Date
            // of Payment and Date of Direction, then TIN; both rows leave Tax Retained, Direction
            // No., Date of Direction and TIN empty.
            Assert.Null(Utility.DoSpecialValidationPAYE(Read("paye02.csv", paye02, "1,A Perera,987654321V,,4/1/2025,3/31/2026,1000,0,1000,,,100,5/1/2025,", "2,B Silva,887654321V,,4/1/2025,3/31/2026,1000,0,1000,,,100,5/1/2025,"), "2526", FileType.PAYE02_CSV, "123456789"));

            const string apit03 = "Serial No. of Pay Sheet,Name of Employee,Designation,Employment From Date,Employment To Date,Cash Payment,Non-cash Benefits,Total Remuneration,Total Tax Exempt / Excluded Income,Primary / Secondary Employment,Address of Employee,NIC No.,Passport No.,TIN";
            // The APIT03 rows for 2425 likewise end with an empty passport cell and no TIN.
            Assert.Null(Utility.DoSpecialValidationPAYE(Read("apit03.csv", apit03, "1,A Perera,Clerk,4/1/2024,3/31/2025,100000,20000,120000,0,Primary Employment,Colombo,987654321V,", "2,B Silva,Driver,4/1/2024,3/31/2025,50000,0,50000,0,Secondary Employment,Kandy,887654321V,"), "2425", FileType.APIT03_CSV, "123456789"));
        }

        [Fact]
        public void APITSchedule03PassesAndReportsAnUnknownEmploymentKind()
        {
            const string header = "Serial No. of Pay Sheet,Name of Employee,Designation,Employment From Date,Employment To Date,Cash Payment,Non-cash Benefits,Total Remuneration,Total Tax Exempt / Excluded Income,Primary / Secondary Employment,Address of Employee,NIC No.,Passport No.,TIN";
            // Primary Employment is one of the values the employment-kind column accepts.
            string row1 = "1,A Perera,Clerk,4/1/2024,3/31/2025,100000,20000,120000,0,Primary Employment,Colombo,987654321V,,987654321";
            DataTable good = Read("apit03.csv", header, row1);
            Assert.Null(Utility.DoValidation(FileType.APIT03_CSV, good, 2425));
            Assert.Null(Utility.DoSpecialValidationPAYE(good, "2425", FileType.APIT03_CSV, "123456789"));

            // Part time is reported, while the empty passport and TIN in the same row draw
            // nothing.
            ErrorMessage error = Assert.Single(Utility.DoSpecialValidationPAYE(Read("apit03.csv", header, row1, "2,B Silva,Driver,4/1/2024,3/31/2025,50000,0,50000,0,Part time,Kandy,887654321V,,"), "2425", FileType.APIT03_CSV, "123456789").errMessage);

            Assert.Equal("2", error.serialNumber);
            Assert.StartsWith("Primary Employment / Secondary Employment value invalid", error.errorMessage);
        }

        [Fact]
        public void SVAT05AChecksItsNameAndReportsABadCreditVoucher()
        {
            const string header = "Serial No.,RIP TIN No.,RIP SVAT No.,Invoice Date,Invoice No.,Normal/NFE,Relevant Credit Voucher No.,Date of Debit Note,Debit Note No.,Credit Voucher No.,Value of SVAT Debit Note,Suspended VAT Amount";
            // SVAT dates are day-first, as in 15/1/2025, unlike the month-first VAT and PAYE
            // dates.
            string row1 = "1,987654321,123456,15/1/2025,INV1,Normal,CRV123,20/1/2025,DN1,CRV124,1000,180";
            // A name ending in SVAT05A passes for SVAT_05A_CSV, while one ending in SVAT05B gets
            // the header error.
            Assert.Null(Utility.VerifyFileNameSVAT("101_2_SVAT05A.csv", FileType.SVAT_05A_CSV));
            Assert.Equal("Name of the file is incorrect.", Utility.VerifyFileNameSVAT("101_2_SVAT05B.csv", FileType.SVAT_05A_CSV).errorHeader);
            DataTable good = Read("101_2_SVAT05A.csv", header, row1);
            // The SVAT layouts are checked here with period 0.
            Assert.Null(Utility.DoValidation(FileType.SVAT_05A_CSV, good, 0));
            Assert.Null(Utility.DoSpecialValidationSvat(good, FileType.SVAT_05A_CSV));

            // Row 2 is NFE and its Relevant Credit Voucher No. starts with CRV; only its Credit
            // Voucher No., AB125, is reported.
            ErrorMessageDetail result = Utility.DoSpecialValidationSvat(Read("101_2_SVAT05A.csv", header, row1, "2,987654321,123456,15/1/2025,INV2,NFE,CRV123,20/1/2025,DN2,AB125,500,90"), FileType.SVAT_05A_CSV);

            // The SVAT special check sets a header text alongside the row errors.
            Assert.Equal("Validation failed", result.errorHeader);
            ErrorMessage error = Assert.Single(result.errMessage);
            Assert.Equal("2", error.serialNumber);
            Assert.Equal("Credit voucher number should start with CRV prefix.", error.errorMessage);
        }
        [Fact]
        public void VATSchedule04ReportsABadDateOrSerialInItsRow()
        {
            // VAT Schedule 04 is run with an empty period string, and the asserts use Contains, so
            // other errors in the result do not fail the test.
            const string header = "Serial No,TIN No,Invoice Date,Invoice No,Tax Credit / Tax Debit Note,Date of Tax Credit / Tax Debit Note,Tax Credit No. / Tax Debit Note No.,Value of Tax Credit Note / Tax Debit Note,VAT Amount,Issued By Me";

            // Row 1's invoice date carries a time, 10:30, and fails the date rule; row 2 has the
            // letter A as its serial.
            ErrorMessageDetail result = Utility.DoSpecialValidation(Read("vat04.csv", header, "1,987654321,1/15/2025 10:30,INV1,Credit,1/20/2025,CN1,1000,180,N", "A,987654321,1/15/2025,INV2,Debit,1/20/2025,DN1,1000,180,N"), "", FileType.VAT04_EXCEL);

            Assert.Contains(result.errMessage, e => e.serialNumber == "1" && e.errorMessage.StartsWith("Date format is not correct in Invoice Date"));
            Assert.Contains(result.errMessage, e => e.serialNumber == "A" && e.errorMessage == "Serial number is invalid.");
        }

        [Fact]
        public void SVATSchedule05And05BReportAnEmptySerialOrSVATNumber()
        {
            const string svat05 = "Serial No.,RIP TIN No.,RIP SVAT No.,Credit Voucher No.,Normal/NFE,Invoice Date,Suspended Tax Invoice No.,Value of Supply,Suspended VAT Amount";
            // Row 2 leaves both the serial and the RIP SVAT No. empty, and the serial message
            // quotes the empty value as ''.
            ErrorMessageDetail result = Utility.DoSpecialValidationSvat(Read("101_2_SVAT05.csv", svat05, "1,987654321,123456,CRV1,Normal,15/1/2025,INV1,1000,180", ",987654321,,CRV2,Normal,15/1/2025,INV2,1000,180"), FileType.SVAT_05_CSV);

            Assert.Contains(result.errMessage, e => e.errorMessage == "Serial number with data '' failed on validation due to invalid data type.");
            // For SVAT05 only the start of the SVAT message is fixed, while SVAT05B below must
            // match it exactly.
            Assert.Contains(result.errMessage, e => e.errorMessage.StartsWith("SVAT number is invalid"));

            const string svat05B = "Serial No.,RIP TIN No.,RIP SVAT No.,Invoice Date,Invoice No.,Normal/NFE,Relevant Credit Voucher No.,Date of Credit Note,Credit Note No.,Credit Voucher No.,Value of SVAT Credit Note,Suspended VAT Amount";
            result = Utility.DoSpecialValidationSvat(Read("101_2_SVAT05B.csv", svat05B, "1,987654321,123456,15/1/2025,INV1,Normal,CRV1,20/1/2025,CN1,CRV2,1000,180", ",987654321,,15/1/2025,INV2,Normal,CRV3,20/1/2025,CN2,CRV4,1000,180"), FileType.SVAT_05B_CSV);

            Assert.Contains(result.errMessage, e => e.errorMessage == "Serial number with data '' failed on validation due to invalid data type.");
            Assert.Contains(result.errMessage, e => e.errorMessage == "SVAT number is invalid.");
        }
    }
}
