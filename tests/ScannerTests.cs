/*
 * Drives the scanner path end to end. A Python script serves a pseudo-terminal that Form1 opens as
 * serialPort2, and the test writes a line into it. It then raises DataReceived by reflection,
 * pumps the UI and reads the burn form's text boxes.
 */
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BrineVan.Tests
{
    public class ScannerTests
    {
        /// <summary>Raises serialPort2's DataReceived the way Windows does (Mono's internal OnDataReceived).</summary>
        static void DataReceived(SerialPort port)
        {
            // The event args constructor and OnDataReceived are both non-public, so both are
            // reached through reflection; SerialData.Chars reports plain characters received.
            object args = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(SerialData) }, null).Invoke(new object[] { SerialData.Chars });
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(port, new[] { args });
        }

        [Fact]
        public void ScanFillsTheBurnFormAndALineThatIsNotJsonLeavesIt()
        {
            using (Stub scanner = new Stub("scanner.py", Stub.Scanner))
            {
                Ui.Config(0, 1, 0, "", Stub.Scanner);
                using (Form1 form = Ui.Start())
                {
                    Assert.True(form.serialPort2.IsOpen);
                    string[] boxes = { "textBoxAppkey", "textBoxUid", "textBoxSecretKey", "textBoxAddress", "textBoxPort" };
                    string[] values = { "AK-0001", "UID-0001", "SK-0001", "iot.example.com", "8080" };

                    // The keys fill the five boxes in order, with securtkey going to
                    // textBoxSecretKey, and the numeric port 8080 must come out as the text
                    // "8080".
                    scanner.Send("{\"appkey\":\"AK-0001\",\"uid\":\"UID-0001\",\"securtkey\":\"SK-0001\",\"address\":\"iot.example.com\",\"port\":8080}");
                    // The event is raised only after the script prints "sent", so the bytes are on
                    // the terminal before the handler reads.
                    Assert.True(scanner.Saw("sent"));
                    DataReceived(form.serialPort2);
                    Ui.Pump(() => false, 300);
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        Assert.Equal(values[i], Ui.Get<TextBox>(form.keyUidControl1, boxes[i]).Text);
                    }

                    // A line that does not parse as JSON must leave every box holding the first
                    // scan's values.
                    scanner.Send("AK-0002 not json");
                    DataReceived(form.serialPort2);
                    Ui.Pump(() => false, 300);
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        Assert.Equal(values[i], Ui.Get<TextBox>(form.keyUidControl1, boxes[i]).Text);
                    }
                }
            }
        }
    }
}
