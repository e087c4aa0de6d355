/*
 * Links the main form's serial ports to a request-reply exchange with the device, and reads on/off
 * switches from Config.ini. SendData writes a frame on a background thread, then RecvComData
 * sleeps and appends whatever bytes have arrived to a shared ComData buffer. CheckData cuts the
 * collected bytes at the frame start marker before the form judges them. If the final check fails,
 * it is reported as a timeout on the UI thread. messageForm must be set before any send, since
 * both port properties and every form callback go through it.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace BrineVan
{
    class ClsBase
    {
        public readonly static object sysObj = new Object();
        /// <summary>
        /// While this is null, the port properties return null and BeginInvoke does nothing.
        /// </summary>
        public static Form1 messageForm = null;
        private static bool factoryMode = false;
        /// <summary>
        /// Resolved against the current working directory, not the executable's folder.
        /// </summary>
        public static IniFile iniFile = new IniFile(System.IO.Path.Combine(Environment.CurrentDirectory, "Config.ini"));

        /// <summary>
        /// Queues the delegate on the form's UI thread; any exception is swallowed, so a call on a
        /// missing or closed form is dropped silently.
        /// </summary>
        public static void BeginInvoke(Delegate deleg)
        {
            try
            {
                if (messageForm != null)
                {
                    messageForm.BeginInvoke(deleg);
                }
            }
            catch { }
        }
        public static SerialPort DevSerialPort
        {
            get 
            {
                if (messageForm != null)
                {
                    return messageForm.serialPort1;
                }
                return null;
            }
        }
        public static SerialPort ScanSerialPort
        {
            get
            {
                if (messageForm != null)
                {
                    return messageForm.serialPort2;
                }
                return null;
            }
        }

        /// <summary>
        /// Any value other than the exact string "0" reads as true, so the switch is on unless set
        /// to 0; ShowReset and AppkeyUidReadOnly follow the same rule.
        /// </summary>
        public static bool FactoryMode
        {
            get 
            {
                String str = String.Empty;
                if (iniFile != null)
                {
                    str = iniFile.Read("Config", "FactoryMode");
                }
                if (str == "0")
                {
                    return false;
                }
                return true;
            }
        }

        public static bool ShowReset
        {
            get
            {
                String str = String.Empty;
                if (iniFile != null)
                {
                    str = iniFile.Read("Config", "ShowReset");
                }
                if (str == "0")
                {
                    return false;
                }
                return true;
            }
        }

        public static bool AppkeyUidReadOnly
        {
            get
            {
                String str = String.Empty;
                if (iniFile != null)
                {
                    str = iniFile.Read("Config", "ReadOnly");
                }
                if (str == "0")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Keeps the tail from the last 0xFF 0xFF pair onward: for 01 FF FF 05 FF FF 09 it returns
        /// FF FF 09. Returns null when no pair exists or the input has fewer than two bytes.
        /// </summary>
        public static byte[] CheckData(byte[] recvdata)
        {
            byte[] templatebt = null;
            for (var i = 0; i + 1 < recvdata.Length; i++)
            {
                if (recvdata[i] == 0xff && recvdata[i + 1] == 0xff)
                {
                    templatebt = new byte[recvdata.Length - i];
                    Array.Copy(recvdata, i, templatebt, 0, recvdata.Length - i);
                }
            }
            return templatebt;
        }
        
        /// <summary>
        /// Returns 650 ms by default; tags whose text is btna or btnb get 4350 ms for the second
        /// read.
        /// </summary>
        private static int GetWaitTime(object tag)
        {
            int retvalue = 650;
            if (tag == null)
            {
                return retvalue;
            }
            var item = tag.ToString();
            if (item == "btna" || item == "btnb")
            {
                retvalue = 4350;
            }
            return retvalue;
        }

        public static void SendData(byte[] data, int sleeptime = 650, object tag = null)
        {
            // Checked on the calling thread, so the message box appears before any thread starts.
            if (DevSerialPort == null || !DevSerialPort.IsOpen)
            {
                System.Windows.Forms.MessageBox.Show("串口没有连接，请先连接后再操作。");
                return;
            }
            Thread retthrd = new Thread(() => {
                Thread.CurrentThread.IsBackground = true;
                // Drops stale input so leftover bytes from an earlier reply are not joined to this
                // one.
                DevSerialPort.DiscardInBuffer();
                SendData(DevSerialPort, data);
                ComData cd = new ComData(512);
                var ret = RecvComData(cd); //第一次调用等650ms,为true表示结果正确
                if (!ret)
                {
                    // The second read appends to the same buffer, rebuilding a reply that was
                    // split across both waits.
                    RecvComData(cd, GetWaitTime(tag));
                }
                messageForm.BeginInvoke(new ThreadStart(() =>
                {
                    // Passes the whole 512-byte buffer, so the frame handed on runs to the end of
                    // the buffer, unread zero bytes included.
                    if (!(messageForm.CheckProto(CheckData(cd.Buff))))
                    {
                        String str = tag == null ? "" : tag.ToString();
                        System.Console.WriteLine("++++++TimeOut++++++ " + str + "\n");
                        messageForm.TimeOutText(str);
                    }
                }));
            });
            retthrd.Start();
        }

        private static void SendData(SerialPort SerPort, byte[] data)
        {
            if (SerPort != null && SerPort.IsOpen)
            {
                if (data != null)
                {
                    SerPort.Write(data, 0, data.Length);
                }
                DebugTool.PrintBytes(data, data.Length, "Send datahex");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("串口状态为'断开',请连接串口后在继续操作!");
            }
        }

        /// <summary>
        /// 数据接收，并拼接数据
        /// </summary>
        /// <returns></returns>
        public static bool RecvComData(ComData data, int waittime = 650)
        {
            // Sleeps first, then takes only the bytes already waiting; there is no loop. A chunk
            // that would overflow Buff is read off the port but not kept, and Offset stays put.
            if (waittime > 0)
            {
                System.Threading.Thread.Sleep(waittime);
            }
            int length = DevSerialPort.BytesToRead;
            byte[] recvdata = new byte[length];
            int recvlen = length > 0 ? DevSerialPort.Read(recvdata, 0, length) : 0;
            if (data.Buff.Length >= (recvlen + data.Offset))
            {
                Array.Copy(recvdata, 0, data.Buff, data.Offset, recvlen);
                data.Offset += recvlen;
                DebugTool.PrintBytes(data.Buff, data.Offset, "RECV  bytes= " + recvlen + " waittime= " + waittime);
            }
            // Judges only the filled part, unlike the final check in SendData.
            byte[] templatebt = new byte[data.Offset];
            Array.Copy(data.Buff, 0, templatebt, 0, data.Offset);
            return messageForm.CheckDataOk(CheckData(templatebt));
        }

        private static void PrintData3(byte[] data, int len, String tag = "Send datahex")
        {
            if (data == null) return;

            StringBuilder builderHex = new StringBuilder();

            for (int i = 0; i < data.Length && i < len; i++)
            {
                builderHex.Append(" " + (data[i].ToString("X").PadLeft(2, '0')));
            }
            System.Console.WriteLine(tag + "=" + builderHex);
        }

        
    }


    /// <summary>
    /// Fixed-size accumulation buffer: Offset counts the filled bytes and is where RecvComData
    /// writes the next chunk.
    /// </summary>
    class ComData
    {
        private byte[] buff;
        public int Offset
        {
            get;
            set;
        }

        public byte[] Buff
        {
            get { return buff; }
            set { buff = value; }
        }

        public ComData(int len)
        {
            buff = new byte[len];
            Offset = 0;
        }

    }
}
