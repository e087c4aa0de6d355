/*
 * Test support for the test classes. Ui points ClsBase.iniFile at a fresh temporary ini, reads
 * fields by reflection, pumps the WinForms message loop until a condition holds, and closes
 * message boxes while an action runs. Stub runs a Python script from the stubs directory on a
 * fixed serial link and collects its printed lines. Since ClsBase.iniFile is static and the links
 * are fixed paths, the assembly attribute below keeps tests from running at once.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrineVan.Tests
{
    /// <summary>
    /// Drives the program's own forms: a Config.ini of the test's, the forms' private parts by
    /// name, and the UI pumped until a condition holds.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// {0} takes the device port name and {1} the scanner's, so an empty name is written as an
        /// empty value.
        /// </summary>
        public const string Ports = "[DevCom]\nPortName={0}\nBaudRate=9600\nDataBits=8\nParity=无\nStopBits=1\nHandshake=无\n"
            + "[ScanCom]\nPortName={1}\nBaudRate=9600\nDataBits=8\nParity=无\nStopBits=1\nHandshake=无\n";

        public static string Ini(string text)
        {
            // A new GUID on each call keeps every test's file apart.
            string path = Path.Combine(Path.GetTempPath(), "BrineVan-" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllText(path, text);
            // Call this before building a Form1 so that the form reads this file's settings.
            ClsBase.iniFile = new IniFile(path);
            return path;
        }

        public static string Config(int factoryMode, int showReset, int readOnly, string devPort = "", string scanPort = "")
        {
            return Ini(string.Format("[Config]\nFactoryMode={0}\nShowReset={1}\nReadOnly={2}\n", factoryMode, showReset, readOnly)
                + string.Format(Ports, devPort, scanPort));
        }

        public static T Get<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a wrong name fails here with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// It sleeps 20 ms between DoEvents calls and tests the condition once more at the end, so
        /// a condition that turns true at the deadline still passes. With a condition that is
        /// always false, it is just a wait of ms while the UI keeps running.
        /// </summary>
        public static bool Pump(Func<bool> until, int ms = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return until();
        }

        /// <summary>Form1 as Program builds it, shown, so that its OnLoad connects the saved ports.</summary>
        public static Form1 Start()
        {
            Form1 form = new Form1();
            form.Show();
            // The 200 ms pump lets the Load work run before the caller looks at the form.
            Pump(() => false, 200);
            return form;
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>Runs action, closing the message boxes that it shows; gives their texts (Mono's MessageBoxForm).</summary>
        public static string MessageBoxes(Action action)
        {
            string texts = "";
            // The timer ticks on the UI thread, and a modal message box runs its own message loop,
            // so ticks still fire while action waits in the box; closing the box lets action go
            // on.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // ToList takes a copy because Close changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts += Get<string>(box, "msgbox_text");
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return texts;
        }
    }

    /// <summary>A stand-in of stubs/ (board.py, scanner.py) on a pseudo-terminal linked at link.</summary>
    sealed class Stub : IDisposable
    {
        public const string Board = "/dev/ttyUSB90", Scanner = "/dev/ttyUSB91";
        readonly Process process;
        readonly string link;
        readonly List<string> lines = new List<string>();

        public Stub(string script, string link, string options = "")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the first directory that holds a stubs folder.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            this.link = link;
            // The -u flag turns off Python's output buffering, so ready and sent arrive as soon as
            // they are printed.
            process = Process.Start(new ProcessStartInfo("python3", "-u " + Path.Combine(dir, "stubs", script) + " " + link + " " + options)
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true
            });
            // The handler runs on another thread, so lines is locked here and in Saw; a null Data
            // marks the end of output.
            process.OutputDataReceived += (sender, e) => { lock (lines) { if (e.Data != null) lines.Add(e.Data); } };
            process.BeginOutputReadLine();
            Assert.True(Saw("ready"), script + " did not start");
        }

        public bool Saw(string text, int ms = 3000)
        {
            return Ui.Pump(() => { lock (lines) { return lines.Any(line => line.Contains(text)); } }, ms);
        }

        public void Send(string line)
        {
            process.StandardInput.WriteLine(line);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            // The link path is deleted after the script exits, so the next Stub can use the same
            // path.
            process.Kill();
            process.WaitForExit();
            File.Delete(link);
        }
    }
}
