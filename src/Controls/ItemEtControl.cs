/*
 * A user control that paints a thin rule along its bottom edge and, when Title is set, the title
 * in bold text. Painting happens in the Paint handler on every redraw. Setting Title does not
 * trigger a redraw, so new text appears at the next repaint. The font and brush fields belong to
 * the control and are released in Dispose.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrineVan.Controls
{
    public class ItemEtControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private string title = string.Empty;

        private Font myFont = new Font("宋体", 10, FontStyle.Bold);
        private Brush brush = new SolidBrush(Color.Black);

        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public ItemEtControl()
        {
            InitializeComponent();
            this.Paint += new PaintEventHandler(ItemEtControl_Paint);
        }

        private void DrawFont(Graphics g, string text) {
            Font myFont = new Font("宋体", 10, FontStyle.Bold);
            Brush brush = new SolidBrush(Color.Red);
            g.DrawString("堵塞！", myFont, brush, 100, 100);
        }

        private void ItemEtControl_Paint(object sender, PaintEventArgs e)
        {
            //获取对象
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black, 1);
            int x = 5;
            // The line sits 2 px above the bottom, inset 5 px on each side: at the default 689x62
            // size it runs from (5, 60) to (684, 60).
            g.DrawLine(pen, x, this.Height - 2, this.Width - x, this.Height - 2);
            // A new pen is made on each paint, so it is disposed right after drawing.
            pen.Dispose();

            if (!string.IsNullOrEmpty(Title))
            {
                // The title starts at x = 50 and y = Height / 3 using integer division, e.g. 62 /
                // 3 = 20.
                g.DrawString(Title, myFont, brush, 50, this.Height / 3);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                myFont.Dispose();
                brush.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ItemEtControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ItemEtControl";
            this.Size = new System.Drawing.Size(689, 62);
            this.ResumeLayout(false);
        }
    }
}
