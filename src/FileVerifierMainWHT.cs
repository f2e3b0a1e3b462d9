/*
 * A borderless form for checking schedule CSV files. On load the file-type list is filled.
 * Download copies a template for the chosen type. Browse picks a CSV and stores its bare name in
 * the fileName field. Verify checks the inputs in a fixed order and stops at the first failure:
 * file type, file existence, file name, then period code. It then loads the file into a DataTable,
 * turns blank text cells into DBNull, and runs the general validation and then the special
 * validation, showing any errors in the grid. The mouse handlers let the user drag the window,
 * since it has no border.
 */
using VELREZA.FormReturn.BusinessEntity.Models.ManualIssuance;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class FileVerifierMainWHT : System.Windows.Forms.Form
    {
        /// <summary>
        /// True from MouseDown until MouseUp on the form surface; MouseMove moves the window only
        /// while this is set.
        /// </summary>
        private Boolean dragging = false;
        /// <summary>
        /// Where the mouse took hold of the form, so that a drag keeps that point under it.
        /// </summary>
        private Point dragOffset;
        /// <summary>
        /// Bare name of the last file picked with Browse, set nowhere else. Verify checks the name
        /// and the period code against this field, not against the path box, so a path typed or
        /// edited by hand leaves it unset or stale.
        /// </summary>
        private string fileName;
        public FileVerifierMainWHT()
        {
            InitializeComponent();
        }

        /// <summary>
        /// e.Location is in client coordinates; with no border, the client origin is the window
        /// origin.
        /// </summary>
        private void FileVerifierMainWHT_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragOffset = e.Location;
        }

        /// <summary>
        /// Example: grabbed at (40, 10) with the cursor at screen (500, 300), the form moves to
        /// (460, 290).
        /// </summary>
        private void FileVerifierMainWHT_MouseMove(object sender, MouseEventArgs e)
        {
            // This keeps the point the mouse took hold of under the screen cursor.
            if (dragging) { Location = new Point(Cursor.Position.X - dragOffset.X, Cursor.Position.Y - dragOffset.Y); }
        }

        private void FileVerifierMainWHT_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        /// <summary>
        /// Binds the combo box to the list from Utility. Both click handlers parse the bound
        /// FileTypeCode as an int and treat 0 as "nothing selected".
        /// </summary>
        private void initFileType()
        {
            this.fileType.DataSource = Utility.GetBatchjobItemsWHT();
            this.fileType.DisplayMember = "FileTypeName";
            this.fileType.ValueMember = "FileTypeCode";
        }

        private void FileVerifierMainWHT_Load(object sender, EventArgs e)
        {
            initFileType();
        }

        private void btn_Download_WHT_Schedules_Click(object sender, EventArgs e)
        {
            message_WHT.Text = string.Empty;
            int fileTypeCode = int.Parse(this.fileType.SelectedValue.ToString());
            if (fileTypeCode == 0)
            {
                MessageBox.Show("Please select a file type.");
                return;
            }

            // This local hides the fileName field. It is both the suggested save name and the
            // template's name under Templates, so renaming the file in the dialog changes only the
            // target, not which template is copied.
            string fileName = Utility.GetDefaultFileName(fileTypeCode, null);
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "csv files(*.csv)|*.csv";
            saveFileDialog1.FileName = fileName;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = saveFileDialog1.FileName;
                string pathDir = Path.GetDirectoryName(path);
                // The user may type a path into a folder that does not exist yet; it is created so
                // the copy can succeed.
                if (!Directory.Exists(pathDir))
                {
                    Directory.CreateDirectory(pathDir);
                }

                // The template is read from the Templates folder beside the program. The copy below
                // overwrites any file already at the chosen path.
                string apppath = AppDomain.CurrentDomain.BaseDirectory + @"\Templates\" + fileName;

                try
                {
                    System.IO.File.Copy(apppath, path, true);
                    MessageBox.Show("Download template succeed!");
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Download template failed! " + exc.Message);
                }
            }
        }

        private void btn_AddFile_WHT_Schedule_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "csv files(*.csv)|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.fileShow.Text = dlg.FileName;
                // SafeFileName is the name without its directory; the checks on the name below use
                // this value.
                fileName = dlg.SafeFileName;
            }
        }

        private void btn_Verify_WHT_Schedule_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is unbound before its rows are cleared, because a DataGridView throws
                // if Rows.Clear is called while it is data-bound.
                message_WHT.DataSource = null;
                message_WHT.Rows.Clear();
                int fileTypeCode = int.Parse(this.fileType.SelectedValue.ToString());
                if (fileTypeCode == 0)
                {
                    MessageBox.Show("Please select a file type.");
                    return;
                }
                if (!File.Exists(this.fileShow.Text))
                {
                    MessageBox.Show("The name or type of file is invalid.");
                    return;
                }
                // A non-null result means the file name does not fit the selected type; its header
                // text is the message shown.
                ErrorMessageDetail headerError = Utility.VerifyFileName(fileName, fileTypeCode);
                if (headerError != null)
                {
                    MessageBox.Show(headerError.errorHeader);
                    return;
                }
                string periodCode = textBox_PeriodCode.Text;

                if (string.IsNullOrEmpty(periodCode))
                {
                    MessageBox.Show("Please provide tax period code.");
                    return;
                }
                // The period code is passed with the constant 42; only IsValid on the result is
                // used here.
                ReturnPeriodCodeModel returnPeriodData = FileValidationBase.ComputeTaxPeriodDate(42, periodCode, null);
                if (!returnPeriodData.IsValid && !string.IsNullOrEmpty(periodCode))
                {
                    MessageBox.Show("Please provide a valid period code.");
                    return;
                }
                switch (fileTypeCode)
                {
                    case FileType.WHT01_1819_CSV:
                    case FileType.WHT02A_1819_CSV:
                    case FileType.WHT02B_1819_CSV:
                    case FileType.WHT03_1819_CSV:
                    case FileType.WHT01_1819_AMD_CSV:
                    case FileType.WHT02A_1819_AMD_CSV:
                    case FileType.WHT02B_1819_AMD_CSV:
                    case FileType.WHT03_1819_AMD_CSV:
                    case FileType.WHT01_XXXX_CSV:
                    case FileType.WHT02A_XXXX_CSV:
                    case FileType.WHT02B_XXXX_CSV:
                    case FileType.WHT01_XXXX_AMD_CSV:
                    case FileType.WHT02A_XXXX_AMD_CSV:
                    case FileType.WHT02B_XXXX_AMD_CSV:
                        // First two digits are the start year and the next two the end year, which
                        // must be one more. "1819" gives 18 and 19 and passes; "1820" is rejected.
                        if (returnPeriodData.IsValid && !string.IsNullOrEmpty(periodCode))
                        {
                            short startYear = Convert.ToInt16(periodCode.Substring(0, 2));
                            short endYear = Convert.ToInt16(periodCode.Substring(2, 2));
                            if (endYear - startYear != 1)
                            {
                                MessageBox.Show("Please provide a valid period code.");
                                return;
                            }

                        }
                        break;
                    case FileType.APPENDIX04_SCHEDULE_04:
                    case FileType.APPENDIX04_SCHEDULE_04_AMD:
                        // The whole code is compared as a number: "2425" is rejected, while "2526"
                        // or higher passes.
                        if (!string.IsNullOrEmpty(periodCode) && returnPeriodData.IsValid && Convert.ToInt16(periodCode) < 2526)
                        {
                            MessageBox.Show("Please provide a period code >= 2526 for schedule 04.");
                            return;
                        }
                        break;
                }

                // The picked file's name must contain the period code text. For example, code
                // "1819" needs "1819" somewhere in the name.
                if(!fileName.Contains(periodCode))
                {
                    MessageBox.Show("Please provide a valid period code.");
                    return;
                }
                DataTable dt = Utility.GetFile(this.fileShow.Text);

                // Whitespace-only cells become DBNull before validation, so the validators see
                // them as empty, not as text.
                FilterDataTable(dt);

                // The TextChanged handler keeps the box to digits only, so this conversion gets a
                // numeric string.
                int periodCodeNumber = Convert.ToInt32(periodCode);
                ErrorMessageDetail result = Utility.DoValidation(fileTypeCode, dt, periodCodeNumber);

                // The special validation runs only after the general one returns null; the first
                // failing stage supplies the errors shown.
                if (result == null)
                {
                    result = Utility.DoSpecialValidation(dt, periodCode, fileTypeCode);
                    if (result != null)
                    {
                        if (!string.IsNullOrEmpty(result.errorHeader))
                        {
                            MessageBox.Show(result.errorHeader);
                        }
                        else
                        {
                            MessageBox.Show("Validation Failed.");
                        }
                        // The error list is bound, then its first two columns are renamed and
                        // sized, so it must produce at least two columns.
                        this.message_WHT.DataSource = result.errMessage;
                        this.message_WHT.Columns[0].HeaderText = "Serial Number";
                        this.message_WHT.Columns[1].HeaderText = "Error Message";
                        this.message_WHT.Columns[0].Width = 100;
                        this.message_WHT.Columns[1].Width = 750;
                        this.message_WHT.GridColor = Color.Gray;
                    }
                    else
                    {
                        MessageBox.Show("  Validation passed!   ");
                    }
                }
                else
                {
                    MessageBox.Show(result.errorHeader);
                    this.message_WHT.DataSource = result.errMessage;
                    this.message_WHT.Columns[0].HeaderText = "Serial Number";
                    this.message_WHT.Columns[1].HeaderText = "Error Message";
                    this.message_WHT.Columns[0].Width = 100;
                    this.message_WHT.Columns[1].Width = 750;
                    this.message_WHT.GridColor = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                // A DataTable raises DuplicateNameException when two columns share a name.
                // ToString includes inner exceptions, so the check also matches when it is
                // wrapped.
                if (ex.ToString().Contains("System.Data.DuplicateNameException"))
                {
                    MessageBox.Show("Please make sure there are no 'commas' in the data and try again.");
                }
                else
                {
                    MessageBox.Show("Error : " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
                }
            }
        }

        private void textBox_PeriodCode_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(textBox_PeriodCode.Text, "[^0-9]"))
            {
                MessageBox.Show("Please enter only numbers.");
                // Setting Text raises TextChanged again. The second pass finds only digits, so it
                // stops there. Typing "20a1" leaves "201".
                textBox_PeriodCode.Text = Regex.Replace(textBox_PeriodCode.Text, "[^0-9]", string.Empty);
            }
        }

        private void button_close_WHT_Click(object sender, EventArgs e)
        {
            // The main form instance is closed before this form.
            ScheduleVerifierToolMain.FormMainInstance.Close();
            Close();
        }

        private void button_back_WHT_Click(object sender, EventArgs e)
        {
            // This form closes and the main form is shown again in its normal window state.
            Close();
            ScheduleVerifierToolMain.FormMainInstance.Visible = true;
            ScheduleVerifierToolMain.FormMainInstance.WindowState = FormWindowState.Normal;
        }
        private void button_minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;  //最小化到任务栏  
        }

        private void FilterDataTable(DataTable dt)
        {
            // Only string cells are changed: "as string" yields null for other types, so they are
            // skipped. "  " becomes DBNull, while " a " stays as it is. Only values change during
            // the loop, never rows, so the enumeration stays valid.
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    string value = dr[dc] as string;

                    if (value != null && string.IsNullOrWhiteSpace(value))
                    {
                        dr[dc] = DBNull.Value;
                    }
                }
            }
        }
    }
}
