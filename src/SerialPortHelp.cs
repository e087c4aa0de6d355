/*
 * Static helpers for serial ports: configuring and opening a port, writing hex or text commands,
 * and checking two-character signal strings. OpenDataToPort reads a section's settings from an
 * IniFile and passes them to OpenPort. OpenPort closes an open port, applies the settings by
 * matching label strings to the framework enums, and opens the port. A failed open is reported
 * with a message box rather than an exception. The caller must check IsOpen to learn whether the
 * port is usable.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace BrineVan
{
    class SerialPortHelp
    {

        /// <summary>
        /// Shared port field; the methods here take their port as a parameter and do not use it.
        /// </summary>
        public static SerialPort serialPort1;

        /// <summary>
        /// Reads the port settings from the given INI section and opens serPort with them. It
        /// throws when iniFile is null. A BaudRate or DataBits that is not an integer keeps its
        /// default.
        /// </summary>
        public static void OpenDataToPort(SerialPort serPort, IniFile iniFile, string Section) {

            string PortName = "";
            int BaudRate = 9600;
            int DataBits = 8;
            string Parity = "无";
            string StopBits = "1";
            string Handshake = "无";
            if (iniFile == null)
            {
                throw new Exception("");
            }
            PortName = iniFile.Read(Section, "PortName");
            // TryParse sets its out value to 0 on failure, so the default is restored: "abc" gives
            // 0, then 9600.
            if (!int.TryParse(iniFile.Read(Section, "BaudRate"), out BaudRate)) BaudRate = 9600;
            if (!int.TryParse(iniFile.Read(Section, "DataBits"), out DataBits)) DataBits = 8;
            Parity = iniFile.Read(Section, "Parity");
            StopBits = iniFile.Read(Section, "StopBits");
            Handshake = iniFile.Read(Section, "Handshake");
            OpenPort(serPort, PortName, BaudRate, DataBits, Parity, StopBits, Handshake);
        }
        /// <summary>
        /// 发送串口数据
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="CommandStr"></param>
        public static void SendData(SerialPort SerPort,  string commandType, string CommandStr)
        {
            // A null or closed port makes the call do nothing, with no error.
            if (SerPort != null && SerPort.IsOpen)  {
                if ("Hex".Equals(commandType)){
                    // Tokens are split on single spaces and parsed as base-16 numbers: "01 A0 FF"
                    // becomes the bytes 0x01, 0xA0, 0xFF. A token that is not hex makes Convert
                    // throw.
                    string[] strArr = CommandStr.Split(' ');
                    byte[] buff = new byte[strArr.Length];
                    for (int i = 0; i < strArr.Length; i++){
                        // In the default unchecked context the cast keeps only the low 8 bits,
                        // e.g. "1FF" (511) becomes 0xFF.
                        buff[i] = (byte)Convert.ToInt32(strArr[i], 16);
                    }
                    SerPort.Write(buff, 0, buff.Length);
                }
                else if ("Text".Equals(commandType))
                {
                    // The string is encoded with the port's Encoding before it is sent.
                    SerPort.Write(CommandStr);
                }else{
                    SerPort.Write(CommandStr);
                }
            }
        }

        public static void OpenPort(SerialPort serPort, string PortName, int BaudRate, int DataBits, string Parity, string StopBits, string Handshake)
        {
            // The port is closed first, because the framework rejects some settings, such as
            // PortName, while a port is open.
            if (serPort.IsOpen)
            {
                serPort.Close();
            }
            serPort.PortName = PortName;
            serPort.BaudRate = BaudRate;
            serPort.DataBits = DataBits;

            // A parity string matching none of these labels leaves the port's current Parity
            // unchanged. The stop-bit and handshake chains below behave the same way.
            if ("偶校验".Equals(Parity, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Parity = System.IO.Ports.Parity.Even;
            }
            else if ("标记".Equals(Parity, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Parity = System.IO.Ports.Parity.Mark;
            }
            else if ("无".Equals(Parity, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Parity = System.IO.Ports.Parity.None;
            }
            else if ("奇校验".Equals(Parity, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Parity = System.IO.Ports.Parity.Odd;
            }
            else if ("空格".Equals(Parity, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Parity = System.IO.Ports.Parity.Space;
            }

            // An empty value takes one stop bit, the dialog's default: the port refuses None.
            if ("".Equals(StopBits, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.StopBits = System.IO.Ports.StopBits.One;
            }
            else if ("1".Equals(StopBits, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.StopBits = System.IO.Ports.StopBits.One;
            }
            else if ("1.5".Equals(StopBits, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.StopBits = System.IO.Ports.StopBits.OnePointFive;
            }
            else if ("2".Equals(StopBits, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.StopBits = System.IO.Ports.StopBits.Two;
            }
            if ("无".Equals(Handshake, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Handshake = System.IO.Ports.Handshake.None;
            }
            else if ("硬件".Equals(Handshake, StringComparison.CurrentCultureIgnoreCase))
            {
                // The "硬件" label selects RTS/CTS hardware flow control.
                serPort.Handshake = System.IO.Ports.Handshake.RequestToSend;
            }
            else if ("硬件 & Xon/Xoff".Equals(Handshake, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
            }
            else if ("Xon/Xoff".Equals(Handshake, StringComparison.CurrentCultureIgnoreCase))
            {
                serPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
            }
            try { 
                // Opening can fail, for example when the port name is unknown or the port is
                // already in use.
                serPort.Open();
                Console.WriteLine("serPort status="+serPort.IsOpen);
            }
            catch (Exception)
            {
                // The exception is swallowed after the message box, so the port is simply left
                // closed.
                MessageBox.Show("连接串口失败,请检查串口[" + serPort.PortName + "]是否已被占用！");
            }
        }
        /// <summary>
        /// True only for a string of exactly two characters: "A1" and "zz" pass, while "A", "ABC",
        /// "" and null fail; the characters themselves are not checked.
        /// </summary>
        public static Boolean CheckFmtOk(string signal) {
            if (!string.IsNullOrEmpty(signal) && signal.Length == 2) {
                return true;
            }
            return false;
        }

    }
}
