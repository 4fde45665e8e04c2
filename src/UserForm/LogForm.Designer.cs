namespace NOTE_MAIN.UserForm
{
    partial class LogForm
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
            this.lblStartTit = new System.Windows.Forms.Label();
            this.tbxTimeStart = new System.Windows.Forms.TextBox();
            this.mcdTimeStart = new System.Windows.Forms.MonthCalendar();
            this.mcdTimeEnd = new System.Windows.Forms.MonthCalendar();
            this.tbxTimeEnd = new System.Windows.Forms.TextBox();
            this.lblEndTit = new System.Windows.Forms.Label();
            this.lblSearchBtn = new System.Windows.Forms.Label();
            this.lblReset = new System.Windows.Forms.Label();
            this.lvwLog = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.lblTitle.Size = new System.Drawing.Size(469, 88);
            // 
            // lblStartTit
            // 
            this.lblStartTit.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartTit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblStartTit.Location = new System.Drawing.Point(21, 101);
            this.lblStartTit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStartTit.Name = "lblStartTit";
            this.lblStartTit.Size = new System.Drawing.Size(120, 40);
            this.lblStartTit.TabIndex = 27;
            this.lblStartTit.Text = "开始时间";
            this.lblStartTit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTimeStart
            // 
            this.tbxTimeStart.BackColor = System.Drawing.Color.White;
            this.tbxTimeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTimeStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxTimeStart.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbxTimeStart.Location = new System.Drawing.Point(156, 99);
            this.tbxTimeStart.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.tbxTimeStart.Name = "tbxTimeStart";
            this.tbxTimeStart.ReadOnly = true;
            this.tbxTimeStart.Size = new System.Drawing.Size(346, 44);
            this.tbxTimeStart.TabIndex = 28;
            this.tbxTimeStart.Click += new System.EventHandler(this.tbxTimeStart_Click);
            // 
            // mcdTimeStart
            // 
            this.mcdTimeStart.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.mcdTimeStart.Location = new System.Drawing.Point(156, 147);
            this.mcdTimeStart.Margin = new System.Windows.Forms.Padding(4);
            this.mcdTimeStart.Name = "mcdTimeStart";
            this.mcdTimeStart.TabIndex = 29;
            this.mcdTimeStart.Visible = false;
            this.mcdTimeStart.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcdTimeStart_DateSelected);
            // 
            // mcdTimeEnd
            // 
            this.mcdTimeEnd.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.mcdTimeEnd.Location = new System.Drawing.Point(676, 147);
            this.mcdTimeEnd.Margin = new System.Windows.Forms.Padding(4);
            this.mcdTimeEnd.Name = "mcdTimeEnd";
            this.mcdTimeEnd.TabIndex = 32;
            this.mcdTimeEnd.Visible = false;
            this.mcdTimeEnd.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcdTimeEnd_DateSelected);
            // 
            // tbxTimeEnd
            // 
            this.tbxTimeEnd.BackColor = System.Drawing.Color.White;
            this.tbxTimeEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTimeEnd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxTimeEnd.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbxTimeEnd.Location = new System.Drawing.Point(676, 99);
            this.tbxTimeEnd.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.tbxTimeEnd.Name = "tbxTimeEnd";
            this.tbxTimeEnd.ReadOnly = true;
            this.tbxTimeEnd.Size = new System.Drawing.Size(346, 44);
            this.tbxTimeEnd.TabIndex = 31;
            this.tbxTimeEnd.Click += new System.EventHandler(this.tbxTimeEnd_Click);
            // 
            // lblEndTit
            // 
            this.lblEndTit.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndTit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblEndTit.Location = new System.Drawing.Point(542, 101);
            this.lblEndTit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblEndTit.Name = "lblEndTit";
            this.lblEndTit.Size = new System.Drawing.Size(119, 40);
            this.lblEndTit.TabIndex = 30;
            this.lblEndTit.Text = "结束时间";
            this.lblEndTit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSearchBtn
            // 
            this.lblSearchBtn.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearchBtn.Image = global::NOTE_MAIN.Properties.Resources.scan_lbl_btn;
            this.lblSearchBtn.Location = new System.Drawing.Point(1033, 95);
            this.lblSearchBtn.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSearchBtn.Name = "lblSearchBtn";
            this.lblSearchBtn.Size = new System.Drawing.Size(156, 54);
            this.lblSearchBtn.TabIndex = 33;
            this.lblSearchBtn.Text = "查 询";
            this.lblSearchBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearchBtn.Click += new System.EventHandler(this.lblSearchBtn_Click);
            // 
            // lblReset
            // 
            this.lblReset.BackColor = System.Drawing.Color.Transparent;
            this.lblReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReset.Image = global::NOTE_MAIN.Properties.Resources.scan_lbl_btn;
            this.lblReset.Location = new System.Drawing.Point(1033, 41);
            this.lblReset.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(156, 54);
            this.lblReset.TabIndex = 34;
            this.lblReset.Text = "重 置";
            this.lblReset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReset.Click += new System.EventHandler(this.lblReset_Click);
            // 
            // lvwLog
            // 
            this.lvwLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwLog.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwLog.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lvwLog.Location = new System.Drawing.Point(13, 175);
            this.lvwLog.Margin = new System.Windows.Forms.Padding(0);
            this.lvwLog.Name = "lvwLog";
            this.lvwLog.Size = new System.Drawing.Size(1173, 677);
            this.lvwLog.TabIndex = 35;
            this.lvwLog.UseCompatibleStateImageBehavior = false;
            // 
            // LogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NOTE_MAIN.Properties.Resources.log_bg1;
            this.ClientSize = new System.Drawing.Size(1200, 864);
            this.Controls.Add(this.mcdTimeEnd);
            this.Controls.Add(this.mcdTimeStart);
            this.Controls.Add(this.lvwLog);
            this.Controls.Add(this.lblReset);
            this.Controls.Add(this.lblSearchBtn);
            this.Controls.Add(this.tbxTimeEnd);
            this.Controls.Add(this.lblEndTit);
            this.Controls.Add(this.tbxTimeStart);
            this.Controls.Add(this.lblStartTit);
            this.Margin = new System.Windows.Forms.Padding(11, 9, 11, 9);
            this.Name = "LogForm";
            this.Text = "LogForm";
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblStartTit, 0);
            this.Controls.SetChildIndex(this.tbxTimeStart, 0);
            this.Controls.SetChildIndex(this.lblEndTit, 0);
            this.Controls.SetChildIndex(this.tbxTimeEnd, 0);
            this.Controls.SetChildIndex(this.lblSearchBtn, 0);
            this.Controls.SetChildIndex(this.lblReset, 0);
            this.Controls.SetChildIndex(this.lvwLog, 0);
            this.Controls.SetChildIndex(this.mcdTimeStart, 0);
            this.Controls.SetChildIndex(this.mcdTimeEnd, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblStartTit;
        private System.Windows.Forms.TextBox tbxTimeStart;
        private System.Windows.Forms.MonthCalendar mcdTimeStart;
        private System.Windows.Forms.MonthCalendar mcdTimeEnd;
        private System.Windows.Forms.TextBox tbxTimeEnd;
        private System.Windows.Forms.Label lblEndTit;
        private System.Windows.Forms.Label lblSearchBtn;
        private System.Windows.Forms.Label lblReset;
        private System.Windows.Forms.ListView lvwLog;
    }
}
