namespace VELREZA.Assessment.ScheduleFileVerifier
{
    partial class FileVerifierMainWHT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button_back = new System.Windows.Forms.Button();
            this.button_close = new System.Windows.Forms.Button();
            this.message_WHT = new System.Windows.Forms.DataGridView();
            this.textBox_PeriodCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Verify_WHT_Schedule = new System.Windows.Forms.Button();
            this.btn_AddFile_WHT_Schedule = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.fileShow = new System.Windows.Forms.TextBox();
            this.fileType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_back_WHT = new System.Windows.Forms.Button();
            this.button_close_WHT = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_minimize = new System.Windows.Forms.Button();
            this.btn_Download_WHT_Schedules = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.message_WHT)).BeginInit();
            this.SuspendLayout();
            // 
            // button_back
            // 
            this.button_back.BackColor = System.Drawing.Color.Transparent;
            this.button_back.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.back_icon;
            this.button_back.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_back.Location = new System.Drawing.Point(597, -35);
            this.button_back.Name = "button_back";
            this.button_back.Size = new System.Drawing.Size(35, 31);
            this.button_back.TabIndex = 31;
            this.button_back.UseVisualStyleBackColor = false;
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.Transparent;
            this.button_close.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.close_iconnew;
            this.button_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_close.Location = new System.Drawing.Point(635, -35);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(35, 31);
            this.button_close.TabIndex = 30;
            this.button_close.UseVisualStyleBackColor = false;
            // 
            // message_WHT
            // 
            this.message_WHT.BackgroundColor = System.Drawing.Color.White;
            this.message_WHT.GridColor = System.Drawing.Color.White;
            this.message_WHT.Location = new System.Drawing.Point(6, 108);
            this.message_WHT.Name = "message_WHT";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.message_WHT.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.message_WHT.Size = new System.Drawing.Size(742, 407);
            this.message_WHT.TabIndex = 29;
            // 
            // textBox_PeriodCode
            // 
            this.textBox_PeriodCode.Location = new System.Drawing.Point(392, 43);
            this.textBox_PeriodCode.Name = "textBox_PeriodCode";
            this.textBox_PeriodCode.Size = new System.Drawing.Size(157, 20);
            this.textBox_PeriodCode.TabIndex = 28;
            this.textBox_PeriodCode.TextChanged += new System.EventHandler(this.textBox_PeriodCode_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Location = new System.Drawing.Point(325, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Period code";
            // 
            // btn_Verify_WHT_Schedule
            // 
            this.btn_Verify_WHT_Schedule.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Verify_WHT_Schedule.BackColor = System.Drawing.SystemColors.Control;
            this.btn_Verify_WHT_Schedule.Location = new System.Drawing.Point(557, 44);
            this.btn_Verify_WHT_Schedule.Name = "btn_Verify_WHT_Schedule";
            this.btn_Verify_WHT_Schedule.Size = new System.Drawing.Size(185, 52);
            this.btn_Verify_WHT_Schedule.TabIndex = 25;
            this.btn_Verify_WHT_Schedule.Text = "Verify";
            this.btn_Verify_WHT_Schedule.UseVisualStyleBackColor = true;
            this.btn_Verify_WHT_Schedule.Click += new System.EventHandler(this.btn_Verify_WHT_Schedule_Click);
            // 
            // btn_Download_WHT_Schedules
            // 
            this.btn_Download_WHT_Schedules.Location = new System.Drawing.Point(557, 8);
            this.btn_Download_WHT_Schedules.Name = "btn_Download_WHT_Schedules";
            this.btn_Download_WHT_Schedules.Size = new System.Drawing.Size(75, 28);
            this.btn_Download_WHT_Schedules.TabIndex = 37;
            this.btn_Download_WHT_Schedules.Text = "Download";
            this.btn_Download_WHT_Schedules.UseVisualStyleBackColor = true;
            this.btn_Download_WHT_Schedules.Click += new System.EventHandler(this.btn_Download_WHT_Schedules_Click);
            // 
            // btn_AddFile_WHT_Schedule
            // 
            this.btn_AddFile_WHT_Schedule.Location = new System.Drawing.Point(497, 69);
            this.btn_AddFile_WHT_Schedule.Name = "btn_AddFile_WHT_Schedule";
            this.btn_AddFile_WHT_Schedule.Size = new System.Drawing.Size(54, 23);
            this.btn_AddFile_WHT_Schedule.TabIndex = 24;
            this.btn_AddFile_WHT_Schedule.Text = "Browse";
            this.btn_AddFile_WHT_Schedule.UseVisualStyleBackColor = true;
            this.btn_AddFile_WHT_Schedule.Click += new System.EventHandler(this.btn_AddFile_WHT_Schedule_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Location = new System.Drawing.Point(-65, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "File Path";
            // 
            // fileShow
            // 
            this.fileShow.Location = new System.Drawing.Point(72, 71);
            this.fileShow.Name = "fileShow";
            this.fileShow.Size = new System.Drawing.Size(417, 20);
            this.fileShow.TabIndex = 22;
            // 
            // fileType
            // 
            this.fileType.FormattingEnabled = true;
            this.fileType.Location = new System.Drawing.Point(72, 43);
            this.fileType.Name = "fileType";
            this.fileType.Size = new System.Drawing.Size(243, 21);
            this.fileType.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(-65, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "File Type";
            // 
            // button_back_WHT
            // 
            this.button_back_WHT.BackColor = System.Drawing.Color.Transparent;
            this.button_back_WHT.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.back_icon;
            this.button_back_WHT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_back_WHT.Location = new System.Drawing.Point(637, 5);
            this.button_back_WHT.Name = "button_back_WHT";
            this.button_back_WHT.Size = new System.Drawing.Size(35, 31);
            this.button_back_WHT.TabIndex = 33;
            this.button_back_WHT.UseVisualStyleBackColor = false;
            this.button_back_WHT.Click += new System.EventHandler(this.button_back_WHT_Click);
            // 
            // button_close_WHT
            // 
            this.button_close_WHT.BackColor = System.Drawing.Color.Transparent;
            this.button_close_WHT.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.close_iconnew;
            this.button_close_WHT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_close_WHT.Location = new System.Drawing.Point(713, 5);
            this.button_close_WHT.Name = "button_close_WHT";
            this.button_close_WHT.Size = new System.Drawing.Size(35, 31);
            this.button_close_WHT.TabIndex = 32;
            this.button_close_WHT.UseVisualStyleBackColor = false;
            this.button_close_WHT.Click += new System.EventHandler(this.button_close_WHT_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label4.Location = new System.Drawing.Point(12, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "File Path";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label5.Location = new System.Drawing.Point(12, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "File Type";
            // 
            // button_minimize
            // 
            this.button_minimize.BackColor = System.Drawing.Color.Transparent;
            this.button_minimize.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.minimize_icon;
            this.button_minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_minimize.Location = new System.Drawing.Point(675, 5);
            this.button_minimize.Name = "button_minimize";
            this.button_minimize.Size = new System.Drawing.Size(35, 31);
            this.button_minimize.TabIndex = 36;
            this.button_minimize.UseVisualStyleBackColor = false;
            this.button_minimize.Click += new System.EventHandler(this.button_minimize_Click);
            // 
            // FileVerifierMainWHT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.flower;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(754, 526);
            this.Controls.Add(this.button_minimize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button_back_WHT);
            this.Controls.Add(this.button_close_WHT);
            this.Controls.Add(this.button_back);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.message_WHT);
            this.Controls.Add(this.textBox_PeriodCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Download_WHT_Schedules);
            this.Controls.Add(this.btn_Verify_WHT_Schedule);
            this.Controls.Add(this.btn_AddFile_WHT_Schedule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.fileShow);
            this.Controls.Add(this.fileType);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FileVerifierMainWHT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FileVerifierMainWHT";
            this.Load += new System.EventHandler(this.FileVerifierMainWHT_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FileVerifierMainWHT_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FileVerifierMainWHT_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FileVerifierMainWHT_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.message_WHT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.DataGridView message_WHT;
        private System.Windows.Forms.TextBox textBox_PeriodCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_Verify_WHT_Schedule;
        private System.Windows.Forms.Button btn_AddFile_WHT_Schedule;
        private System.Windows.Forms.Button btn_Download_WHT_Schedules;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fileShow;
        private System.Windows.Forms.ComboBox fileType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_back_WHT;
        private System.Windows.Forms.Button button_close_WHT;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_minimize;
    }
}
