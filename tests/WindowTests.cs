/*
 * Drives the two verifier windows as a user would: each form is shown, its controls are looked up
 * by name and set, and its buttons are clicked through PerformClick inside Dialogs.Answer.
 * Dialogs.Answer gives the file dialog the path passed to it, or cancels when none is given, and
 * returns the texts of the message boxes shown. The cases cover the WHT window's consecutive-year
 * period rule, the template download with a changed current directory, and the credit window
 * keeping a picked file after a cancelled browse.
 */
using System.IO;
using System.Windows.Forms;
using VELREZA.Assessment.ScheduleFileVerifier;
using VELREZA.Common.BusinessEntity.Constants;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    /// <summary>
    /// The two verifier windows, driven through their buttons with the dialogs answered.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Only the form's direct children are searched; a control of another type makes the cast
        /// throw.
        /// </summary>
        static T Find<T>(Form window, string name) where T : Control
        {
            return (T)window.Controls[name];
        }

        [Fact]
        public void WHTWindowRefusesAPeriodWhoseYearsDoNotFollowEachOther()
        {
            const string header = "Serial No,Investment Type,Withholdee Name,Withholdee Address,Withholdee TIN,Account No./ Certificate No.,Value of Investment (Rs.),Value of Interest/ Discount Paid (Rs.),Rate of WHT (%),WHT Deducted (Rs.),WHT Certificate No.";
            const string row = "1,Fixed Deposit,A Perera,Colombo,,FD1,100000,50000,5,2500,C1";
            using (var window = new FileVerifierMainWHT())
            {
                window.Show();
                // The file type is chosen before the file is added and verified.
                Find<ComboBox>(window, "fileType").SelectedValue = FileType.WHT01_1819_CSV;
                // 1920 passes, while 2520, which ComputeTaxPeriodDate accepts, must be refused by
                // the window.
                foreach (string periodCode in new[] { "1920", "2520" })
                {
                    string path = Csv.Write("123456789_WHT_SCHEDULE01_" + periodCode + "_20200101_ORIGINAL_V2.csv", header, row);
                    Dialogs.Answer(() => Find<Button>(window, "btn_AddFile_WHT_Schedule").PerformClick(), path);
                    Find<TextBox>(window, "textBox_PeriodCode").Text = periodCode;

                    // Clicking Verify must show exactly one message.
                    string message = Assert.Single(Dialogs.Answer(() => Find<Button>(window, "btn_Verify_WHT_Schedule").PerformClick()));

                    Assert.Equal(periodCode == "1920" ? "  Validation passed!   " : "Please provide a valid period code.", message);
                }
            }
        }

        [Fact]
        public void WHTWindowDownloadsTheTemplateWhateverTheCurrentDirectory()
        {
            // The template is saved beside the files Csv.Write creates.
            string target = Path.Combine(Path.GetDirectoryName(Csv.Write("x.csv")), "template.csv");
            string currentDirectory = Directory.GetCurrentDirectory();
            using (var window = new FileVerifierMainWHT())
            {
                window.Show();
                Find<ComboBox>(window, "fileType").SelectedValue = FileType.WHT01_CSV;
                // Where an open dialog on Windows leaves it.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                // The finally block puts the current directory back so later cases are unaffected
                // even when the assertion fails.
                try
                {
                    // The save dialog is answered with the full target path, and the download must
                    // land there although the current directory now points elsewhere.
                    Assert.Equal(new[] { "Download template succeed!" }, Dialogs.Answer(() => Find<Button>(window, "btn_Download_WHT_Schedules").PerformClick(), target));
                }
                finally
                {
                    Directory.SetCurrentDirectory(currentDirectory);
                }
            }
            Assert.StartsWith("Serial No,", File.ReadAllText(target));
        }

        [Fact]
        public void WHTCreditWindowKeepsThePickedFileAndTakesAnEmptyPeriod()
        {
            const string header = "Serial No,Type of Payment,Name of Withholder,Withholder's TIN,Year of Assessment,Gross Amount Received without VAT (Rs.),Rate of WHT (%),WHT Deducted (Rs.) (A),Claimed during the Period (Rs.) (B),C/F Value (Rs.) (A-B),WHT Certificate No.";
            string path = Csv.Write("123456789_CIT_WHTSCHEDULE_1920_20200101_ORIGINAL_V1.csv", header, "1,RENT,ABC Ltd,987654321,1920,10000,10,1000,600,400,C1");
            // taxType is set in the initializer, before Show runs.
            using (var window = new FileVerifierMainWithholdingTax { taxType = (int)TaxTypeCode.CIT })
            {
                window.Show();
                Find<ComboBox>(window, "fileType").SelectedValue = FileType.CIT_OriginalCreditSchedule_CSV;
                // The first browse picks the file; the cancelled second browse must leave that
                // file selected.
                Dialogs.Answer(() => Find<Button>(window, "btn_AddFile").PerformClick(), path);
                // Browse again, then cancel.
                Dialogs.Answer(() => Find<Button>(window, "btn_AddFile").PerformClick());

                // Both 1920 and an empty period code must pass in the credit window.
                foreach (string periodCode in new[] { "1920", "" })
                {
                    Find<TextBox>(window, "textBox_PeriodCode").Text = periodCode;

                    Assert.Equal(new[] { "  Validation passed!   " }, Dialogs.Answer(() => Find<Button>(window, "btn_Verify").PerformClick()));
                }
            }
        }
    }
}
