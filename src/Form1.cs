/*
 * Drives a device test and key-burning tool: the board is reached over serialPort1 and a scanner
 * over serialPort2. Each test button carries a tag. Clicking it builds an EtProto frame and hands
 * the bytes and the tag to ClsBase.SendData. Board replies are read on the serial port's thread,
 * logged in hex and passed through BeginInvoke to CheckProto on the UI thread, which routes on the
 * command byte and writes results into the item, key, scan and reset controls. Scanner lines are
 * read as JSON and copied into keyUidControl1. Start-up order matters: the constructor builds the
 * controls, hooks label colouring and collapses groups, then OnLoad tags the buttons and creates
 * FrmSerial to open the ports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

namespace BrineVan
{
    public class Form1 : Form
    {
        /// <summary>
        /// Created in OnLoad and reused by both status-bar label clicks, so those dialogs share one
        /// FrmSerial instance.
        /// </summary>
        FrmSerial fmSerial = null;
        object TagBtn = null;
        public Form1()
        {
            ClsBase.messageForm = this;
            InitializeComponent();
            this.Text = "设备标识码配置工具";

            // Both status labels share this handler, so every later write through DevStatus or
            // ScanStatus, including the "未连接" set in initPara, recolours the label.
            toolStripStatusLabelDevCom.TextChanged += new System.EventHandler(this.Label_TextChanged);
            toolStripStatusLabelScanCom.TextChanged += new System.EventHandler(this.Label_TextChanged);

            initPara();
        }

        private void initPara()
        {
            // In factory mode the test group is collapsed to zero height and disabled, and the
            // minimum and maximum sizes are pinned to the reduced height so the form can't be
            // stretched back. With groupBox1 at its designer height of 276, the form becomes 276
            // pixels shorter. Because the groups dock to the top, the groups below move up into
            // the freed space.
            if (ClsBase.FactoryMode)
            {
                this.MinimumSize = new Size(this.Width, this.Height - groupBox1.Height);
                this.MaximumSize = new Size(this.Width, this.Height - groupBox1.Height);
                this.Height -= groupBox1.Height;
                groupBox1.Height = 0;

                groupBox1.Enabled = false;

                // The scanner text is set before the label is hidden, so its colour still follows
                // the red rule.
                toolStripStatusLabelScanCom.Text = "未连接";
                toolStripStatusLabelScanCom.Visible = false;
                toolStripStatusLabel4.Visible = false;
            }
            // Both groups are collapsed here, and the height is reduced by their sum. If factory
            // mode already ran, groupBox1.Height is 0 at this point.
            if (!ClsBase.ShowReset)
            {
                this.MinimumSize = new Size(this.Width, this.Height - groupBox1.Height-groupBox4.Height);
                this.MaximumSize = new Size(this.Width, this.Height - groupBox1.Height-groupBox4.Height);
                this.Height -= groupBox1.Height + groupBox4.Height;
                groupBox1.Height = 0;
                groupBox4.Height = 0;

                groupBox4.Enabled = false;
            }
            

            // This runs after the handler was attached, so the board label starts out red.
            toolStripStatusLabelDevCom.Text = "未连接";

        }

        /// <summary>
        /// Closing runs first. Then both ports are closed, and any exception from Close is ignored
        /// so shutdown continues.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            try
            {
                serialPort1.Close();
                serialPort2.Close();
            }
            catch (Exception ex)
            {
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // init must run before the ports are connected by FrmSerial, so the item buttons
            // already carry their tags and handlers when the ports open.
            init();

            //加载串口
            fmSerial = new FrmSerial(this);
            fmSerial.ConnComPortsWhenLoaded();
        }

        /// <summary>
        /// 开发板状态
        /// </summary>
        public string DevStatus
        {
            get
            {
                return toolStripStatusLabelDevCom.Text;
            }
            set
            {
                // Assigning here raises TextChanged, and Label_TextChanged picks the colour.
                toolStripStatusLabelDevCom.Text = value;
            }
        }

        /// <summary>
        /// 扫描枪状态
        /// </summary>
        public string ScanStatus
        {
            get
            {
                return toolStripStatusLabelScanCom.Text;
            }
            set
            {
                toolStripStatusLabelScanCom.Text = value;
            }
        }

        private void Label_TextChanged(object sender, EventArgs e)
        {
            var disconn = new[] { "未连接", "断开", "已断开" };
            var conn = new[] { "已连接", "连接" };
            ToolStripStatusLabel label = sender as ToolStripStatusLabel;
            if (label == null) return;

            // The text is trimmed before the suffix tests. For example, "COM3 已连接" turns green,
            // while "COM3" alone falls through to black.
            var txt = label.Text.Trim();

            // The checks go by suffix and the disconnected test runs first, so "未连接" is red
            // although it ends with "连接".
            if(txt.EndsWith("断开") || txt.EndsWith("未连接"))
            {
                label.ForeColor = Color.Red;
            }
            else if(txt.EndsWith("已连接") || txt.EndsWith("连接"))
            {
                label.ForeColor = Color.Green ;
            }
            else
            {
                label.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Writes the whole array only when the port exists and is open. A null array on an open
        /// port sends nothing and shows nothing. A null or closed port shows a modal message box on
        /// the calling thread.
        /// </summary>
        public static void SendData(SerialPort SerPort,byte[] data)
        {
            if (SerPort != null && SerPort.IsOpen)
            {
                if (data != null)
                {
                    SerPort.Write(data, 0, data.Length);
                }
            }
            else
            {
                MessageBox.Show("串口状态为'断开',请连接串口后在继续操作!");
            }
        }
        void init()
        {
            // These tag strings are the keys that itemControl_ButtonClick and TimeOutText switch
            // on. All seven buttons share one handler, so the tag is the only thing that tells
            // them apart.
            itemControl1.ButtonTag = "btna";
            itemControl2.ButtonTag = "btnb";
            itemControl3.ButtonTag = "ws";
            itemControl4.ButtonTag = "screen";
            itemControl5.ButtonTag = "rgb";
            itemControl6.ButtonTag = "audio";
            itemControl7.ButtonTag = "qiya";

            itemControl1.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl2.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl3.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl4.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl5.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl6.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
            itemControl7.ButtonClick += new EventHandler(this.itemControl_ButtonClick);
        }
        /// <summary>
        /// Writes "NOK" into the control that belongs to a tag. Tags without a case, such as
        /// screen, rgb and audio, change nothing, and a null or empty tag returns at once. The
        /// "uidkey" and "server" cases fill every scanControl1 field with "NOK" before refreshing
        /// its display, so old values are not left on screen.
        /// </summary>
        public void TimeOutText(string tag)
        {
            if(string.IsNullOrEmpty(tag)) return;

            var result = "NOK";
            switch (tag)
            {
                case "btna":
                    itemControl1.ResultText = result;
                    break;
                case "btnb":
                    itemControl2.ResultText = result;
                    break;
                case "ws":
                    itemControl3.ResultText = result;
                    break;
                case "qiya":
                    itemControl7.ResultText = result;
                    break;

                case "uidkey":
                    scanControl1.Appkey =result;
                    scanControl1.Uid = result;
                    scanControl1.SecretKey = result;

                    scanControl1.DisplayText2();
                    break;
                case "server":
                    scanControl1.Port = result;
                    scanControl1.Address =result;

                    scanControl1.DisplayText4();
                    break;
                case "writeuidkey":
                    keyUidControl1.Result2Text = result;

                    break;
                case "writeserver":
                    keyUidControl1.Result4Text = result;
                    break;
            }

        }

        /// <summary>
        /// Every frame built in this form carries this sequence value, because nothing here changes
        /// it.
        /// </summary>
        byte seq = 0x01;
        /// <summary>
        /// Maps the clicked button's tag to a payload and a command byte for EtProto. The btna,
        /// btnb, ws and qiya tests use 0x80 and clear their result text first so a fresh reply is
        /// visible. The screen, rgb and audio tests use 0x70 and leave their instruction text in
        /// place.
        /// </summary>
        void itemControl_ButtonClick(object sender, EventArgs e)
        {
            byte[] bt = null;
            // This value goes to ClsBase.SendData together with the tag, which is the same string
            // TimeOutText accepts.
            int timeout = 650;
            EtProto proto = null;

            Button btn = sender as Button;
            if(btn.Tag==null) return;


            string text = btn.Tag.ToString();
            switch (text)
            {
                case "btna":
                    itemControl1.ResultText ="";
                    // Keys A and B share the 0x60 sub-command. The second byte, 1 or 2, selects
                    // the key, and CheckProto later reads the same number from buff[8].
                    bt = new byte[2];
                    bt[0] = 0x60;
                    bt[1] = 0x01;
                    proto = new EtProto(0x80, seq, bt);
                    break;
                case "btnb":
                    itemControl2.ResultText="";
                    bt = new byte[2];
                    bt[0] = 0x60;
                    bt[1] = 0x02;
                    proto = new EtProto(0x80, seq, bt);
                    break;
                case "screen":
                    bt = new byte[1];
                    bt[0] = 0x80;
                    proto = new EtProto(0x70, seq, bt);
                    break;
                case "ws":
                    itemControl3.ResultText="";
                    bt = new byte[1];
                    bt[0] = 0x20;
                    proto = new EtProto(0x80, seq, bt);
                    break;
                case "qiya":
                    itemControl7.ResultText = "";
                    bt = new byte[1];
                    bt[0] = 0x30;
                    proto = new EtProto(0x80, seq, bt);
                    break;

                case "rgb":
                    bt = new byte[4];
                    bt[0] = 0x10;
                    bt[1] = 0xFF;
                    bt[2] = 0xFF;
                    bt[3] = 0xFF;

                    proto = new EtProto(0x70, seq, bt);
                    break;
                case "audio":
                    bt = new byte[1];
                    bt[0] = 0x70;
                    proto = new EtProto(0x70, seq, bt);
                    break;
            }
            // A tag with no case leaves proto null, so nothing is sent.
            if (proto != null)
            {
                ClsBase.SendData(proto.GetBytes(), timeout, btn.Tag.ToString());
            }
        }

        public void RecvCommData()
        {
            // Runs on a background thread so the process can exit while it waits. It pauses one
            // second before reading, and any exception from the read is swallowed.
            Thread th = new Thread(new ThreadStart(()=>{
                Thread.CurrentThread.IsBackground = true;
                try
                {
                    System.Threading.Thread.Sleep(1000);
                    RecvComData();
                }
                catch { }
            }));
            th.Start();
        }
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadLine blocks until a newline arrives or the port's read timeout expires.
            if (this.serialPort1.IsOpen)
            {
                Console.WriteLine("Recv data=="+ this.serialPort1.ReadLine());
            }
        }

        /// <summary>
        /// 显示串口配置窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            FrmSerial fmSerial = new FrmSerial(this);
            fmSerial.ShowDialog();
        }

        private void itemControl1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 显示串口配置窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripStatusLabel3_Click(object sender, EventArgs e)
        {
            if (fmSerial == null) fmSerial = new FrmSerial(this);

            fmSerial.ShowDialog();
        }

        /// <summary>
        /// 显示串口配置窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripStatusLabel4_Click(object sender, EventArgs e)
        {
            if (fmSerial == null) fmSerial = new FrmSerial(this);

            fmSerial.ShowDialog();
        }

        /// <summary>
        /// 扫描枪端串口,接收到的数据
        /// 1,委托触发SerialPort1的读取函数,读取数据  serialPort1.ReadLine()
        /// 2.回发扫描信息数据 ClsBase.SendData(proto.GetBytes(),dataReceived
        /// 3. 控件设置数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Stays empty when the port is closed, so the log line below then prints "msg=" with
            // nothing after it.
            string msg=string.Empty;
            if (this.serialPort2.IsOpen)
            {
                // One scanner message is one newline-terminated line, read on the port's event
                // thread.
                msg=this.serialPort2.ReadLine();

                // Control updates are marshalled through ClsBase.BeginInvoke. The lambda captures
                // msg, and any failure while reading the JSON keys is swallowed, leaving fields
                // already set in place.
                ClsBase.BeginInvoke(new ThreadStart(() =>
                {
                    try
                    {
                        keyUidControl1.Appkey = JsonHelp.ReadJson(msg, "appkey");
                        keyUidControl1.Uid =JsonHelp.ReadJson(msg, "uid");
                        // The scanner's JSON key is spelled "securtkey", and it must match
                        // exactly.
                        keyUidControl1.SecretKey =JsonHelp.ReadJson(msg, "securtkey");

                        keyUidControl1.Address = JsonHelp.ReadJson(msg, "address");
                        keyUidControl1.Port = JsonHelp.ReadJson(msg, "port");

                        // SetItemText runs only after all five fields are assigned, so the control
                        // refreshes from a complete set of values.
                        keyUidControl1.SetItemText();
                    }
                    catch (Exception ex)
                    {
                    }
                }));
            }
            Console.WriteLine("msg=" + msg);
        }
         /// <summary>
         /// Formats up to len bytes as decimal values padded to two digits, each followed by a
         /// space. For example, {5, 200} with len 2 gives "05 200 ".
         /// </summary>
         private string GetStr(byte[] data,int len)
         {
             StringBuilder sb = new StringBuilder();
             if (data != null)
             {
                 for (int nn = 0; nn < data.Length && nn<len; nn++)
                 {
                     sb.Append(data[nn].ToString().PadLeft(2, '0') + " ");
                 }
             }
             return sb.ToString();
         }

        /// <summary>
        /// 开发板的接口数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Each event reads into its own fresh 512-byte buffer and takes whatever bytes are
            // already queued. The bytes of one event are therefore parsed on their own.
            byte[] buff = new byte[512];
            int size = serialPort1.Read(buff, 0, buff.Length);

            // Only the size bytes actually read are logged, but the whole 512-byte buffer goes on
            // to ClsBase.CheckData.
            PrintData(buff,size);
            //解析数据
            this.BeginInvoke(new ThreadStart(() =>
            {
                CheckProto(ClsBase.CheckData(buff));
            }));
        }
        /// <summary>
        /// Logs len bytes as uppercase two-digit hex, each preceded by a space. For example, {0xFF,
        /// 0x0A} prints " FF 0A". A null array logs nothing.
        /// </summary>
        static void PrintData(byte[] data,int len)
        {
            if(data==null) return;

           StringBuilder sbhex = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                sbhex.Append(" " + data[i].ToString("X").PadLeft(2, '0'));
            }

            Console.WriteLine("RECV datahex=" + sbhex);
        }

        /// <summary>
        /// 开发板的接口数据处理
        /// </summary>
        public byte[] RecvComData()
        {
            // Reads whatever is available into a 1024-byte buffer. Bytes past the count read stay
            // zero, and CheckProto receives the full buffer.
            byte[] buff = new byte[1024];
            serialPort1.Read(buff, 0, buff.Length);
            

            // Parsing is queued through a helper thread and BeginInvoke, so the method returns the
            // raw buffer before CheckProto has run.
            Thread th = new Thread(new ThreadStart(delegate()
            {
                this.BeginInvoke(new ThreadStart(() =>
                {
                    CheckProto(buff);
                }));
            }));
            th.Start();
            return buff;
        }

        /// <summary>
        /// 密钥烧写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void keyUidControl1_Load(object sender, EventArgs e)
        {

        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDevCom = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelScanCom = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.keyUidControl1 = new BrineVan.Controls.KeyUidControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.scanControl1 = new BrineVan.Controls.ScanControl();
            this.serialPort2 = new System.IO.Ports.SerialPort(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.reSetControl1 = new BrineVan.Controls.ReSetControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.itemControl7 = new BrineVan.Controls.ItemControl();
            this.itemEtControl6 = new BrineVan.Controls.ItemEtControl();
            this.itemControl6 = new BrineVan.Controls.ItemControl();
            this.itemControl5 = new BrineVan.Controls.ItemControl();
            this.itemControl4 = new BrineVan.Controls.ItemControl();
            this.itemControl3 = new BrineVan.Controls.ItemControl();
            this.itemControl2 = new BrineVan.Controls.ItemControl();
            this.itemControl1 = new BrineVan.Controls.ItemControl();
            this.itemEtControl5 = new BrineVan.Controls.ItemEtControl();
            this.itemEtControl4 = new BrineVan.Controls.ItemEtControl();
            this.itemEtControl3 = new BrineVan.Controls.ItemEtControl();
            this.itemEtControl2 = new BrineVan.Controls.ItemEtControl();
            this.itemEtControl1 = new BrineVan.Controls.ItemEtControl();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.toolStripStatusLabelDevCom,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabelScanCom});
            this.statusStrip1.Location = new System.Drawing.Point(0, 620);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(694, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(92, 17);
            this.toolStripStatusLabel3.Text = "   开发板串口：";
            this.toolStripStatusLabel3.Click += new System.EventHandler(this.toolStripStatusLabel3_Click);
            // 
            // toolStripStatusLabelDevCom
            // 
            this.toolStripStatusLabelDevCom.AutoSize = false;
            this.toolStripStatusLabelDevCom.Name = "toolStripStatusLabelDevCom";
            this.toolStripStatusLabelDevCom.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelDevCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(80, 17);
            this.toolStripStatusLabel4.Text = "扫描枪串口：";
            this.toolStripStatusLabel4.Click += new System.EventHandler(this.toolStripStatusLabel4_Click);
            // 
            // toolStripStatusLabelScanCom
            // 
            this.toolStripStatusLabelScanCom.AutoSize = false;
            this.toolStripStatusLabelScanCom.Name = "toolStripStatusLabelScanCom";
            this.toolStripStatusLabelScanCom.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelScanCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.keyUidControl1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 300);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(694, 158);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // keyUidControl1
            // 
            this.keyUidControl1.Appkey = "";
            this.keyUidControl1.Location = new System.Drawing.Point(6, 11);
            this.keyUidControl1.Name = "keyUidControl1";
            this.keyUidControl1.Result2Text = "OK /NOK";
            this.keyUidControl1.SecretKey = "";
            this.keyUidControl1.Size = new System.Drawing.Size(682, 147);
            this.keyUidControl1.TabIndex = 0;
            this.keyUidControl1.Title = "APPKey/UID/SecretKey烧写";
            this.keyUidControl1.Uid = "";
            this.keyUidControl1.Load += new System.EventHandler(this.keyUidControl1_Load);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.scanControl1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 458);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(694, 86);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // scanControl1
            // 
            this.scanControl1.Appkey = "";
            this.scanControl1.Location = new System.Drawing.Point(6, 14);
            this.scanControl1.Name = "scanControl1";
            this.scanControl1.SecretKey = "";
            this.scanControl1.Size = new System.Drawing.Size(682, 68);
            this.scanControl1.TabIndex = 0;
            this.scanControl1.Title = "APPKey/UID/SecretKey检测";
            this.scanControl1.Uid = "";
            // 
            // serialPort2
            // 
            this.serialPort2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort2_DataReceived);
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(694, 24);
            this.menuStrip.TabIndex = 5;
            this.menuStrip.Text = "MenuStrip";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.reSetControl1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 544);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(694, 71);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            // 
            // reSetControl1
            // 
            this.reSetControl1.Location = new System.Drawing.Point(12, 9);
            this.reSetControl1.Name = "reSetControl1";
            this.reSetControl1.ResultText = "OK/NOK";
            this.reSetControl1.Size = new System.Drawing.Size(676, 60);
            this.reSetControl1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(43, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "烧录工具";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(560, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 23);
            this.label1.TabIndex = 16;
            this.label1.Text = "说明：有输出即可";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.itemControl7);
            this.groupBox1.Controls.Add(this.itemEtControl6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.itemControl6);
            this.groupBox1.Controls.Add(this.itemControl5);
            this.groupBox1.Controls.Add(this.itemControl4);
            this.groupBox1.Controls.Add(this.itemControl3);
            this.groupBox1.Controls.Add(this.itemControl2);
            this.groupBox1.Controls.Add(this.itemControl1);
            this.groupBox1.Controls.Add(this.itemEtControl5);
            this.groupBox1.Controls.Add(this.itemEtControl4);
            this.groupBox1.Controls.Add(this.itemEtControl3);
            this.groupBox1.Controls.Add(this.itemEtControl2);
            this.groupBox1.Controls.Add(this.itemEtControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(694, 276);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // itemControl7
            // 
            this.itemControl7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl7.ButtonAutoSize = true;
            this.itemControl7.ButtonTag = null;
            this.itemControl7.ButtonText = "气压测试";
            this.itemControl7.ButtonVisible = true;
            this.itemControl7.ButtonWidth = 99;
            this.itemControl7.LabelText = "气压： ";
            this.itemControl7.Location = new System.Drawing.Point(185, 139);
            this.itemControl7.Name = "itemControl7";
            this.itemControl7.ResultText = "";
            this.itemControl7.Size = new System.Drawing.Size(369, 31);
            this.itemControl7.TabIndex = 17;
            this.itemControl7.TextWidth = 242;
            // 
            // itemEtControl6
            // 
            this.itemEtControl6.Location = new System.Drawing.Point(4, 137);
            this.itemEtControl6.Name = "itemEtControl6";
            this.itemEtControl6.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl6.TabIndex = 18;
            this.itemEtControl6.Title = "4、大气压测试";
            // 
            // itemControl6
            // 
            this.itemControl6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl6.ButtonAutoSize = true;
            this.itemControl6.ButtonTag = null;
            this.itemControl6.ButtonText = "音频测试";
            this.itemControl6.ButtonVisible = true;
            this.itemControl6.ButtonWidth = 75;
            this.itemControl6.LabelText = "";
            this.itemControl6.Location = new System.Drawing.Point(184, 225);
            this.itemControl6.Name = "itemControl6";
            this.itemControl6.ResultText = "说明：点击按钮后，听声音输出，测试后，请重启";
            this.itemControl6.Size = new System.Drawing.Size(369, 31);
            this.itemControl6.TabIndex = 15;
            this.itemControl6.TextWidth = 266;
            // 
            // itemControl5
            // 
            this.itemControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl5.ButtonAutoSize = true;
            this.itemControl5.ButtonTag = null;
            this.itemControl5.ButtonText = "白灯测试";
            this.itemControl5.ButtonVisible = true;
            this.itemControl5.ButtonWidth = 75;
            this.itemControl5.LabelText = "";
            this.itemControl5.Location = new System.Drawing.Point(184, 183);
            this.itemControl5.Name = "itemControl5";
            this.itemControl5.ResultText = "说明：点击按钮后观察开发板白灯是否亮起";
            this.itemControl5.Size = new System.Drawing.Size(369, 31);
            this.itemControl5.TabIndex = 14;
            this.itemControl5.TextWidth = 266;
            // 
            // itemControl4
            // 
            this.itemControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl4.ButtonAutoSize = true;
            this.itemControl4.ButtonTag = null;
            this.itemControl4.ButtonText = "显示屏测试";
            this.itemControl4.ButtonVisible = true;
            this.itemControl4.ButtonWidth = 99;
            this.itemControl4.LabelText = "";
            this.itemControl4.Location = new System.Drawing.Point(184, 56);
            this.itemControl4.Name = "itemControl4";
            this.itemControl4.ResultText = "说明：点击按钮后观察显示屏是否正确显示";
            this.itemControl4.Size = new System.Drawing.Size(369, 31);
            this.itemControl4.TabIndex = 13;
            this.itemControl4.TextWidth = 242;
            // 
            // itemControl3
            // 
            this.itemControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl3.ButtonAutoSize = true;
            this.itemControl3.ButtonTag = null;
            this.itemControl3.ButtonText = "温湿度测试";
            this.itemControl3.ButtonVisible = true;
            this.itemControl3.ButtonWidth = 99;
            this.itemControl3.LabelText = "";
            this.itemControl3.Location = new System.Drawing.Point(185, 98);
            this.itemControl3.Name = "itemControl3";
            this.itemControl3.ResultText = "温度：        湿度：";
            this.itemControl3.Size = new System.Drawing.Size(369, 31);
            this.itemControl3.TabIndex = 12;
            this.itemControl3.TextWidth = 242;
            // 
            // itemControl2
            // 
            this.itemControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl2.ButtonAutoSize = true;
            this.itemControl2.ButtonTag = null;
            this.itemControl2.ButtonText = "按键B测试";
            this.itemControl2.ButtonVisible = true;
            this.itemControl2.ButtonWidth = 75;
            this.itemControl2.LabelText = "结果：";
            this.itemControl2.Location = new System.Drawing.Point(431, 16);
            this.itemControl2.Name = "itemControl2";
            this.itemControl2.ResultText = "OK /NOK";
            this.itemControl2.Size = new System.Drawing.Size(229, 31);
            this.itemControl2.TabIndex = 11;
            this.itemControl2.TextWidth = 126;
            // 
            // itemControl1
            // 
            this.itemControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.itemControl1.ButtonAutoSize = true;
            this.itemControl1.ButtonTag = null;
            this.itemControl1.ButtonText = "按键A测试";
            this.itemControl1.ButtonVisible = true;
            this.itemControl1.ButtonWidth = 75;
            this.itemControl1.LabelText = "结果：";
            this.itemControl1.Location = new System.Drawing.Point(184, 15);
            this.itemControl1.Name = "itemControl1";
            this.itemControl1.ResultText = "OK /NOK";
            this.itemControl1.Size = new System.Drawing.Size(237, 31);
            this.itemControl1.TabIndex = 10;
            this.itemControl1.TextWidth = 134;
            // 
            // itemEtControl5
            // 
            this.itemEtControl5.Location = new System.Drawing.Point(6, 221);
            this.itemEtControl5.Name = "itemEtControl5";
            this.itemEtControl5.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl5.TabIndex = 9;
            this.itemEtControl5.Title = "6、音频测试";
            // 
            // itemEtControl4
            // 
            this.itemEtControl4.Location = new System.Drawing.Point(6, 178);
            this.itemEtControl4.Name = "itemEtControl4";
            this.itemEtControl4.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl4.TabIndex = 8;
            this.itemEtControl4.Title = "5、RGB测试";
            // 
            // itemEtControl3
            // 
            this.itemEtControl3.Location = new System.Drawing.Point(6, 93);
            this.itemEtControl3.Name = "itemEtControl3";
            this.itemEtControl3.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl3.TabIndex = 7;
            this.itemEtControl3.Title = "3、温湿度测试";
            // 
            // itemEtControl2
            // 
            this.itemEtControl2.Location = new System.Drawing.Point(6, 53);
            this.itemEtControl2.Name = "itemEtControl2";
            this.itemEtControl2.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl2.TabIndex = 6;
            this.itemEtControl2.Title = "2、显示屏测试";
            // 
            // itemEtControl1
            // 
            this.itemEtControl1.Location = new System.Drawing.Point(6, 10);
            this.itemEtControl1.Name = "itemEtControl1";
            this.itemEtControl1.Size = new System.Drawing.Size(668, 41);
            this.itemEtControl1.TabIndex = 5;
            this.itemEtControl1.Title = "1、按键测试";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 642);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(710, 680);
            this.MinimumSize = new System.Drawing.Size(710, 680);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDevCom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelScanCom;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private BrineVan.Controls.ReSetControl reSetControl1;
        public System.IO.Ports.SerialPort serialPort1;
        public BrineVan.Controls.KeyUidControl keyUidControl1;
        public System.IO.Ports.SerialPort serialPort2;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        public BrineVan.Controls.ItemEtControl itemEtControl1;
        public BrineVan.Controls.ItemEtControl itemEtControl2;
        public BrineVan.Controls.ItemEtControl itemEtControl3;
        public BrineVan.Controls.ItemEtControl itemEtControl4;
        public BrineVan.Controls.ItemEtControl itemEtControl5;
        public BrineVan.Controls.ItemControl itemControl1;
        public BrineVan.Controls.ItemControl itemControl2;
        public BrineVan.Controls.ItemControl itemControl3;
        public BrineVan.Controls.ItemControl itemControl4;
        public BrineVan.Controls.ItemControl itemControl5;
        public BrineVan.Controls.ItemControl itemControl6;
        private System.Windows.Forms.Label label1;
        public BrineVan.Controls.ItemEtControl itemEtControl6;
        public BrineVan.Controls.ItemControl itemControl7;
        private System.Windows.Forms.GroupBox groupBox1;
        private BrineVan.Controls.ScanControl scanControl1;
        #endregion

        /// <summary>
        /// Reads the byte's two hex digits as decimal digits and scales them by num. For example,
        /// bt 0x12 with num 100 gives (2 + 10) * 100 = 1200. A digit from A to F makes
        /// Convert.ToInt32 throw, and the method then returns 0.
        /// </summary>
        long getNumValue(byte bt, int num)
        {
            try
            {
                var hex = bt.ToString("X").PadLeft(2, '0');
                var tens = Convert.ToInt32(hex[0].ToString());
                var units = Convert.ToInt32(hex[1].ToString());

                return units * num + tens * num * 10;
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Returns true only for a frame that starts with 0xFF 0xFF, has status byte buff[7] equal
        /// to 0, and whose buff[3] is no larger than the array length minus 4. It only logs and
        /// checks; no control is touched.
        /// </summary>
        public bool CheckDataOk(byte[] buff)
        {
            string result = string.Empty;
            bool ret = false;

            // Status codes 0, 1, 2, 3 and 0xFF are logged with their text. Any other code logs
            // nothing but still counts as a failure.
            if (buff == null || buff[0] != 0xff || buff[1] != 0xff || buff.Length < 8) return ret;
            switch (buff[7])
            {
                case 0://成功
                    result = "成功";
                    break;
                case 1://代表BCC校验错误
                    result = "代表BCC校验错误";
                    break;
                case 2://失败
                    result = "失败";
                    break;
                case 3://模式错误
                    result = "模式错误";
                    break;
                case 0xff://指令非法
                    result = "指令非法";
                    break;
            }
            if (!string.IsNullOrEmpty(result))
            {
                Console.WriteLine("==========CheckDataOk==========="+result);
            }
            ret = (buff[7] == 0);

            // For example, with a 12-byte array and buff[3] = 9, 9 > 12 - 4, so even a zero status
            // returns false.
            if (buff[3] > buff.Length - 4)
            {
                ret = false;
            }

            return ret;
        }
       
        /// <summary>
        /// 数据格式：
        /// 0xFF 0xFF| 名称长度ccval |ccval | CMD |status | data...| BCC
        ///  包头 固定两个字节0xff	1byte  不包含名称长度ccval字段， 
        // 命令字节，指令，见指令表	结果，命令执行返回结果，0正确非0错误数据内容，字节数由cmd控制，可能包含0个字节Checksum 固定包用异或 
        /// </summary>
        /// <param name="buff"></param>
        /// <returns></returns>
        public bool CheckProto(byte[] buff)
        {
            string result = string.Empty;
            bool ret = false;
            bool handled = true;

            // Buffers that don't start with 0xFF 0xFF are rejected before any other index is read.
            if (buff == null || buff[0] != 0xff || buff[1] != 0xff)
            {
                handled = false;
                return handled;
            }

            switch (buff[7])
            {
                case 0://成功
                    result = "成功";
                    break;
                case 1://代表BCC校验错误
                    result = "代表BCC校验错误";
                    break;
                case 2://失败
                    result = "失败";
                    break;
                case 3://模式错误
                    result = "模式错误";
                    break;
                case 0xff://指令非法
                    result = "指令非法";
                    break;
            }
            if (!string.IsNullOrEmpty(result))
            {
                Console.WriteLine("Recv==========="+result);
            }
            // Every branch below uses ret to choose between its parsed output and "NOK".
            ret = (buff[7] == 0);
            try
            {
                switch (buff[6])
                {
                    case 0x20://温湿度检查
                        {
                            if (ret)
                            {
                                // Each byte is printed as hex digits without padding. For example,
                                // buff[8] = 0x45 and buff[9] = 0x06 show "湿度=45.6 %".
                                var txt1 = string.Format(" 湿度={0}.{1} %", Convert.ToString(buff[8], 16), Convert.ToString(buff[9], 16));
                                var txt2 = string.Format(" 温度={0}.{1}", Convert.ToString(buff[10], 16), Convert.ToString(buff[11], 16));
                                result = string.Format("{0} {1}", txt1, txt2);
                            }
                            else
                            {
                                result = "NOK";
                            }
                            itemControl3.ResultText = result;
                        }

                        break;
                    // Pressure is rebuilt from the four data bytes read as BCD digit pairs.
                    // buff[11] gives units, buff[10] hundreds, buff[9] ten thousands and buff[8]
                    // millions. The shown result is the decimal sum of these.
                    case 0x30://气压检查
                        {
                            if (ret)
                            {
                                // For example, data bytes 0x00 0x10 0x13 0x25 give 0 + 10 * 10000
                                // + 13 * 100 + 25 = 101325. A byte with a hex letter adds 0,
                                // because getNumValue returns 0 for it.
                                long num = 0;
                                try
                                {
                                    long num1 = getNumValue(buff[11], 1);
                                    long num2 = getNumValue(buff[10], 100);
                                    long num3 = getNumValue(buff[9], 10000);
                                    long num4 = getNumValue(buff[8], 1000000);
                                    num = num1 + num2 + num3 + num4;
                                }
                                catch (Exception ex)
                                {
                                    
                                }
                                var txt = string.Format("{0}{1}{2}{3}", buff[8].ToString("X"), buff[9].ToString("X"), buff[10].ToString("X"), buff[11].ToString("X"));
                                result = string.Format("{0} ",  num);
                            }
                            else
                            {
                                result = "NOK";
                            }
                            itemControl7.ResultText = result;
                        }

                        break;
                    // buff[6] is 0x8F in this branch, so buff[4] tells the key reply (0x40) from
                    // the mode reply (0x90).
                    case 0x8f:
                        // A failed status leaves both scanControl1 and reSetControl1 unchanged.
                        // Unlike the other commands, no "NOK" is written here.
                        if (ret)
                        {
                            if (buff[4] == 0x40)
                            {
                                // If the first four data bytes don't parse as an integer, the
                                // outer catch logs it and DisplayText is not called.
                                var count = int.Parse(Encoding.Default.GetString(buff, 8, 4).Trim()) / 16;
                                // The reply carries two fixed 32-byte text fields, at offsets 8
                                // and 40. Both are trimmed of surrounding whitespace before
                                // display.
                                var textappkey = Encoding.Default.GetString(buff, 8, 32).Trim();
                                var textK = Encoding.Default.GetString(buff, 40, 32).Trim();
                                scanControl1.DisplayText(textappkey,textK);
                            }
                            else if (buff[4] == 0x90)
                            {
                                
                                var text1 = string.Empty;
                                // Only the values 1 and 2 update reSetControl1. Any other mode
                                // byte leaves the previous result showing.
                                if(buff[8]==0x01)
                                {
                                    text1 = "工厂模式";
                                    result = string.Format("{0}：{1}", "结果", text1);
                                    reSetControl1.ResultText = result;
                                }
                                else if (buff[8] == 0x02)
                                {
                                    text1 = "正常模式";
                                    result = string.Format("{0}：{1}", "结果", text1);
                                    reSetControl1.ResultText = result;
                                }
                            }
                        }
                        break;
                    case 0x40://密钥
                        // A 0x9F reply acknowledges a key write and only sets OK or NOK. A 0x8F
                        // reply carries the stored values back for display.
                        if (buff[4] == 0x9f)
                        {
                            result = ret ? "OK" : "NOK";
                            keyUidControl1.Result2Text = result;
                        }
                        else if(buff[4] == 0x8f)
                        {
                            // Below 69 bytes the reply is only logged, and scanControl1 keeps its
                            // old values.
                            if (buff.Length >= 69)
                            {
                                int sum = 0;
                                int num = 0;
                                

                                // The fields are length-prefixed. The first length byte sits at
                                // buff[8] (7 + 0 + 1), and each string starts right after its
                                // length byte. For example, if buff[8] = 4, the appkey is
                                // buff[9..12], the uid length is at buff[13] and the uid starts at
                                // buff[14].
                                sum = 7;
                                sum = sum + num + 1;
                                num = buff[sum];
                                sum = sum + 1;

                                // Strings are decoded with the system default code page, and
                                // trailing NUL padding is stripped.
                                var appkey = Encoding.Default.GetString(buff, sum, num).Trim('\0');

                                sum = sum + num;
                                num = buff[sum];
                                sum = sum + 1;

                                var uid = Encoding.Default.GetString(buff, sum, num).Trim('\0');

                                sum = sum + num;
                                num = buff[sum];
                                sum = sum + 1;

                                var secretKey = Encoding.Default.GetString(buff, sum, num).Trim('\0');

                                Console.WriteLine(string.Format("CheckProto uid={0}, appkey={1}", uid, appkey));

                                result = ret ? "OK" : "NOK";
                                scanControl1.Appkey = appkey;
                                scanControl1.Uid = uid;
                                scanControl1.SecretKey = secretKey;

                                scanControl1.DisplayText2();
                            }
                            else
                            {
                                Console.WriteLine("CheckProto buff.Length = "+buff.Length);
                            }
                        }
                        break;
                    case 0x50://写服务器
                        // This follows the same split as the key command: 0x9F confirms a server
                        // write, and 0x8F returns the stored port and address.
                        if (buff[4] == 0x9f)
                        {
                            result = ret ? "OK" : "NOK";
                            keyUidControl1.Result4Text = result;
                        }
                        else if (buff[4] == 0x8f)
                        {
                            int sum = 0;
                            int num = 0;

                            // This uses the same length-prefixed layout as the key reply, with
                            // only port and address. A length that runs past the buffer throws,
                            // and the outer catch logs it.
                            sum = 7;
                            sum = sum + num + 1;
                            num = buff[sum];
                            sum = sum + 1;

                            var port = Encoding.Default.GetString(buff, sum, num).Trim('\0');

                            sum = sum + num;
                            num = buff[sum];
                            sum = sum + 1;

                            var address = Encoding.Default.GetString(buff, sum, num).Trim('\0');

                           

                            Console.WriteLine(string.Format("CheckProto port={0}, address={1}", port, address));

                            result = ret ? "OK" : "NOK";
                            scanControl1.Port = port;
                            scanControl1.Address = address;

                            scanControl1.DisplayText4();
                        }


                        break;
                    case 0x60://按键
                        // Here buff[9] carries the key result, and a value of 1 means the press
                        // was detected. A failed status forces "NOK" whatever buff[9] holds.
                        if (ret)
                        {
                            result = buff[9] == 1 ? "OK" : "NOK";
                        }
                        else
                        {

                            result = "NOK";
                        }
                        // A key number other than 1 or 2 updates neither control, but it is still
                        // logged.
                        if (buff[8] == 1)
                        {
                            itemControl1.ResultText = result;
                        }
                        else if (buff[8] == 2)
                        {
                            itemControl2.ResultText = result;
                        }
                        DebugTool.PrintInfo("===按键==== " + buff[8]);
                        break;
                    case 0x90:
                        {
                            // A 0x90 command reply sets only OK or NOK. This is separate from the
                            // 0x8F/0x90 mode reply above, which shows the mode name.
                            result = ret ? "OK" : "NOK";

                            reSetControl1.ResultText = result;
                        }
                        break;
                    default:

                            // Unknown commands return false so the caller can tell the frame was
                            // not consumed.
                            handled = false;
                            Console.WriteLine("未处理==== =========" + buff[6].ToString().PadLeft(2, '0'));
                        break;
                   
                }
                Console.WriteLine("text==" + result + " ==buff[6]= " + buff[6].ToString().PadLeft(2, '0'));
            }
            catch (Exception ex)
            {
                // Index errors from short buffers and parse errors all end here. They are logged,
                // and handled keeps its current value.
                Console.WriteLine("error ex=" + ex);
            }

            return handled;
        }
    }
}
