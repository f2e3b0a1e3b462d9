/*
 * Starts the Windows Forms app: turns on visual styles, selects GDI text rendering, then runs the
 * main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace VELREZA.Assessment.ScheduleFileVerifier
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ScheduleVerifierToolMain());
        }
    }
}
