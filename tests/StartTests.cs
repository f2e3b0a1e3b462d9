/*
 * Shows the main window, checks that the static FormMainInstance then refers to it, and clicks the
 * button named button_close, after which the window must be disposed.
 */
using System.Windows.Forms;
using VELREZA.Assessment.ScheduleFileVerifier;
using Xunit;

namespace ScheduleFileVerifier.Tests
{
    public class StartTests
    {
        [Fact]
        public void CloseButtonClosesTheMainWindow()
        {
            var main = new ScheduleVerifierToolMain();
            main.Show();
            Assert.Same(main, ScheduleVerifierToolMain.FormMainInstance);

            ((Button)main.Controls["button_close"]).PerformClick();

            Assert.True(main.IsDisposed);
        }
    }
}
