/*
 * Drives the real Form1 against a Python board stub opened on Stub.Board, clicking controls by
 * name through the Ui helpers and pumping messages until a condition holds or a timeout runs out.
 * Ui.Config sets up the settings each form reads when it starts, and its returned path opens as an
 * IniFile. Stub flags such as --pressed, --silent or --humidity shape the board's replies, and Saw
 * checks what the stub logged. Most tests wrap the stub in a using block so it stops when the test
 * ends.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrineVan.Controls;
using Xunit;

namespace BrineVan.Tests
{
    /// <summary>The board jobs, each from its button through ClsBase and CheckProto to the form, against stubs/board.py.</summary>
    public class BoardTests
    {
        /// <summary>
        /// This does not start a stub, so callers must already have one running; if the status
        /// never reads connected, the failed assert shows the current status text.
        /// </summary>
        static Form1 Connected()
        {
            Ui.Config(0, 1, 0, Stub.Board);
            Form1 form = Ui.Start();
            Assert.True(Ui.Pump(() => form.DevStatus == Stub.Board + " 已连接"), form.DevStatus);
            return form;
        }

        /// <summary>
        /// The label is read after at most 7000 of waiting; Pump's result is ignored, so on a
        /// timeout the empty text reaches the caller's assert.
        /// </summary>
        static string Result(ItemControl item)
        {
            Ui.Click(item, "button1");
            Ui.Pump(() => !string.IsNullOrEmpty(item.ResultText), 7000);
            return item.ResultText;
        }

        [Fact]
        public void SerialDialogConnectsSavesAndDisconnectsTheBoardPort()
        {
            // The returned path is kept so the saved serial settings can be read back below.
            string ini = Ui.Config(0, 1, 0);
            using (new Stub("board.py", Stub.Board))
            {
                using (Form1 form = Ui.Start())
                using (FrmSerial dialog = new FrmSerial(form))
                {
                    dialog.Show();
                    ComboBox port = Ui.Get<ComboBox>(dialog, "comBoxPortVga");
                    Assert.Contains(Stub.Board, port.Items.Cast<string>());
                    port.Text = Stub.Board;
                    Ui.Click(dialog, "butConnectVga");
                    Assert.True(form.serialPort1.IsOpen);
                    Assert.Equal(Stub.Board + " 已连接", form.DevStatus);
                    Assert.Equal(Color.Green, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelDevCom").ForeColor);
                    IniFile saved = new IniFile(ini);
                    Assert.Equal(new[] { Stub.Board, "9600", "8", "无", "1", "无" },
                        new[] { "PortName", "BaudRate", "DataBits", "Parity", "StopBits", "Handshake" }.Select(key => saved.Read("DevCom", key)));

                    Ui.Click(dialog, "butCloseVga");
                    Assert.False(form.serialPort1.IsOpen);
                    Assert.Equal("已断开", form.DevStatus);
                    Assert.Equal(Color.Red, Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelDevCom").ForeColor);
                }
                // A fresh form connects by itself, which shows the port was saved to the settings
                // file and not just opened on the first form.
                using (Form1 form = Ui.Start())
                {
                    Assert.True(Ui.Pump(() => form.DevStatus == Stub.Board + " 已连接"));
                }
            }
        }

        [Fact]
        public void TestButtonWithNoPortConnectedSaysSoAndSendsNothing()
        {
            Ui.Config(0, 1, 0);
            using (Form1 form = Ui.Start())
            {
                // MessageBoxes returns the text of the box shown during the click, and the 1500
                // wait then proves no result ever appears.
                Assert.Equal("串口没有连接，请先连接后再操作。", Ui.MessageBoxes(() => Ui.Click(form.itemControl1, "button1")));
                Assert.False(Ui.Pump(() => form.itemControl1.ResultText != "", 1500));
            }
        }

        [Fact]
        public void KeyTestsShowOkForAPressedKeyAndNokForAReleasedOne()
        {
            using (new Stub("board.py", Stub.Board, "--pressed 1"))
            using (Form1 form = Connected())
            {
                // With "--pressed 1" the first key item reports OK and the second, left released,
                // reports NOK.
                Assert.Equal("OK", Result(form.itemControl1));
                Assert.Equal("NOK", Result(form.itemControl2));
            }
        }

        [Fact]
        public void KeyTestShowsNokWhenTheBoardIsSilent()
        {
            using (new Stub("board.py", Stub.Board, "--silent"))
            using (Form1 form = Connected())
            {
                // A board that never answers must still end in NOK, not leave the label empty.
                Assert.Equal("NOK", Result(form.itemControl1));
            }
        }

        [Fact]
        public void HumidityAndTemperatureTestShowsWhatTheBoardReports()
        {
            using (new Stub("board.py", Stub.Board, "--humidity 61.2 --temperature 19.8"))
            using (Form1 form = Connected())
            {
                string text = Result(form.itemControl3);
                Assert.Contains("湿度=61.2", text);
                Assert.Contains("温度=19.8", text);
            }
        }

        [Fact]
        public void PressureTestShowsWhatTheBoardReports()
        {
            using (new Stub("board.py", Stub.Board, "--pressure 1013250"))
            using (Form1 form = Connected())
            {
                // Trim drops surrounding white space in the label before the number is compared.
                Assert.Equal("1013250", Result(form.itemControl7).Trim());
            }
        }

        [Fact]
        public void ScreenLightAndAudioTestsReachTheBoard()
        {
            using (Stub board = new Stub("board.py", Stub.Board))
            using (Form1 form = Connected())
            {
                // These three items are checked only through the stub's log, not through any
                // result label.
                Ui.Click(form.itemControl4, "button1");
                Assert.True(board.Saw("screen test shown"));
                Ui.Click(form.itemControl5, "button1");
                Assert.True(board.Saw("white light colour FFFFFF"));
                Ui.Click(form.itemControl6, "button1");
                Assert.True(board.Saw("audio test played"));
            }
        }

        [Fact]
        public void KeysWrittenAreReadBack()
        {
            using (new Stub("board.py", Stub.Board))
            using (Form1 form = Connected())
            {
                Ui.Get<TextBox>(form.keyUidControl1, "textBoxAppkey").Text = "AK-0001";
                Ui.Get<TextBox>(form.keyUidControl1, "textBoxUid").Text = "UID-0001";
                Ui.Get<TextBox>(form.keyUidControl1, "textBoxSecretKey").Text = "SK-0001";
                Ui.Click(form.keyUidControl1, "buttonWriteKey");
                Assert.True(Ui.Pump(() => form.keyUidControl1.Result2Text == "OK"), form.keyUidControl1.Result2Text);

                // The scan control is found by name through Ui.Get instead of a form field like
                // keyUidControl1.
                ScanControl scan = Ui.Get<ScanControl>(form, "scanControl1");
                Label shown = Ui.Get<Label>(scan, "labelText2");
                Ui.Click(scan, "buttonReadKey");
                // The wait is on the secret key, the last field DisplayText2 shows, before the
                // whole formatted line is compared.
                Assert.True(Ui.Pump(() => shown.Text.Contains("SK-0001")), shown.Text);
                Assert.Equal("APPKey：AK-0001  UID：UID-0001  SecretKey：SK-0001", shown.Text);
            }
        }

        [Fact]
        public void ServerWrittenIsReadBack()
        {
            using (new Stub("board.py", Stub.Board))
            using (Form1 form = Connected())
            {
                Ui.Get<TextBox>(form.keyUidControl1, "textBoxAddress").Text = "iot.example.com";
                Ui.Get<TextBox>(form.keyUidControl1, "textBoxPort").Text = "8080";
                Ui.Click(form.keyUidControl1, "buttonWriteServer");
                Assert.True(Ui.Pump(() => form.keyUidControl1.Result4Text == "OK"), form.keyUidControl1.Result4Text);

                ScanControl scan = Ui.Get<ScanControl>(form, "scanControl1");
                Label shown = Ui.Get<Label>(scan, "labelText4");
                Ui.Click(scan, "buttonReadServer");
                Assert.True(Ui.Pump(() => shown.Text.Contains("8080")), shown.Text);
                Assert.Equal("地址：iot.example.com  端口：8080", shown.Text);
            }
        }

        [Fact]
        public void ResetSetsFactoryModeAndShowsOk()
        {
            using (Stub board = new Stub("board.py", Stub.Board))
            using (Form1 form = Connected())
            {
                ReSetControl reset = Ui.Get<ReSetControl>(form, "reSetControl1");
                Ui.Click(reset, "buttonReset");
                // The stub must have logged the mode change before the OK reply is awaited.
                Assert.True(board.Saw("mode set: 1"));
                Assert.True(Ui.Pump(() => reset.ResultText == "OK"), reset.ResultText);
                // A hand-built reply frame passed straight to CheckProto must be accepted, and it
                // changes the label from "OK" to the factory-mode text.
                Assert.True(form.CheckProto(new byte[] { 0xFF, 0xFF, 0x00, 0x06, 0x90, 0x01, 0x8F, 0x00, 0x01, 0x00 }));
                Assert.Equal("结果：工厂模式", reset.ResultText);
            }
        }
    }
}
