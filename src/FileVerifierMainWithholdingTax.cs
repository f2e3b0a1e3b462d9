/*
 * A borderless window lets the user pick a withholding-tax file type, a CSV file and a numeric
 * period code, then checks that file through the Utility validation calls and lists any errors in
 * a grid. The load handler fills the file-type list from Utility using taxType, so taxType must be
 * set before the form loads. Verify runs the general validation first and runs the special check
 * only when that passes; a non-null result from either fills the grid. Download copies a named
 * template from the Templates folder beside the program to a path the user picks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VELREZA.Assessment.BusinessComponent;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public class FileVerifierMainWithholdingTax : Form
    {
        /// <summary>
        /// True from mouse-down to mouse-up on the form; move events only reposition the window
        /// while it is set.
        /// </summary>
        private Boolean dragging = false;
        /// <summary>
        /// Where the mouse took hold of the form, so that a drag keeps that point under it.
        /// </summary>
        private Point dragOffset;
        /// <summary>
        /// Only the file's name, without its folder, set together with fileShow.Text by Browse;
        /// typing into fileShow does not change it.
        /// </summary>
        private String fileName;
        private IContainer components;
        private DataGridView message;
        private Button btn_Verify;
        private Button btn_AddFile;
        private Button btn_Download;
        private Label label2;
        private TextBox fileShow;
        private Label label1;
        private Button button_back;
        private Button button_close;
        private Button button_minimize;
        private TextBox textBox_PeriodCode;
        private ComboBox fileType;
        private Label label3;

        public FileVerifierMainWithholdingTax()
        {
            this.InitializeComponent();
        }

        private void FileVerifierMainWithholdingTax_Load(object sender, EventArgs e)
        {
            this.initFileType();
        }

        // Window Method
        private void FileVerifierMainWithholdingTax_MouseDown(object sender, MouseEventArgs e)
        {
            this.dragging = true;
            // Client coordinates of the press; since the form has no border, these are also
            // offsets from the window's top-left corner.
            this.dragOffset = e.Location;
        }

        private void FileVerifierMainWithholdingTax_MouseMove(object sender, MouseEventArgs e)
        {
            // Screen cursor minus offset: a cursor at (500,300) with offset (20,10) puts the
            // form's corner at (480,290).
            if (this.dragging)
                this.Location = new Point(System.Windows.Forms.Cursor.Position.X - this.dragOffset.X, System.Windows.Forms.Cursor.Position.Y - this.dragOffset.Y);
        }

        private void FileVerifierMainWithholdingTax_MouseUp(object sender, MouseEventArgs e)
        {
            this.dragging = false;
        }

        // properties
        public int taxType { get; set; }

        private void fileType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        // Private Method
        private void initFileType()
        {
            // The items must expose FileTypeName and FileTypeCode; Verify and Download parse the
            // code as an int and treat 0 as no selection.
            this.fileType.DataSource = Utility.GetBatchjobItemsWHTCredit(this.taxType);
            this.fileType.DisplayMember = "FileTypeName";
            this.fileType.ValueMember = "FileTypeCode";
        }

        private void btn_Verify_Click(object sender, EventArgs e)
        {
            try
            {
                // The binding is dropped first because a DataGridView refuses Rows.Clear while it
                // has a DataSource.
                this.message.DataSource = null;
                this.message.Rows.Clear();

                // A null or non-numeric SelectedValue throws here and ends up in the catch below
                // as an "Error :" message.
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

                // The Utility checks report success as null; any non-null result carries the
                // reason in errorHeader.
                ErrorMessageDetail fileNameValidationResult = Utility.VerifyFileName(this.fileName, fileTypeCode);
                if (fileNameValidationResult != null)
                {
                    MessageBox.Show(fileNameValidationResult.errorHeader);
                    return;
                }

                String taxPeriodCode = this.textBox_PeriodCode.Text;

                // Only IsValid of the computed period is used here.
                bool isValidPeriod = FileValidationBase
                        .ComputeTaxPeriodDate(3, taxPeriodCode, null).IsValid;

                // An empty period code passes this check; only a non-empty, invalid code is
                // rejected here. An empty code is verified as period 0.
                if (!isValidPeriod && !string.IsNullOrEmpty(taxPeriodCode))
                {
                    MessageBox.Show("Please provide a valid period code.");
                    return;
                }


                DataTable fileContent = Utility.GetFile(this.fileShow.Text);

                // An empty box becomes 0; "12" becomes 12. The text box filter keeps the text to
                // digits.
                int periodCode = string.IsNullOrEmpty(taxPeriodCode) ? 0 : Convert.ToInt32(taxPeriodCode);

                // The general validation gets the period as an int, while the special check below
                // gets the original text.
                ErrorMessageDetail validationResult = Utility.DoValidation(fileTypeCode, fileContent, periodCode);

                if (validationResult == null)
                {
                    // Reached only when the general validation passed, and it reuses the same
                    // loaded table.
                    validationResult = Utility.DoSpecialValidationWHTCredit(fileContent, taxPeriodCode, fileTypeCode);

                    if (validationResult != null)
                    {
                        if (!string.IsNullOrEmpty(validationResult.errorHeader))
                        {
                            MessageBox.Show(validationResult.errorHeader);
                        }
                        else
                        {
                            MessageBox.Show("Validation Failed.");
                        }

                        // The error list is expected to have at least two columns, serial number
                        // first and message second.
                        this.message.DataSource = validationResult.errMessage;
                        this.message.Columns[0].HeaderText = "Serial Number";
                        this.message.Columns[1].HeaderText = "Error Message";
                        this.message.Columns[0].Width = 100;
                        this.message.Columns[1].Width = 750;
                        this.message.GridColor = Color.Gray;
                    }
                    else
                    {
                        MessageBox.Show("  Validation passed!   ");
                    }
                }
                else
                {
                    MessageBox.Show(validationResult.errorHeader);
                    this.message.DataSource = validationResult.errMessage;
                    this.message.Columns[0].HeaderText = "Serial Number";
                    this.message.Columns[1].HeaderText = "Error Message";
                    this.message.Columns[0].Width = 100;
                    this.message.Columns[1].Width = 750;
                    this.message.GridColor =Color.Gray;
                }
            }
            catch (Exception ex)
            {
                // Matching the exception text rather than its type also catches the case where the
                // DuplicateNameException is nested as an inner exception.
                if (ex.ToString().Contains("System.Data.DuplicateNameException"))
                {
                    MessageBox.Show("Please make sure there are no 'commas' in the data and try again.");
                }
                else
                {
                    // The inner exception's message is shown when there is one, otherwise the
                    // outer one.
                    MessageBox.Show("Error : " + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
                }
            }
        }

        // Add File
        private void btn_AddFile_Click(object sender, EventArgs e)
        {
            // Display file dialog
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "csv files(*.csv)|*.csv";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.fileShow.Text = dialog.FileName;
                // SafeFileName holds only the name and extension, which is what VerifyFileName is
                // given.
                this.fileName = dialog.SafeFileName;
            }
        }

        // Download Template
        private void btn_Download_Click(object sender, EventArgs e)
        {
            // Clear before message
            this.message.Text = string.Empty;

            int fileTypeCode = int.Parse(this.fileType.SelectedValue.ToString());
            if (fileTypeCode == 0)
            {
                MessageBox.Show("Please select a file type.");
                return;
            }

            String taxPeriodCode = this.textBox_PeriodCode.Text;

            // Unlike Verify, an empty period code is refused here, since the code goes into the
            // template's file name.
            if (string.IsNullOrEmpty(taxPeriodCode))
            {
                MessageBox.Show("Please provide tax period code.");
                return;
            }
            
            bool isValidPeriod = FileValidationBase
                                        .ComputeTaxPeriodDate(3, taxPeriodCode, null).IsValid;

           
            if (!isValidPeriod && !string.IsNullOrEmpty(taxPeriodCode))
            {
                MessageBox.Show("Please provide a valid period code.");
                return;
            }

            // This one name serves both as the suggested save name and as the template file to
            // copy.
            String defaultFileName = Utility.GetDefaultFileName(fileTypeCode, taxPeriodCode);

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "csv files(*.csv)|*.csv";

            dialog.FileName = defaultFileName;

            // Appends .csv when the user types a name without an extension.
            dialog.AddExtension = true;
            //判断是否还原当前目录
            dialog.RestoreDirectory = true;

            if (DialogResult.OK == dialog.ShowDialog())
            {
                string filePath = dialog.FileName;
                // The folder of the chosen file, e.g. "C:\out\a.csv" gives "C:\out".
                String path = Path.GetDirectoryName(filePath);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // The template is found in the Templates folder beside the program, whatever the
                // current directory. It must be stored under the same name as the suggested save
                // name.
                String curPath = AppDomain.CurrentDomain.BaseDirectory + "\\Templates\\" + defaultFileName;
                try
                {
                    // Overwrite is true, so an existing file at the target is replaced; a missing
                    // template raises an exception that is reported as a failed download.
                    System.IO.File.Copy(curPath, filePath, true);
                    MessageBox.Show("Download template succeed!");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Download template failed! " + ex.Message);
                }
            }
        }

        // Button Click
        private void button_close_Click(object sender, EventArgs e)
        {
            // Closes the shared main form as well as this one, whereas back shows the main form
            // again.
            ScheduleVerifierToolMain.FormMainInstance.Close();
            this.Close();
        }

        private void button_back_Click(object sender, EventArgs e)
        {
            this.Close();

            // Set the main Form to be visible.
            ScheduleVerifierToolMain.FormMainInstance.Visible = true;
            // Restores the main form from a minimized state so it reappears at normal size.
            ScheduleVerifierToolMain.FormMainInstance.WindowState = FormWindowState.Normal;
        }

        private void button_minimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void textBox_PeriodCode_TextChanged(object sender, EventArgs e)
        {
            // Any non-digit character triggers the warning and is stripped, so "12a" becomes "12";
            // the reassignment fires this handler again, but the new text matches nothing and the
            // second run does nothing.
            if (Regex.IsMatch(this.textBox_PeriodCode.Text, @"[^0-9]"))
            {

                MessageBox.Show("Please enter only numbers.");

                this.textBox_PeriodCode.Text = Regex.Replace(this.textBox_PeriodCode.Text, @"[^0-9]", string.Empty);

            }

        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the click, text-change, load and mouse
        /// handlers; the mouse handlers belong to the form alone, so a drag starts only on the bare
        /// background, not on a child control.
        /// </summary>
        private void InitializeComponent()
        {
            this.message = new DataGridView();
            this.btn_Verify = new Button();
            this.btn_AddFile = new Button();
            this.btn_Download = new Button();
            this.label2 = new Label();
            this.fileShow = new TextBox();
            this.label1 = new Label();
            this.button_back = new Button();
            this.button_close = new Button();
            this.button_minimize = new Button();
            this.textBox_PeriodCode = new TextBox();
            this.fileType = new ComboBox();
            this.label3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.message)).BeginInit();
            this.SuspendLayout();
            // 
            // message
            // 
            this.message.BackgroundColor = Color.White;
            this.message.GridColor = Color.White;
            this.message.Location = new System.Drawing.Point(6, 112);
            this.message.Name = "message";
            this.message.Size = new System.Drawing.Size(742, 407);
            this.message.TabIndex = 8;
            // 
            // btn_Verify
            // 
            this.btn_Verify.Anchor = AnchorStyles.Right;
            this.btn_Verify.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Verify.Location = new System.Drawing.Point(555, 45);
            this.btn_Verify.Name = "btn_Verify";
            this.btn_Verify.Size = new System.Drawing.Size(189, 52);
            this.btn_Verify.TabIndex = 20;
            this.btn_Verify.Text = "Verify";
            this.btn_Verify.UseVisualStyleBackColor = true;
            this.btn_Verify.Click += new System.EventHandler(this.btn_Verify_Click);
            // 
            // btn_Download
            // 
            this.btn_Download.Location = new System.Drawing.Point(555, 8);
            this.btn_Download.Name = "btn_Download";
            this.btn_Download.Size = new System.Drawing.Size(75, 28);
            this.btn_Download.TabIndex = 21;
            this.btn_Download.Text = "Download";
            this.btn_Download.UseVisualStyleBackColor = true;
            this.btn_Download.Click += new System.EventHandler(this.btn_Download_Click);
            // 
            // btn_AddFile
            // 
            this.btn_AddFile.Location = new System.Drawing.Point(490, 72);
            this.btn_AddFile.Name = "btn_AddFile";
            this.btn_AddFile.Size = new System.Drawing.Size(54, 23);
            this.btn_AddFile.TabIndex = 19;
            this.btn_AddFile.Text = "Browse";
            this.btn_AddFile.UseVisualStyleBackColor = true;
            this.btn_AddFile.Click += new System.EventHandler(this.btn_AddFile_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(11, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "File Path";
            // 
            // fileShow
            // 
            this.fileShow.Location = new System.Drawing.Point(67, 75);
            this.fileShow.Name = "fileShow";
            this.fileShow.Size = new System.Drawing.Size(417, 20);
            this.fileShow.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(11, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "File Type";
            // 
            // button_back
            // 
            this.button_back.BackColor = Color.Transparent;
            this.button_back.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.back_icon;
            this.button_back.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_back.Location = new System.Drawing.Point(634, 8);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(35, 31);
            this.button_back.TabIndex = 23;
            this.button_back.UseVisualStyleBackColor = false;
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            // 
            // button_close
            // 
            this.button_close.BackColor = Color.Transparent;
            this.button_close.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.close_iconnew;
            this.button_close.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_close.Location = new System.Drawing.Point(709, 8);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(35, 31);
            this.button_close.TabIndex = 22;
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_minimize
            // 
            this.button_minimize.BackColor = Color.Transparent;
            this.button_minimize.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.minimize_icon;
            this.button_minimize.BackgroundImageLayout = ImageLayout.Stretch;
            this.button_minimize.Location = new System.Drawing.Point(671, 8);
            this.button_minimize.Name = "button_minimize";
            this.button_minimize.Size = new System.Drawing.Size(35, 31);
            this.button_minimize.TabIndex = 24;
            this.button_minimize.UseVisualStyleBackColor = false;
            this.button_minimize.Click += new System.EventHandler(this.button_minimize_Click);


            // 
            // textBox_PeriodCode
            // 
            this.textBox_PeriodCode.Location = new System.Drawing.Point(387, 45);
            this.textBox_PeriodCode.Name = "textBox_PeriodCode";
            this.textBox_PeriodCode.Size = new System.Drawing.Size(157, 20);
            this.textBox_PeriodCode.TabIndex = 30;
            this.textBox_PeriodCode.TextChanged += new System.EventHandler(this.textBox_PeriodCode_TextChanged);
            // 
            // fileType
            // 
            this.fileType.FormattingEnabled = true;
            this.fileType.Location = new System.Drawing.Point(67, 46);
            this.fileType.Name = "fileType";
            this.fileType.Size = new System.Drawing.Size(243, 21);
            this.fileType.TabIndex = 31;

            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Location = new System.Drawing.Point(317, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Period code";
            //
            // FileVerifierMainWithholdingTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Maroon;
            this.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.flower;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(754, 526);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fileType);
            this.Controls.Add(this.textBox_PeriodCode);
            this.Controls.Add(this.button_minimize);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.btn_Download);
            this.Controls.Add(this.btn_Verify);
            this.Controls.Add(this.btn_AddFile);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fileShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.message);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FileVerifierMainWithholdingTax";
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assessment Schedule File Verifier";
            this.Load += new System.EventHandler(this.FileVerifierMainWithholdingTax_Load);
            this.MouseDown += new MouseEventHandler(this.FileVerifierMainWithholdingTax_MouseDown);
            this.MouseMove += new MouseEventHandler(this.FileVerifierMainWithholdingTax_MouseMove);
            this.MouseUp += new MouseEventHandler(this.FileVerifierMainWithholdingTax_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.message)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
    
}
