/*
 * A user control that puts a button beside a label, where the label shows a fixed LabelText prefix
 * followed by the latest result text. Results can be posted from any thread: SetResultText queues
 * SetTextFun onto the control's UI thread with BeginInvoke, and that sets ResultText, which
 * rebuilds the label. A button click is passed on to ButtonClick subscribers, with the button
 * disabled while they run. On each size change the button and label are laid out again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrineVan.Controls
{
    public class ItemControl : System.Windows.Forms.UserControl
    {


        /// <summary>
        /// Signature of the update method that SetResultText hands to BeginInvoke.
        /// </summary>
        public delegate void UpdateControlText(string val);

        UpdateControlText updateText;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// 实现javascript中的onclick事件
        /// </summary>
        public event EventHandler ButtonClick;
        private string msgtext = "";
        private string showtext = "";
        public ItemControl()
        {
            InitializeComponent();
            // The layout handler only runs on later size changes, so the constructor sets the
            // first label width itself below.
            this.SizeChanged += new EventHandler(ItemControl_Resize);

            button1.Click += button1_Click;

            updateText = new UpdateControlText(SetTextFun);
            // With the designer's 320 px width and label X of 91, the label becomes 320 - 91 - 10
            // = 219 px wide.
            label1.Width = this.Width - label1.Location.X-10;
        }
        public void SetResultText(string text) {
            // BeginInvoke returns at once and the label changes later on the UI thread; it needs
            // the control's window handle to exist.
            this.BeginInvoke(updateText, text);
        }
        public void SetTextFun(string text)
        {
            this.ResultText = text;
        }

        public void ClearText() {
            // The label keeps its LabelText prefix; only the result part is emptied.
            this.ResultText = "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no subscribers a click does nothing, and the button is never disabled.
            if (this.ButtonClick != null)
            {
                // Subscribers run synchronously here, so the button stays disabled until every
                // handler returns.
                this.button1.Enabled = false;
                this.ButtonClick(sender, e);
                this.button1.Enabled = true;
            }
        }
        private void ItemControl_Resize(object sender, EventArgs e)
        {
           // The button fills the height minus 6 px, placed at (10, 2).
           button1.Height = this.Height - 6; 
           button1.Location = new Point(10, 2); 

           label1.Width = this.Width - button1.Width - 20;
           label1.Height = this.Height;

           // This assignment decides the final width: the control width less the label's X
           // position and a 10 px margin.
           label1.Width = this.Width - label1.Location.X-10;
           button1.Invalidate();

        }
        /** 以下几个字段是对标签按钮的属性映射 **/
        public string LabelText
        {
            get { return msgtext; }
            set
            {   msgtext = value;
            }
        }

        public string ButtonText
        {
            get { return button1.Text; }
            set { button1.Text = value; }
        }

        public bool ButtonVisible
        {
            get { return button1.Visible; }
            set { button1.Visible = value; }
        }

        public object ButtonTag
        {
            get { return button1.Tag; }
            set { button1.Tag = value; }
        }
        public int ButtonWidth
        {
            get { return button1.Width; }
            set { button1.Width = value; }
        }
        public bool ButtonAutoSize
        {
            get { return button1.AutoSize; }
            set { button1.AutoSize = value; }
        }




        public int TextWidth
        {
            get { return label1.Width; }
            set { label1.Width = value; }
        }

        public String ResultText
        {
            get { return showtext; }
            set { showtext = value;
                // The label shows the prefix joined to the result, e.g. "Temp:" and "25" give
                // "Temp:25". A new LabelText only appears once ResultText is set again.
                label1.Text = string.Format("{0}{1}",LabelText, showtext);    
            }
        }

        private void ItemControl_SizeChanged(object sender, EventArgs e)
        {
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
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoEllipsis = true;
            this.button1.Location = new System.Drawing.Point(11, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 31);
            this.button1.TabIndex = 0;
            this.button1.Text = "按键A测试";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(91, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 36);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "ItemControl";
            this.Size = new System.Drawing.Size(320, 36);
            this.SizeChanged += new System.EventHandler(this.ItemControl_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
