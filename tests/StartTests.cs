/*
 * Checks what Form1 shows for the Config switches and that a start with no saved ports shows no
 * message box. It also checks IniFile's read and write rules on temporary ini files.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BrineVan.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheGroupsAndReadOnlyBoxesThatConfigSays()
        {
            // FactoryMode 0, ShowReset 1, ReadOnly 1: both groups keep a height, appkey and uid
            // are read-only, and the secret key stays editable.
            Ui.Config(0, 1, 1);
            using (Form1 form = new Form1())
            {
                Assert.Equal("设备标识码配置工具", form.Text);
                Assert.NotNull(form.Icon);
                Assert.True(Ui.Get<GroupBox>(form, "groupBox1").Height > 0);
                Assert.True(Ui.Get<GroupBox>(form, "groupBox4").Height > 0);
                Assert.True(Ui.Get<TextBox>(form.keyUidControl1, "textBoxAppkey").ReadOnly);
                Assert.True(Ui.Get<TextBox>(form.keyUidControl1, "textBoxUid").ReadOnly);
                Assert.False(Ui.Get<TextBox>(form.keyUidControl1, "textBoxSecretKey").ReadOnly);
                form.Show();
                // Both port names are empty, and DevStatus must reach this text within Pump's
                // default three seconds.
                Assert.True(Ui.Pump(() => form.DevStatus == "已断开"));
            }
            // FactoryMode 1, ShowReset 0, ReadOnly 0: both groups collapse to height 0, groupBox1
            // is disabled and appkey becomes editable.
            Ui.Config(1, 0, 0);
            using (Form1 form = new Form1())
            {
                Assert.Equal(0, Ui.Get<GroupBox>(form, "groupBox1").Height);
                Assert.False(Ui.Get<GroupBox>(form, "groupBox1").Enabled);
                Assert.Equal(0, Ui.Get<GroupBox>(form, "groupBox4").Height);
                Assert.False(Ui.Get<TextBox>(form.keyUidControl1, "textBoxAppkey").ReadOnly);
            }
            // This ini has no DevCom or ScanCom section, and starting from it must show no message
            // box at all, so the collected text is empty.
            Ui.Ini("[Config]\nFactoryMode=0\nShowReset=1\nReadOnly=0\n");
            Form1 bare = null;
            Assert.Equal("", Ui.MessageBoxes(() => bare = Ui.Start()));
            using (bare)
            {
                Assert.Equal("已断开", bare.DevStatus);
            }
        }

        [Fact]
        public void IniFileReadsWhatWasWrittenAndAddsMissingSectionsAndKeys()
        {
            string path = Ui.Ini("[DevCom]\nPortName=COM1\n\n[Other]\nKey=1\n");
            IniFile ini = new IniFile(path);
            // A missing key, a missing section and a missing file all read as the empty string,
            // and section and key names match regardless of case.
            Assert.Equal("", ini.Read("DevCom", "BaudRate"));
            Assert.Equal("", ini.Read("Missing", "PortName"));
            Assert.Equal("", new IniFile(path + ".none").Read("DevCom", "PortName"));
            Assert.Equal("COM1", ini.Read("devcom", "PORTNAME"));

            // These writes replace a key, add a key to an existing section and add a whole
            // section, while the Other section must come through unchanged.
            ini.Write("DevCom", "PortName", "/dev/ttyUSB0");
            ini.Write("DevCom", "BaudRate", "9600");
            ini.Write("ScanCom", "Parity", "无");
            Assert.Equal("/dev/ttyUSB0", ini.Read("DevCom", "PortName"));
            Assert.Equal("9600", ini.Read("DevCom", "BaudRate"));
            Assert.Equal("无", ini.Read("ScanCom", "Parity"));
            Assert.Equal("1", ini.Read("Other", "Key"));
            Assert.Equal("", ini.Read("Other", "BaudRate"));

            string created = path + ".new";
            // Writing to a file that does not yet exist creates it.
            new IniFile(created).Write("Config", "FactoryMode", "0");
            Assert.Equal("0", new IniFile(created).Read("Config", "FactoryMode"));
            File.Delete(created);
        }
    }
}
