/*
 * Builds Form1, with no board attached, under different Ui.Config settings and checks its height,
 * the serial dialog's tabs and the colours of the status label. No stub runs here, so every check
 * concerns layout and the DevStatus setter alone.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BrineVan.Tests
{
    public class FormTests
    {
        [Fact]
        public void HidingTheResetGroupShrinksTheWindowByBothHiddenGroups()
        {
            Ui.Config(0, 1, 0);
            int full;
            int tests, reset;
            // A form built with the second config value 1 gives the full height and the heights of
            // the two group boxes that can be hidden.
            using (Form1 form = new Form1())
            {
                full = form.Height;
                tests = Ui.Get<GroupBox>(form, "groupBox1").Height;
                reset = Ui.Get<GroupBox>(form, "groupBox4").Height;
            }
            // With the second value 0 the form must shrink by exactly both groups' heights,
            // whichever first value is used.
            foreach (int factoryMode in new[] { 0, 1 })
            {
                Ui.Config(factoryMode, 0, 0);
                using (Form1 form = new Form1())
                {
                    Assert.Equal(full - tests - reset, form.Height);
                }
            }
        }

        [Fact]
        public void SerialDialogOffersTheScannerTabOutsideFactoryModeOnly()
        {
            foreach (int factoryMode in new[] { 0, 1 })
            {
                Ui.Config(factoryMode, 1, 0);
                using (Form1 form = new Form1())
                using (FrmSerial dialog = new FrmSerial(form))
                {
                    TabControl tabs = Ui.Get<TabControl>(dialog, "tabControl1");
                    // The tabDvi page and the toolStripStatusLabel4 label must both be present
                    // only when the first config value is 0.
                    Assert.Equal(factoryMode == 0, tabs.TabPages.Contains(Ui.Get<TabPage>(dialog, "tabDvi")));
                    Assert.Equal(factoryMode == 0, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel4").Available);
                }
            }
        }

        [Fact]
        public void StatusLabelIsRedWhenDisconnectedGreenWhenConnected()
        {
            Ui.Config(0, 1, 0);
            using (Form1 form = new Form1())
            {
                ToolStripStatusLabel label = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelDevCom");
                // Texts that say 未连接 or 断开, even with a leading space, must turn the label red.
                foreach (string text in new[] { "未连接", "断开", "已断开", " 已断开" })
                {
                    form.DevStatus = text;
                    Assert.Equal(Color.Red, label.ForeColor);
                }
                foreach (string text in new[] { "已连接", "/dev/ttyUSB0 已连接" })
                {
                    form.DevStatus = text;
                    Assert.Equal(Color.Green, label.ForeColor);
                }
                // A text that is neither connected nor disconnected, like a bare port name, leaves
                // the label black.
                form.DevStatus = "COM1";
                Assert.Equal(Color.Black, label.ForeColor);
            }
        }
    }
}
