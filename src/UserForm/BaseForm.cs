/*
 * Borderless base form: the designer code adds a title label and clickable minimize and close
 * labels, and OnLoad moves the two labels to the right edge of whatever client width is in effect
 * at load, then brings them in front of the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NOTE_MAIN.UserForm
{
    /// <summary>
    /// 无边框窗体基类：标题、最小化、关闭
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最小化、关闭按钮放在窗体右上角，标题之上
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Example: with the designer width of 655 and 36-pixel labels, close goes to
            // 655-36-5=614 and minimize to 614-36-3=575, which are the designer positions. A
            // subclass with another width gets both labels moved to its own right edge.
            lblClose.Left = ClientSize.Width - lblClose.Width - 5;
            lblMin.Left = lblClose.Left - lblMin.Width - 3;
            lblMin.BringToFront();
            lblClose.BringToFront();
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void lblMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 关闭，由各窗体决定去向
        /// </summary>
        protected virtual void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblMin = new Label();
            this.lblClose = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new Point(15, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMin
            // 
            this.lblMin.BackColor = Color.Transparent;
            this.lblMin.Cursor = Cursors.Hand;
            this.lblMin.Font = new Font("微软雅黑", 12F);
            this.lblMin.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblMin.Location = new Point(575, 5);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new Size(36, 36);
            this.lblMin.Text = "—";
            this.lblMin.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMin.Click += new EventHandler(this.lblMin_Click);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Cursor = Cursors.Hand;
            this.lblClose.Font = new Font("微软雅黑", 12F);
            this.lblClose.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblClose.Location = new Point(614, 5);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(36, 36);
            this.lblClose.Text = "×";
            this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
            this.lblClose.Click += new EventHandler(this.lblClose_Click);
            // 
            // BaseForm
            // 
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(655, 494);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.lblClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        protected Label lblTitle;
        protected Label lblMin;
        protected Label lblClose;
    }
}
