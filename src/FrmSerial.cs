/*
 * Configures two serial ports: the development-board port saved in the ini section "DevCom" and
 * opened on ClsBase.DevSerialPort, and the scanner port saved in "ScanCom" and opened on
 * ClsBase.ScanSerialPort. Building the form fills the port lists and the static listCom, and
 * OnLoad then copies the saved ini values into each tab's combo boxes through SetForm. The Connect
 * buttons open a port from the combo values and save those values only if the open succeeds. The
 * Close buttons close the port. ConnComPortsWhenLoaded opens both ports from the ini file without
 * any UI and starts the timer that keeps the connection status in ClsBase.messageForm current. It
 * depends on listCom, so at least one FrmSerial must have been constructed first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
///串口设置，初始化配置文件
namespace BrineVan
{
    public partial class FrmSerial : Form
    {
        private Form1 frmMain;
        /// <summary>
        /// Shared by all instances and overwritten by each initComNames call. SetForm declares a
        /// local of the same name, which hides this field.
        /// </summary>
        static string[] portArr = null;
        /// <summary>
        /// Holds every port name seen by initComNames across all instances, and never shrinks.
        /// OpenDataToPort only opens ports found here, so a port that appears after the last
        /// construction is skipped until a new form is built.
        /// </summary>
        static List<string> listCom = new List<string>();
        public FrmSerial(Form1 frmMain)
        {
            InitializeComponent();
            // Keeps the title in step with the selected tab; tabControl1_SelectedIndexChanged
            // updates it the same way afterwards.
            this.Text = "串口设置 - " + tabControl1.SelectedTab.Text;
            this.frmMain = frmMain;
            // Each call appends the current port names to listCom again, so every name is added
            // twice per construction; Contains is unaffected by the duplicates.
            initComNames(comBoxPortDvi);
            initComNames(comBoxPortVga);
            if (ClsBase.FactoryMode)
            {
                // Detaching the page hides the scanner tab in factory mode, as Form1 hides the
                // scanner's status. Its combo boxes are still filled and loaded from ScanCom.
                this.tabDvi.Parent = null;
            }
        }
        private void initComNames(ComboBox comBox)
        {
            comBox.Items.Clear();
            portArr = SerialPort.GetPortNames();
            comBox.Items.AddRange(portArr);
            foreach (var item in portArr)
            {
                listCom.Add(item);
            }
        }
        /// <summary>
        /// base.OnLoad raises Load first, where FrmSerial_Load selects the first tab. The saved
        /// settings are then loaded into both tabs, even when the scanner tab has been detached.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Load previous settings
            SetForm(ClsBase.iniFile, "DevCom", comBoxPortVga, comBoxBaudRateVga, comBoxDataBitsVga, comBoxParityVga, comBoxStopBitsVga, comBoxHandshakeVga);
            SetForm(ClsBase.iniFile, "ScanCom", comBoxPortDvi, comBoxBaudRateDvi, comBoxDataBitsDvi, comBoxParityDvi, comBoxStopBitsDvi, comBoxHandshakeDvi);
        }
        /// <summary>
        /// Any exception, including the one thrown for a null iniFile, skips the remaining steps. A
        /// failure on DevCom therefore leaves ScanCom unopened and the timer stopped, and the error
        /// is reported in a message box.
        /// </summary>
        public void ConnComPortsWhenLoaded()
        {
            try
            {
                OpenDataToPort(ClsBase.DevSerialPort, ClsBase.iniFile, "DevCom");
                OpenDataToPort(ClsBase.ScanSerialPort, ClsBase.iniFile, "ScanCom");
                ShowComPortStatus();
                this.timer1.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ex: " + ex);
                Console.WriteLine("ex: " + ex);
            }
        }

        #region 接收到DevSerialPort串口
        /// <summary>
        /// Static, so it can run without an open dialog. If the saved port name is empty or not in
        /// listCom, it returns without touching serPort. Parity, StopBits and Handshake are passed
        /// to SerialPortHelp.OpenPort exactly as stored.
        /// </summary>
        public static void OpenDataToPort(SerialPort serPort, IniFile iniFile, string Section)
        {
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
            // A missing or non-numeric key keeps the default, as the dialog's SetForm shows it.
            if (!int.TryParse(iniFile.Read(Section, "BaudRate"), out BaudRate)) BaudRate = 9600;
            if (!int.TryParse(iniFile.Read(Section, "DataBits"), out DataBits)) DataBits = 8;
            Parity = iniFile.Read(Section, "Parity");
            StopBits = iniFile.Read(Section, "StopBits");
            Handshake = iniFile.Read(Section, "Handshake");

            if (listCom.Contains(PortName) && !string.IsNullOrEmpty(PortName))
            {
                SerialPortHelp.OpenPort(serPort, PortName, BaudRate, DataBits, Parity, StopBits, Handshake);
            }
        }
        #endregion
        #region 设置列表并读取配置文件信息
        /// <summary>
        /// Each setting is chosen only if the ini value matches an item in that drop-down list;
        /// otherwise its default is shown. For example, a saved BaudRate of "14400" is not in the
        /// list, so the combo shows "9600". For the port, a missing saved name falls back to the
        /// first available port. With no ports present, the port combo stays empty.
        /// </summary>
        private void SetForm(IniFile iniFile, string Section,
                            ComboBox comBoxPort, ComboBox comBoxBaudRate, ComboBox comBoxDataBits,
                            ComboBox comBoxParity, ComboBox comBoxStopBits, ComboBox comBoxHandshake)
        {
            string keyVal = "";
            comBoxPort.Items.Clear();
            // The list is queried again here, and listCom is not updated.
            string[] portArr = SerialPort.GetPortNames();
            comBoxPort.Items.AddRange(portArr);
            keyVal = iniFile.Read(Section, "PortName");
            if (comBoxPort.Items.Contains(keyVal))
            {
                comBoxPort.Text = keyVal;
            }
            else if (comBoxPort.Items.Count > 0)
            {
                comBoxPort.SelectedIndex = 0;
            }

            keyVal = iniFile.Read(Section, "BaudRate");
            if (comBoxBaudRate.Items.Contains(keyVal))
            {
                comBoxBaudRate.Text = keyVal;
            }
            else
            {
                comBoxBaudRate.Text = "9600";
            }


            keyVal = iniFile.Read(Section, "DataBits");
            if (comBoxDataBits.Items.Contains(keyVal))
            {
                comBoxDataBits.Text = keyVal;
            }
            else
            {
                comBoxDataBits.Text = "8";
            }


            keyVal = iniFile.Read(Section, "Parity");
            if (comBoxParity.Items.Contains(keyVal))
            {
                comBoxParity.Text = keyVal;
            }
            else
            {
                comBoxParity.Text = "无";
            }

            keyVal = iniFile.Read(Section, "StopBits");
            if (comBoxStopBits.Items.Contains(keyVal))
            {
                comBoxStopBits.Text = keyVal;
            }
            else
            {
                comBoxStopBits.Text = "1";
            }


            keyVal = iniFile.Read(Section, "Handshake");
            if (comBoxHandshake.Items.Contains(keyVal))
            {
                comBoxHandshake.Text = keyVal;
            }
            else
            {
                comBoxHandshake.Text = "无";
            }


        }
        #endregion

        #region 打开端口
        //打开端口
        private bool ConnectPort(SerialPort serPort, //串口
            IniFile iniFile, //ini文件
            string Section, //Section
            ComboBox comBoxPort, ComboBox comBoxBaudRate, ComboBox comBoxDataBits,
                            ComboBox comBoxParity, ComboBox comBoxStopBits, ComboBox comBoxHandshake
            )
        {
            // Any failure, such as int.Parse on non-numeric combo text or an exception from
            // OpenPort, ends in the catch block and shows a message naming the port. Callers
            // ignore the returned flag.
            bool flag = false;
            try
            {
                string PortName = "";
                int BaudRate = 9600;
                int DataBits = 8;
                string Parity = "无";
                string StopBits = "1";
                string Handshake = "无";
                PortName = comBoxPort.Text;
                BaudRate = int.Parse(comBoxBaudRate.Text);
                DataBits = int.Parse(comBoxDataBits.Text);
                Parity = comBoxParity.Text;
                StopBits = comBoxStopBits.Text;
                Handshake = comBoxHandshake.Text;

                SerialPortHelp.OpenPort(serPort, PortName, BaudRate, DataBits, Parity, StopBits, Handshake);
                // The ini file is written only after OpenPort returns, so a failed attempt leaves
                // the saved settings as they were.
                iniFile.Write(Section, "PortName", comBoxPort.Text);
                iniFile.Write(Section, "BaudRate", comBoxBaudRate.Text);
                iniFile.Write(Section, "DataBits", comBoxDataBits.Text);
                iniFile.Write(Section, "Parity", comBoxParity.Text);
                iniFile.Write(Section, "StopBits", comBoxStopBits.Text);
                iniFile.Write(Section, "Handshake", comBoxHandshake.Text);
                flag = true;
            }
            catch
            {
                MessageBox.Show("连接串口失败,确定端口[" + comBoxPort.Text + "]是否已被占用！");
            }
            return flag;
        }
        #endregion
        private void FrmSerial_Load(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Both Connect buttons share this handler and are told apart by control Name. The status
        /// is refreshed whether or not the connection succeeded.
        /// </summary>
        private void Connect_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn == null)
            {
                return;
            }
            if ("butConnectVga".Equals(btn.Name))
            {
                ConnectPort(ClsBase.DevSerialPort, ClsBase.iniFile, "DevCom", comBoxPortVga, comBoxBaudRateVga, comBoxDataBitsVga, comBoxParityVga, comBoxStopBitsVga, comBoxHandshakeVga);
            }
            else if ("butConnectDvi".Equals(btn.Name))
            {
                ConnectPort(ClsBase.ScanSerialPort, ClsBase.iniFile, "ScanCom", comBoxPortDvi, comBoxBaudRateDvi, comBoxDataBitsDvi, comBoxParityDvi, comBoxStopBitsDvi, comBoxHandshakeDvi);
            }
            ShowComPortStatus();
        }
        /// <summary>
        /// 在调用"ClsBase.messageForm.Status ="之前一定要先new 
        /// </summary>
        private static void ShowComPortStatus()
        {
            string PortName = "";
            if (ClsBase.messageForm != null && ClsBase.DevSerialPort != null && ClsBase.DevSerialPort.IsOpen)
            {
                PortName = ClsBase.DevSerialPort.PortName;
                ClsBase.messageForm.DevStatus = PortName + " 已连接";
            }
            else
            {
                ClsBase.messageForm.DevStatus = "已断开";
            }
            if (ClsBase.messageForm != null && ClsBase.ScanSerialPort != null && ClsBase.ScanSerialPort.IsOpen)
            {
                PortName = ClsBase.ScanSerialPort.PortName;
                ClsBase.messageForm.ScanStatus = PortName + " 已连接";
            }
            else
            {
                ClsBase.messageForm.ScanStatus = " 已断开";
            }
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Close_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            try
            {
                if ("butCloseVga".Equals(btn.Name))
                {
                    if (ClsBase.DevSerialPort.IsOpen)
                    {
                        ClsBase.DevSerialPort.Close();
                    }

                    ClsBase.messageForm.DevStatus = "已断开";
                }
                else if ("butCloseDvi".Equals(btn.Name))
                {
                    if (ClsBase.ScanSerialPort.IsOpen)
                    {
                        ClsBase.ScanSerialPort.Close();
                    }
                    ClsBase.messageForm.ScanStatus = "已断开";
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Text = "串口设置 - " + tabControl1.SelectedTab.Text;
        }

        /// <summary>
        /// Runs every 3500 ms, the interval set in the designer, and only after
        /// ConnComPortsWhenLoaded has started the timer. This lets the status text follow ports
        /// that change state outside this dialog.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ShowComPortStatus();
        }

    }
}
