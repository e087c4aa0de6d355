namespace BrineVan
{
    partial class FrmSerial
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabVga = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comBoxHandshakeVga = new System.Windows.Forms.ComboBox();
            this.comBoxPortVga = new System.Windows.Forms.ComboBox();
            this.comBoxParityVga = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.comBoxStopBitsVga = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.comBoxBaudRateVga = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comBoxDataBitsVga = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.butCloseVga = new System.Windows.Forms.Button();
            this.butConnectVga = new System.Windows.Forms.Button();
            this.tabDvi = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comBoxHandshakeDvi = new System.Windows.Forms.ComboBox();
            this.comBoxPortDvi = new System.Windows.Forms.ComboBox();
            this.comBoxParityDvi = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comBoxStopBitsDvi = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.comBoxBaudRateDvi = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comBoxDataBitsDvi = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.butCloseDvi = new System.Windows.Forms.Button();
            this.butConnectDvi = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabVga.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabDvi.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(230, 240);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabVga);
            this.tabControl1.Controls.Add(this.tabDvi);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(306, 235);
            this.tabControl1.TabIndex = 12;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabVga
            // 
            this.tabVga.Controls.Add(this.groupBox2);
            this.tabVga.Controls.Add(this.butCloseVga);
            this.tabVga.Controls.Add(this.butConnectVga);
            this.tabVga.Location = new System.Drawing.Point(4, 22);
            this.tabVga.Name = "tabVga";
            this.tabVga.Padding = new System.Windows.Forms.Padding(3);
            this.tabVga.Size = new System.Drawing.Size(298, 209);
            this.tabVga.TabIndex = 1;
            this.tabVga.Text = "开发板串口";
            this.tabVga.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comBoxHandshakeVga);
            this.groupBox2.Controls.Add(this.comBoxPortVga);
            this.groupBox2.Controls.Add(this.comBoxParityVga);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comBoxStopBitsVga);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.comBoxBaudRateVga);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comBoxDataBitsVga);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(202, 201);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // comBoxHandshakeVga
            // 
            this.comBoxHandshakeVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxHandshakeVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxHandshakeVga.FormattingEnabled = true;
            this.comBoxHandshakeVga.Items.AddRange(new object[] {
            "无",
            "硬件",
            "Xon/Xoff",
            "硬件 & Xon/Xoff"});
            this.comBoxHandshakeVga.Location = new System.Drawing.Point(69, 165);
            this.comBoxHandshakeVga.Name = "comBoxHandshakeVga";
            this.comBoxHandshakeVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxHandshakeVga.TabIndex = 14;
            // 
            // comBoxPortVga
            // 
            this.comBoxPortVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxPortVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxPortVga.FormattingEnabled = true;
            this.comBoxPortVga.Location = new System.Drawing.Point(69, 15);
            this.comBoxPortVga.Name = "comBoxPortVga";
            this.comBoxPortVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxPortVga.TabIndex = 9;
            // 
            // comBoxParityVga
            // 
            this.comBoxParityVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxParityVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxParityVga.FormattingEnabled = true;
            this.comBoxParityVga.Items.AddRange(new object[] {
            "偶校验",
            "奇校验",
            "无",
            "标记",
            "空格"});
            this.comBoxParityVga.Location = new System.Drawing.Point(69, 105);
            this.comBoxParityVga.Name = "comBoxParityVga";
            this.comBoxParityVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxParityVga.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "停止位";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "奇偶校验";
            // 
            // comBoxStopBitsVga
            // 
            this.comBoxStopBitsVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxStopBitsVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxStopBitsVga.FormattingEnabled = true;
            this.comBoxStopBitsVga.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.comBoxStopBitsVga.Location = new System.Drawing.Point(69, 135);
            this.comBoxStopBitsVga.Name = "comBoxStopBitsVga";
            this.comBoxStopBitsVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxStopBitsVga.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "波特率";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 171);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "数据流控";
            // 
            // comBoxBaudRateVga
            // 
            this.comBoxBaudRateVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxBaudRateVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxBaudRateVga.FormattingEnabled = true;
            this.comBoxBaudRateVga.Items.AddRange(new object[] {
            "110",
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "74880",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comBoxBaudRateVga.Location = new System.Drawing.Point(69, 45);
            this.comBoxBaudRateVga.Name = "comBoxBaudRateVga";
            this.comBoxBaudRateVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxBaudRateVga.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "端口";
            // 
            // comBoxDataBitsVga
            // 
            this.comBoxDataBitsVga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDataBitsVga.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxDataBitsVga.FormattingEnabled = true;
            this.comBoxDataBitsVga.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.comBoxDataBitsVga.Location = new System.Drawing.Point(69, 75);
            this.comBoxDataBitsVga.Name = "comBoxDataBitsVga";
            this.comBoxDataBitsVga.Size = new System.Drawing.Size(120, 24);
            this.comBoxDataBitsVga.TabIndex = 11;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "数据位";
            // 
            // butCloseVga
            // 
            this.butCloseVga.Location = new System.Drawing.Point(214, 42);
            this.butCloseVga.Name = "butCloseVga";
            this.butCloseVga.Size = new System.Drawing.Size(75, 23);
            this.butCloseVga.TabIndex = 16;
            this.butCloseVga.Text = "断开";
            this.butCloseVga.UseVisualStyleBackColor = true;
            this.butCloseVga.Click += new System.EventHandler(this.Close_Click);
            // 
            // butConnectVga
            // 
            this.butConnectVga.Location = new System.Drawing.Point(214, 13);
            this.butConnectVga.Name = "butConnectVga";
            this.butConnectVga.Size = new System.Drawing.Size(75, 23);
            this.butConnectVga.TabIndex = 15;
            this.butConnectVga.Text = "连接";
            this.butConnectVga.UseVisualStyleBackColor = true;
            this.butConnectVga.Click += new System.EventHandler(this.Connect_Click);
            // 
            // tabDvi
            // 
            this.tabDvi.Controls.Add(this.groupBox3);
            this.tabDvi.Controls.Add(this.butCloseDvi);
            this.tabDvi.Controls.Add(this.butConnectDvi);
            this.tabDvi.Location = new System.Drawing.Point(4, 22);
            this.tabDvi.Name = "tabDvi";
            this.tabDvi.Size = new System.Drawing.Size(298, 209);
            this.tabDvi.TabIndex = 2;
            this.tabDvi.Text = "扫描枪串口";
            this.tabDvi.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comBoxHandshakeDvi);
            this.groupBox3.Controls.Add(this.comBoxPortDvi);
            this.groupBox3.Controls.Add(this.comBoxParityDvi);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.comBoxStopBitsDvi);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.comBoxBaudRateDvi);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.comBoxDataBitsDvi);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(202, 201);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // comBoxHandshakeDvi
            // 
            this.comBoxHandshakeDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxHandshakeDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxHandshakeDvi.FormattingEnabled = true;
            this.comBoxHandshakeDvi.Items.AddRange(new object[] {
            "无",
            "硬件",
            "Xon/Xoff",
            "硬件 & Xon/Xoff"});
            this.comBoxHandshakeDvi.Location = new System.Drawing.Point(69, 165);
            this.comBoxHandshakeDvi.Name = "comBoxHandshakeDvi";
            this.comBoxHandshakeDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxHandshakeDvi.TabIndex = 22;
            // 
            // comBoxPortDvi
            // 
            this.comBoxPortDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxPortDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxPortDvi.FormattingEnabled = true;
            this.comBoxPortDvi.Location = new System.Drawing.Point(69, 15);
            this.comBoxPortDvi.Name = "comBoxPortDvi";
            this.comBoxPortDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxPortDvi.TabIndex = 17;
            // 
            // comBoxParityDvi
            // 
            this.comBoxParityDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxParityDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxParityDvi.FormattingEnabled = true;
            this.comBoxParityDvi.Items.AddRange(new object[] {
            "偶校验",
            "奇校验",
            "无",
            "标记",
            "空格"});
            this.comBoxParityDvi.Location = new System.Drawing.Point(69, 105);
            this.comBoxParityDvi.Name = "comBoxParityDvi";
            this.comBoxParityDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxParityDvi.TabIndex = 20;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "停止位";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 111);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "奇偶校验";
            // 
            // comBoxStopBitsDvi
            // 
            this.comBoxStopBitsDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxStopBitsDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxStopBitsDvi.FormattingEnabled = true;
            this.comBoxStopBitsDvi.Items.AddRange(new object[] {
            "1",
            "1.5",
            "2"});
            this.comBoxStopBitsDvi.Location = new System.Drawing.Point(69, 135);
            this.comBoxStopBitsDvi.Name = "comBoxStopBitsDvi";
            this.comBoxStopBitsDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxStopBitsDvi.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(41, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "波特率";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 171);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "数据流控";
            // 
            // comBoxBaudRateDvi
            // 
            this.comBoxBaudRateDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxBaudRateDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxBaudRateDvi.FormattingEnabled = true;
            this.comBoxBaudRateDvi.Items.AddRange(new object[] {
            "110",
            "300",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "74880",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comBoxBaudRateDvi.Location = new System.Drawing.Point(69, 45);
            this.comBoxBaudRateDvi.Name = "comBoxBaudRateDvi";
            this.comBoxBaudRateDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxBaudRateDvi.TabIndex = 18;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(29, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "端口";
            // 
            // comBoxDataBitsDvi
            // 
            this.comBoxDataBitsDvi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBoxDataBitsDvi.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold);
            this.comBoxDataBitsDvi.FormattingEnabled = true;
            this.comBoxDataBitsDvi.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.comBoxDataBitsDvi.Location = new System.Drawing.Point(69, 75);
            this.comBoxDataBitsDvi.Name = "comBoxDataBitsDvi";
            this.comBoxDataBitsDvi.Size = new System.Drawing.Size(120, 24);
            this.comBoxDataBitsDvi.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 81);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "数据位";
            // 
            // butCloseDvi
            // 
            this.butCloseDvi.Location = new System.Drawing.Point(214, 42);
            this.butCloseDvi.Name = "butCloseDvi";
            this.butCloseDvi.Size = new System.Drawing.Size(75, 23);
            this.butCloseDvi.TabIndex = 24;
            this.butCloseDvi.Text = "断开";
            this.butCloseDvi.UseVisualStyleBackColor = true;
            this.butCloseDvi.Click += new System.EventHandler(this.Close_Click);
            // 
            // butConnectDvi
            // 
            this.butConnectDvi.Location = new System.Drawing.Point(214, 13);
            this.butConnectDvi.Name = "butConnectDvi";
            this.butConnectDvi.Size = new System.Drawing.Size(75, 23);
            this.butConnectDvi.TabIndex = 23;
            this.butConnectDvi.Text = "连接";
            this.butConnectDvi.UseVisualStyleBackColor = true;
            this.butConnectDvi.Click += new System.EventHandler(this.Connect_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(312, 269);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSerial";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "串口设置";
            this.Load += new System.EventHandler(this.FrmSerial_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabVga.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabDvi.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabVga;
        private System.Windows.Forms.TabPage tabDvi;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comBoxHandshakeVga;
        private System.Windows.Forms.ComboBox comBoxPortVga;
        private System.Windows.Forms.ComboBox comBoxParityVga;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comBoxStopBitsVga;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comBoxBaudRateVga;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comBoxDataBitsVga;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button butCloseVga;
        private System.Windows.Forms.Button butConnectVga;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comBoxHandshakeDvi;
        private System.Windows.Forms.ComboBox comBoxPortDvi;
        private System.Windows.Forms.ComboBox comBoxParityDvi;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comBoxStopBitsDvi;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comBoxBaudRateDvi;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comBoxDataBitsDvi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button butCloseDvi;
        private System.Windows.Forms.Button butConnectDvi;
        private System.Windows.Forms.Timer timer1;
    }
}
