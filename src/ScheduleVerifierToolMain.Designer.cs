namespace VELREZA.Assessment.ScheduleFileVerifier
{
    partial class ScheduleVerifierToolMain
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
            this.label_title = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.button_minimize = new System.Windows.Forms.Button();
            this.btn_WHT_Schedules = new System.Windows.Forms.Button();
            this.btn_PIT_WHT_Credit = new System.Windows.Forms.Button();
            this.btn_IIT_WHT_Credit = new System.Windows.Forms.Button();
            this.btn_CIT_WHT_Credit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_title.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_title.Location = new System.Drawing.Point(12, 9);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(290, 24);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "Schedule File Verifier";
            // 
            // button_close
            // 
            this.button_close.BackColor = System.Drawing.Color.Transparent;
            this.button_close.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.close_iconnew;
            this.button_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_close.Location = new System.Drawing.Point(713, 5);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(35, 31);
            this.button_close.TabIndex = 1;
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_minimize
            // 
            this.button_minimize.BackColor = System.Drawing.Color.Transparent;
            this.button_minimize.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.minimize_icon;
            this.button_minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_minimize.Location = new System.Drawing.Point(675, 5);
            this.button_minimize.Name = "button_minimize";
            this.button_minimize.Size = new System.Drawing.Size(35, 31);
            this.button_minimize.TabIndex = 2;
            this.button_minimize.UseVisualStyleBackColor = false;
            this.button_minimize.Click += new System.EventHandler(this.button_minimize_Click);
            // 
            // btn_WHT_Schedules
            // 
            this.btn_WHT_Schedules.BackColor = System.Drawing.SystemColors.Control;
            this.btn_WHT_Schedules.Location = new System.Drawing.Point(277, 120);
            this.btn_WHT_Schedules.Name = "btn_WHT_Schedules";
            this.btn_WHT_Schedules.Size = new System.Drawing.Size(200, 52);
            this.btn_WHT_Schedules.TabIndex = 3;
            this.btn_WHT_Schedules.Text = "WHT Schedules";
            this.btn_WHT_Schedules.UseVisualStyleBackColor = true;
            this.btn_WHT_Schedules.Click += new System.EventHandler(this.btn_WHT_Schedules_Click);
            // 
            // btn_PIT_WHT_Credit
            // 
            this.btn_PIT_WHT_Credit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_PIT_WHT_Credit.Location = new System.Drawing.Point(277, 200);
            this.btn_PIT_WHT_Credit.Name = "btn_PIT_WHT_Credit";
            this.btn_PIT_WHT_Credit.Size = new System.Drawing.Size(200, 52);
            this.btn_PIT_WHT_Credit.TabIndex = 4;
            this.btn_PIT_WHT_Credit.Text = "PIT - WHT Credit";
            this.btn_PIT_WHT_Credit.UseVisualStyleBackColor = true;
            this.btn_PIT_WHT_Credit.Click += new System.EventHandler(this.btn_PIT_WHT_Credit_Click);
            // 
            // btn_IIT_WHT_Credit
            // 
            this.btn_IIT_WHT_Credit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_IIT_WHT_Credit.Location = new System.Drawing.Point(277, 280);
            this.btn_IIT_WHT_Credit.Name = "btn_IIT_WHT_Credit";
            this.btn_IIT_WHT_Credit.Size = new System.Drawing.Size(200, 52);
            this.btn_IIT_WHT_Credit.TabIndex = 5;
            this.btn_IIT_WHT_Credit.Text = "IIT - WHT Credit";
            this.btn_IIT_WHT_Credit.UseVisualStyleBackColor = true;
            this.btn_IIT_WHT_Credit.Click += new System.EventHandler(this.btn_IIT_WHT_Credit_Click);
            // 
            // btn_CIT_WHT_Credit
            // 
            this.btn_CIT_WHT_Credit.BackColor = System.Drawing.SystemColors.Control;
            this.btn_CIT_WHT_Credit.Location = new System.Drawing.Point(277, 360);
            this.btn_CIT_WHT_Credit.Name = "btn_CIT_WHT_Credit";
            this.btn_CIT_WHT_Credit.Size = new System.Drawing.Size(200, 52);
            this.btn_CIT_WHT_Credit.TabIndex = 6;
            this.btn_CIT_WHT_Credit.Text = "CIT - WHT Credit";
            this.btn_CIT_WHT_Credit.UseVisualStyleBackColor = true;
            this.btn_CIT_WHT_Credit.Click += new System.EventHandler(this.btn_CIT_WHT_Credit_Click);
            // 
            // ScheduleVerifierToolMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Maroon;
            this.BackgroundImage = global::VELREZA.Assessment.ScheduleFileVerifier.Properties.Resources.flower;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(754, 526);
            this.Controls.Add(this.btn_CIT_WHT_Credit);
            this.Controls.Add(this.btn_IIT_WHT_Credit);
            this.Controls.Add(this.btn_PIT_WHT_Credit);
            this.Controls.Add(this.btn_WHT_Schedules);
            this.Controls.Add(this.button_minimize);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_title);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ScheduleVerifierToolMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assessment Schedule File Verifier";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScheduleVerifierToolMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ScheduleVerifierToolMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ScheduleVerifierToolMain_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Button button_minimize;
        private System.Windows.Forms.Button btn_WHT_Schedules;
        private System.Windows.Forms.Button btn_PIT_WHT_Credit;
        private System.Windows.Forms.Button btn_IIT_WHT_Credit;
        private System.Windows.Forms.Button btn_CIT_WHT_Credit;
    }
}
