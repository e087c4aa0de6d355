/*
 * Gives a single button that sends a fixed frame through ClsBase.SendData tagged "reset". Unlike
 * the key control, the handler does not clear ResultText, so the old text stays until code outside
 * sets it.
 */
using System;
using System.Windows.Forms;

namespace BrineVan.Controls
{
    /// <summary>
    /// 重置: sets the board back to mode 1 (工厂模式) and shows the result.
    /// </summary>
    public class ReSetControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Label labelResult;

        public ReSetControl()
        {
            InitializeComponent();
        }

        public string ResultText
        {
            get { return labelResult.Text; }
            set { labelResult.Text = value; }
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            // The two payload bytes are the same 0x90, 0x01 pair passed as the frame's first two
            // arguments.
            ClsBase.SendData(new EtProto(0x90, 0x01, new byte[] { 0x90, 0x01 }).GetBytes(), 650, "reset");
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
            this.buttonReset = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(49, 15);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(99, 30);
            this.buttonReset.TabIndex = 0;
            this.buttonReset.Text = "重置";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(159, 15);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(300, 30);
            this.labelResult.TabIndex = 1;
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReSetControl
            // 
            this.Controls.Add(this.buttonReset);
            this.Controls.Add(this.labelResult);
            this.Name = "ReSetControl";
            this.Size = new System.Drawing.Size(676, 60);
            this.ResumeLayout(false);
        }
    }
}
