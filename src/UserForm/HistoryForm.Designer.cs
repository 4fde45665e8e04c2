namespace NOTE_MAIN.UserForm
{
    partial class HistoryForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mcdTimeStart = new System.Windows.Forms.MonthCalendar();
            this.lblSearchBtn = new System.Windows.Forms.Label();
            this.tbxTimeStart = new System.Windows.Forms.TextBox();
            this.lblStartTit = new System.Windows.Forms.Label();
            this.lblBatchNoTit = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lvwHis = new System.Windows.Forms.ListView();
            this.mcdTimeEnd = new System.Windows.Forms.MonthCalendar();
            this.tbxTimeEnd = new System.Windows.Forms.TextBox();
            this.lblEndTit = new System.Windows.Forms.Label();
            this.lbxBatchNo = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.Location = new System.Drawing.Point(15, 1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.lblTitle.Size = new System.Drawing.Size(748, 88);
            // 
            // mcdTimeStart
            // 
            this.mcdTimeStart.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.mcdTimeStart.Location = new System.Drawing.Point(166, 147);
            this.mcdTimeStart.Margin = new System.Windows.Forms.Padding(4);
            this.mcdTimeStart.Name = "mcdTimeStart";
            this.mcdTimeStart.TabIndex = 37;
            this.mcdTimeStart.Tag = "";
            this.mcdTimeStart.Visible = false;
            this.mcdTimeStart.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcdTimeStart_DateSelected);
            // 
            // lblSearchBtn
            // 
            this.lblSearchBtn.BackColor = System.Drawing.Color.Transparent;
            this.lblSearchBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearchBtn.Image = global::NOTE_MAIN.Properties.Resources.scan_lbl_btn;
            this.lblSearchBtn.Location = new System.Drawing.Point(1035, 94);
            this.lblSearchBtn.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblSearchBtn.Name = "lblSearchBtn";
            this.lblSearchBtn.Size = new System.Drawing.Size(150, 54);
            this.lblSearchBtn.TabIndex = 41;
            this.lblSearchBtn.Tag = "";
            this.lblSearchBtn.Text = "查 询";
            this.lblSearchBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSearchBtn.Click += new System.EventHandler(this.lblSearchBtn_Click);
            // 
            // tbxTimeStart
            // 
            this.tbxTimeStart.BackColor = System.Drawing.Color.White;
            this.tbxTimeStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbxTimeStart.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbxTimeStart.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tbxTimeStart.Location = new System.Drawing.Point(166, 98);
            this.tbxTimeStart.Margin = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.tbxTimeStart.Name = "tbxTimeStart";
            this.tbxTimeStart.ReadOnly = true;
            this.tbxTimeStart.Size = new System.Drawing.Size(346, 44);
            this.tbxTimeStart.TabIndex = 36;
            this.tbxTimeStart.Tag = "";
            this.tbxTimeStart.Click += new System.EventHandler(this.tbxTimeStart_Click);
            // 
            // lblStartTit
            // 
            this.lblStartTit.BackColor = System.Drawing.Color.Transparent;
            this.lblStartTit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartTit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblStartTit.Location = new System.Drawing.Point(11, 101);
            this.lblStartTit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblStartTit.Name = "lblStartTit";
            this.lblStartTit.Size = new System.Drawing.Size(141, 40);
            this.lblStartTit.TabIndex = 35;
            this.lblStartTit.Tag = "";
            this.lblStartTit.Text = "开始时间";
            this.lblStartTit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBatchNoTit
            // 
            this.lblBatchNoTit.BackColor = System.Drawing.Color.Transparent;
            this.lblBatchNoTit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBatchNoTit.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblBatchNoTit.Location = new System.Drawing.Point(9, 174);
            this.lblBatchNoTit.Margin = new System.Windows.Forms.Padding(0);
            this.lblBatchNoTit.Name = "lblBatchNoTit";
            this.lblBatchNoTit.Size = new System.Drawing.Size(287, 62);
            this.lblBatchNoTit.TabIndex = 42;
            this.lblBatchNoTit.Tag = "HisCtrl";
            this.lblBatchNoTit.Text = "批次号";
            this.lblBatchNoTit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(180, 118);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lvwHis
            // 
            this.lvwHis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwHis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lvwHis.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvwHis.LargeImageList = this.imageList;
            this.lvwHis.Location = new System.Drawing.Point(321, 191);
            this.lvwHis.Margin = new System.Windows.Forms.Padding(0);
            this.lvwHis.Name = "lvwHis";
            this.lvwHis.Size = new System.Drawing.Size(864, 653);
            this.lvwHis.TabIndex = 44;
            this.lvwHis.Tag = "HisCtrl";
            this.lvwHis.UseCompatibleStateImageBehavior = false;
            this.lvwHis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwHis_MouseClick);
            // 
            // mcdTimeEnd
            // 
            this.mcdTimeEnd.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.mcdTimeEnd.Location = new System.Drawing.Point(676, 147);
            this.mcdTimeEnd.Margin = new System.Windows.Forms.Padding(4);
            this.mcdTimeEnd.Name = "mcdTimeEnd";
            this.mcdTimeEnd.TabIndex = 40;
            this.mcdTimeEnd.Tag = "";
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
            this.tbxTimeEnd.TabIndex = 39;
            this.tbxTimeEnd.Tag = "";
            this.tbxTimeEnd.Click += new System.EventHandler(this.tbxTimeEnd_Click);
            // 
            // lblEndTit
            // 
            this.lblEndTit.BackColor = System.Drawing.Color.Transparent;
            this.lblEndTit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEndTit.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblEndTit.Location = new System.Drawing.Point(542, 100);
            this.lblEndTit.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblEndTit.Name = "lblEndTit";
            this.lblEndTit.Size = new System.Drawing.Size(128, 40);
            this.lblEndTit.TabIndex = 38;
            this.lblEndTit.Tag = "";
            this.lblEndTit.Text = "结束时间";
            this.lblEndTit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbxBatchNo
            // 
            this.lbxBatchNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbxBatchNo.ColumnWidth = 230;
            this.lbxBatchNo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbxBatchNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbxBatchNo.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbxBatchNo.FormattingEnabled = true;
            this.lbxBatchNo.ItemHeight = 21;
            this.lbxBatchNo.Location = new System.Drawing.Point(9, 261);
            this.lbxBatchNo.Margin = new System.Windows.Forms.Padding(0);
            this.lbxBatchNo.Name = "lbxBatchNo";
            this.lbxBatchNo.Size = new System.Drawing.Size(289, 572);
            this.lbxBatchNo.TabIndex = 45;
            this.lbxBatchNo.Tag = "HisCtrl";
            this.lbxBatchNo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbxBatchNo_MouseClick);
            this.lbxBatchNo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbxBatchNo_DrawItem);
            this.lbxBatchNo.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbxBatchNo_MeasureItem);
            // 
            // HistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::NOTE_MAIN.Properties.Resources.his_nomenu_bg1;
            this.ClientSize = new System.Drawing.Size(1200, 864);
            this.Controls.Add(this.mcdTimeStart);
            this.Controls.Add(this.lbxBatchNo);
            this.Controls.Add(this.mcdTimeEnd);
            this.Controls.Add(this.lvwHis);
            this.Controls.Add(this.lblBatchNoTit);
            this.Controls.Add(this.lblSearchBtn);
            this.Controls.Add(this.tbxTimeEnd);
            this.Controls.Add(this.lblEndTit);
            this.Controls.Add(this.tbxTimeStart);
            this.Controls.Add(this.lblStartTit);
            this.Margin = new System.Windows.Forms.Padding(11, 9, 11, 9);
            this.Name = "HistoryForm";
            this.Text = "HistoryForm";
            this.Controls.SetChildIndex(this.lblStartTit, 0);
            this.Controls.SetChildIndex(this.tbxTimeStart, 0);
            this.Controls.SetChildIndex(this.lblEndTit, 0);
            this.Controls.SetChildIndex(this.tbxTimeEnd, 0);
            this.Controls.SetChildIndex(this.lblSearchBtn, 0);
            this.Controls.SetChildIndex(this.lblBatchNoTit, 0);
            this.Controls.SetChildIndex(this.lvwHis, 0);
            this.Controls.SetChildIndex(this.mcdTimeEnd, 0);
            this.Controls.SetChildIndex(this.lbxBatchNo, 0);
            this.Controls.SetChildIndex(this.mcdTimeStart, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MonthCalendar mcdTimeStart;
        private System.Windows.Forms.Label lblSearchBtn;
        private System.Windows.Forms.TextBox tbxTimeStart;
        private System.Windows.Forms.Label lblStartTit;
        private System.Windows.Forms.Label lblBatchNoTit;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListView lvwHis;
        private System.Windows.Forms.MonthCalendar mcdTimeEnd;
        private System.Windows.Forms.TextBox tbxTimeEnd;
        private System.Windows.Forms.Label lblEndTit;
        private System.Windows.Forms.ListBox lbxBatchNo;
    }
}
