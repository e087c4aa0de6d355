/*
 * Lets the user type an app key, UID and secret key, and a server address and port, and sends each
 * group to the board when its button is clicked. Each handler clears its result label, packs the
 * box texts with GetData behind a sub-command byte (0x40 for keys, 0x50 for the server), wraps
 * them in an EtProto frame and hands the bytes to ClsBase.SendData with 650 and a tag string. The
 * handlers never set the result labels to a result; code outside fills them through Result2Text
 * and Result4Text. SetItemText copies the five string properties into the boxes, so the properties
 * must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BrineVan.Controls
{
    /// <summary>
    /// 密钥烧写: APPKey/UID/SecretKey and the server address and port, each row with its write
    /// button and result label.
    /// </summary>
    public class KeyUidControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxAppkey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxUid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxSecretKey;
        private System.Windows.Forms.Button buttonWriteKey;
        private System.Windows.Forms.Label labelResult2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Button buttonWriteServer;
        private System.Windows.Forms.Label labelResult4;

        public KeyUidControl()
        {
            InitializeComponent();
            // The shared flag is read once here, so a later change to ClsBase.AppkeyUidReadOnly
            // does not reach a control that already exists.
            textBoxAppkey.ReadOnly = ClsBase.AppkeyUidReadOnly;
            textBoxUid.ReadOnly = ClsBase.AppkeyUidReadOnly;
        }

        public string Title
        {
            get { return labelTitle.Text; }
            set { labelTitle.Text = value; }
        }

        /// <summary>
        /// These five are only read by SetItemText; the write handlers take the box texts, and
        /// typing in a box does not update them.
        /// </summary>
        public string Appkey { get; set; }
        public string Uid { get; set; }
        public string SecretKey { get; set; }
        public string Address { get; set; }
        public string Port { get; set; }

        public string Result2Text
        {
            get { return labelResult2.Text; }
            set { labelResult2.Text = value; }
        }

        public string Result4Text
        {
            get { return labelResult4.Text; }
            set { labelResult4.Text = value; }
        }

        /// <summary>
        /// 把Appkey,Uid,SecretKey,Address,Port显示到输入框
        /// </summary>
        public void SetItemText()
        {
            textBoxAppkey.Text = Appkey;
            textBoxUid.Text = Uid;
            textBoxSecretKey.Text = SecretKey;
            textBoxAddress.Text = Address;
            textBoxPort.Text = Port;
        }

        /// <summary>
        /// The sub-command byte, then each text as Encoding.Default bytes behind a one-byte length.
        /// </summary>
        private static byte[] GetData(byte sub, params string[] texts)
        {
            List<byte> data = new List<byte>();
            data.Add(sub);
            foreach (string text in texts)
            {
                // Each text becomes a length byte followed by its bytes, so GetData(0x50, "8080",
                // "ab") gives 50 04 '8' '0' '8' '0' 02 'a' 'b'; an empty text adds a single 00.
                byte[] bt = Encoding.Default.GetBytes(text);
                // The cast keeps only the low eight bits of the length, so a 300-byte text is
                // marked 44 while all 300 bytes follow.
                data.Add((byte)bt.Length);
                data.AddRange(bt);
            }
            return data.ToArray();
        }

        private void buttonWriteKey_Click(object sender, EventArgs e)
        {
            // The label is emptied first, so whatever the reply code writes into it shows up as
            // new.
            Result2Text = "";
            byte[] data = GetData(0x40, textBoxAppkey.Text, textBoxUid.Text, textBoxSecretKey.Text);
            ClsBase.SendData(new EtProto(0x90, 0x01, data).GetBytes(), 650, "writeuidkey");
        }

        private void buttonWriteServer_Click(object sender, EventArgs e)
        {
            Result4Text = "";
            // The port goes into the payload before the address, the reverse of their order on
            // screen.
            byte[] data = GetData(0x50, textBoxPort.Text, textBoxAddress.Text);
            ClsBase.SendData(new EtProto(0x90, 0x01, data).GetBytes(), 650, "writeserver");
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxAppkey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxUid = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSecretKey = new System.Windows.Forms.TextBox();
            this.buttonWriteKey = new System.Windows.Forms.Button();
            this.labelResult2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.buttonWriteServer = new System.Windows.Forms.Button();
            this.labelResult4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(400, 20);
            this.labelTitle.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "APPKey：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAppkey
            // 
            this.textBoxAppkey.Location = new System.Drawing.Point(55, 27);
            this.textBoxAppkey.Name = "textBoxAppkey";
            this.textBoxAppkey.Size = new System.Drawing.Size(160, 21);
            this.textBoxAppkey.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(225, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 21);
            this.label2.TabIndex = 3;
            this.label2.Text = "UID：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxUid
            // 
            this.textBoxUid.Location = new System.Drawing.Point(262, 27);
            this.textBoxUid.Name = "textBoxUid";
            this.textBoxUid.Size = new System.Drawing.Size(160, 21);
            this.textBoxUid.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(432, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "SecretKey：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSecretKey
            // 
            this.textBoxSecretKey.Location = new System.Drawing.Point(504, 27);
            this.textBoxSecretKey.Name = "textBoxSecretKey";
            this.textBoxSecretKey.Size = new System.Drawing.Size(170, 21);
            this.textBoxSecretKey.TabIndex = 6;
            // 
            // buttonWriteKey
            // 
            this.buttonWriteKey.Location = new System.Drawing.Point(55, 53);
            this.buttonWriteKey.Name = "buttonWriteKey";
            this.buttonWriteKey.Size = new System.Drawing.Size(99, 26);
            this.buttonWriteKey.TabIndex = 7;
            this.buttonWriteKey.Text = "写入密钥";
            this.buttonWriteKey.UseVisualStyleBackColor = true;
            this.buttonWriteKey.Click += new System.EventHandler(this.buttonWriteKey_Click);
            // 
            // labelResult2
            // 
            this.labelResult2.Location = new System.Drawing.Point(165, 53);
            this.labelResult2.Name = "labelResult2";
            this.labelResult2.Size = new System.Drawing.Size(200, 26);
            this.labelResult2.TabIndex = 8;
            this.labelResult2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 21);
            this.label4.TabIndex = 9;
            this.label4.Text = "地址：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(55, 88);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(367, 21);
            this.textBoxAddress.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(432, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "端口：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(504, 88);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(170, 21);
            this.textBoxPort.TabIndex = 12;
            // 
            // buttonWriteServer
            // 
            this.buttonWriteServer.Location = new System.Drawing.Point(55, 114);
            this.buttonWriteServer.Name = "buttonWriteServer";
            this.buttonWriteServer.Size = new System.Drawing.Size(99, 26);
            this.buttonWriteServer.TabIndex = 13;
            this.buttonWriteServer.Text = "写入服务器";
            this.buttonWriteServer.UseVisualStyleBackColor = true;
            this.buttonWriteServer.Click += new System.EventHandler(this.buttonWriteServer_Click);
            // 
            // labelResult4
            // 
            this.labelResult4.Location = new System.Drawing.Point(165, 114);
            this.labelResult4.Name = "labelResult4";
            this.labelResult4.Size = new System.Drawing.Size(200, 26);
            this.labelResult4.TabIndex = 14;
            this.labelResult4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KeyUidControl
            // 
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxAppkey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxUid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSecretKey);
            this.Controls.Add(this.buttonWriteKey);
            this.Controls.Add(this.labelResult2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.buttonWriteServer);
            this.Controls.Add(this.labelResult4);
            this.Name = "KeyUidControl";
            this.Size = new System.Drawing.Size(682, 147);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
