/*
 * Two buttons each send a read request carrying one sub-command byte, 0x40 for keys and 0x50 for
 * the server, the same bytes KeyUidControl writes with, tagged "uidkey" and "server". The reply is
 * not handled here: code outside sets Appkey, Uid, SecretKey, Address and Port and then calls
 * DisplayText2 or DisplayText4 to format them into the two labels. A null property shows as an
 * empty field.
 */
using System;
using System.Windows.Forms;

namespace BrineVan.Controls
{
    /// <summary>
    /// 密钥检测: reads APPKey/UID/SecretKey and the server address and port back from the board.
    /// </summary>
    public class ScanControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button buttonReadKey;
        private System.Windows.Forms.Label labelText2;
        private System.Windows.Forms.Button buttonReadServer;
        private System.Windows.Forms.Label labelText4;

        public ScanControl()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        public string Appkey { get; set; }
        public string Uid { get; set; }
        public string SecretKey { get; set; }
        public string Address { get; set; }
        public string Port { get; set; }

        /// <summary>
        /// This writes the same label as DisplayText2 in a shorter layout, so whichever of the two
        /// runs last decides what is shown.
        /// </summary>
        public void DisplayText(string appkey, string k)
        {
            labelText2.Text = string.Format("APPKey：{0}  K：{1}", appkey, k);
        }

        public void DisplayText2()
        {
            labelText2.Text = string.Format("APPKey：{0}  UID：{1}  SecretKey：{2}", Appkey, Uid, SecretKey);
        }

        public void DisplayText4()
        {
            labelText4.Text = string.Format("地址：{0}  端口：{1}", Address, Port);
        }

        private void buttonReadKey_Click(object sender, EventArgs e)
        {
            // No label is cleared before sending, so the previous reading stays visible until a
            // new one is shown.
            ClsBase.SendData(new EtProto(0x80, 0x01, new byte[] { 0x40 }).GetBytes(), 650, "uidkey");
        }

        private void buttonReadServer_Click(object sender, EventArgs e)
        {
            ClsBase.SendData(new EtProto(0x80, 0x01, new byte[] { 0x50 }).GetBytes(), 650, "server");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonReadKey = new System.Windows.Forms.Button();
            this.labelText2 = new System.Windows.Forms.Label();
            this.buttonReadServer = new System.Windows.Forms.Button();
            this.labelText4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 18);
            this.labelTitle.TabIndex = 0;
            // 
            // buttonReadKey
            // 
            this.buttonReadKey.Location = new System.Drawing.Point(55, 19);
            this.buttonReadKey.Name = "buttonReadKey";
            this.buttonReadKey.Size = new System.Drawing.Size(99, 23);
            this.buttonReadKey.TabIndex = 1;
            this.buttonReadKey.Text = "读取密钥";
            this.buttonReadKey.UseVisualStyleBackColor = true;
            this.buttonReadKey.Click += new System.EventHandler(this.buttonReadKey_Click);
            // 
            // labelText2
            // 
            this.labelText2.Location = new System.Drawing.Point(165, 19);
            this.labelText2.Name = "labelText2";
            this.labelText2.Size = new System.Drawing.Size(510, 23);
            this.labelText2.TabIndex = 2;
            this.labelText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonReadServer
            // 
            this.buttonReadServer.Location = new System.Drawing.Point(55, 44);
            this.buttonReadServer.Name = "buttonReadServer";
            this.buttonReadServer.Size = new System.Drawing.Size(99, 23);
            this.buttonReadServer.TabIndex = 3;
            this.buttonReadServer.Text = "读取服务器";
            this.buttonReadServer.UseVisualStyleBackColor = true;
            this.buttonReadServer.Click += new System.EventHandler(this.buttonReadServer_Click);
            // 
            // labelText4
            // 
            this.labelText4.Location = new System.Drawing.Point(165, 44);
            this.labelText4.Name = "labelText4";
            this.labelText4.Size = new System.Drawing.Size(510, 23);
            this.labelText4.TabIndex = 4;
            this.labelText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ScanControl
            // 
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.buttonReadKey);
            this.Controls.Add(this.labelText2);
            this.Controls.Add(this.buttonReadServer);
            this.Controls.Add(this.labelText4);
            this.Name = "ScanControl";
            this.Size = new System.Drawing.Size(682, 68);
            this.ResumeLayout(false);
        }
    }
}
