using System;
using System.Drawing;
using System.Windows.Forms;
using VELREZA.Common.BusinessEntity.Constants;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    public partial class ScheduleVerifierToolMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The verifier windows hide this form while they are open and show or close it again
        /// through this reference.
        /// </summary>
        public static ScheduleVerifierToolMain FormMainInstance;

        /// <summary>
        /// The form has no border or title bar, so this flag tracks a mouse drag that moves the
        /// window.
        /// </summary>
        private Boolean dragging = false;
        /// <summary>
        /// Where the mouse took hold of the form, so that a drag keeps that point under it.
        /// </summary>
        private Point dragOffset;

        public ScheduleVerifierToolMain()
        {
            InitializeComponent();
            FormMainInstance = this;
        }

        private void ScheduleVerifierToolMain_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragOffset = e.Location;
        }

        private void ScheduleVerifierToolMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging) { Location = new Point(Cursor.Position.X - dragOffset.X, Cursor.Position.Y - dragOffset.Y); }
        }

        private void ScheduleVerifierToolMain_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_minimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btn_WHT_Schedules_Click(object sender, EventArgs e)
        {
            new FileVerifierMainWHT().Show();
            Hide();
        }

        private void btn_PIT_WHT_Credit_Click(object sender, EventArgs e)
        {
            ShowWithholdingTax(TaxTypeCode.PIT);
        }

        private void btn_IIT_WHT_Credit_Click(object sender, EventArgs e)
        {
            ShowWithholdingTax(TaxTypeCode.IIT);
        }

        private void btn_CIT_WHT_Credit_Click(object sender, EventArgs e)
        {
            ShowWithholdingTax(TaxTypeCode.CIT);
        }

        /// <summary>
        /// taxType is set before Show, because the form reads it when it loads.
        /// </summary>
        private void ShowWithholdingTax(TaxTypeCode taxTypeCode)
        {
            new FileVerifierMainWithholdingTax() { taxType = (int)taxTypeCode }.Show();
            Hide();
        }
    }
}
