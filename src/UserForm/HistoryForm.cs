/*
 * Lists the batches uploaded with Success status over a chosen date range and shows thumbnails of
 * the files in a selected batch. The start and end dates are picked from pop-up calendars;
 * searching calls InitBatchNo, which queries UploadHelper once per day and fills batchNoDic (batch
 * number to folder) and the batch list box. Clicking a batch reads that folder into uploadedDic
 * (file name to path) and the thumbnail view, and clicking a thumbnail opens the file through the
 * shell. So a search must run before a batch click, and a batch click before a thumbnail click.
 */
using NOTE_MAIN.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace NOTE_MAIN.UserForm
{
    public partial class HistoryForm : BaseForm
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// 输入类型：0-ATM，1-柜员机非小票，2-柜员机小票
        /// </summary>
        private int? noteOperType = null;

        /// <summary>
        /// 系统名称
        /// </summary>
        private string sysName = ConfigurationManager.AppSettings["SysName"];

        /// <summary>
        /// 模块名称
        /// </summary>
        private string moduleName = ConfigurationManager.AppSettings["HistoryModuleName"];

        /// <summary>
        /// Maps batch number to folder path. It stays null until the first search, is refilled by
        /// InitBatchNo, and is read by the batch click to find the folder to list.
        /// </summary>
        private Dictionary<string, string> batchNoDic = null;

        /// <summary>
        /// Maps file name to full path for the batch now on screen. It is rebuilt on each batch
        /// click and read by the thumbnail click; a repeated name keeps its first path.
        /// </summary>
        private Dictionary<string, string> uploadedDic = null;

        public HistoryForm(MainForm mainForm)
        {
            // Must run first, since it creates the title label and date boxes set below.
            InitializeComponent();
            this.mainForm = mainForm;
            this.lblTitle.Text = this.sysName + "·" + this.moduleName;
            // Both dates default to today, so a search with no picks covers one day. The
            // yyyy-MM-dd text is what InitBatchNo parses back with DateTime.TryParse.
            this.tbxTimeStart.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.tbxTimeEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
            this.mainForm.Show();
        }

        /// <summary>
        /// 切换输入类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOperType_Click(object sender, EventArgs e)
        {
            Label lblSender = (Label)sender;
            // The number after the first underscore of the sender's name becomes the type, e.g. a
            // label named "lbl_1" gives 1. The name must contain an underscore, or indexing the
            // split result throws.
            this.noteOperType = int.Parse(lblSender.Name.Split(new char[] { '_' })[1]);
            foreach (var item in this.Controls)
            {
                var lbl = item as Label;
                // Only labels tagged "OpBtn" are reset, so after the loop just the clicked one
                // stays highlighted.
                if (lbl != null && lbl.Tag != null && lbl.Tag.Equals("OpBtn"))
                {
                    lbl.BackColor = Color.Transparent;
                    lbl.ForeColor = Color.FromArgb(102, 102, 102);
                }
            }
            lblSender.BackColor = Color.FromArgb(137, 145, 161);
            lblSender.ForeColor = Color.White;
            this.InitBatchNo();
        }

        /// <summary>
        /// 点击查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSearchBtn_Click(object sender, EventArgs e)
        {
            this.InitBatchNo();
        }

        private void tbxTimeStart_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so each click toggles its calendar instead. Picking a
            // date hides the calendar again.
            this.mcdTimeStart.Visible = !this.mcdTimeStart.Visible;
        }

        private void tbxTimeEnd_Click(object sender, EventArgs e)
        {
            this.mcdTimeEnd.Visible = !this.mcdTimeEnd.Visible;
        }

        private void mcdTimeStart_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only SelectionStart is used, because one day is wanted. The format matches the one
            // set in the constructor.
            this.tbxTimeStart.Text = mcdTimeStart.SelectionStart.ToString("yyyy-MM-dd");
            this.mcdTimeStart.Visible = false;
        }

        private void mcdTimeEnd_DateSelected(object sender, DateRangeEventArgs e)
        {
            this.tbxTimeEnd.Text = mcdTimeEnd.SelectionStart.ToString("yyyy-MM-dd");
            this.mcdTimeEnd.Visible = false;
        }

        private void lbxBatchNo_MouseClick(object sender, MouseEventArgs e)
        {
            // The view, image list and path map are emptied first. Otherwise thumbnails from the
            // previous batch would remain, and their file-name keys could collide with the new
            // ones.
            if (this.lvwHis.Items != null)
            {
                this.lvwHis.Items.Clear();
            }
            this.imageList.Images.Clear();
            if (this.uploadedDic != null)
            {
                this.uploadedDic.Clear();
            }
            else
            {
                uploadedDic = new Dictionary<string, string>();
            }
            // A click on empty space leaves no selection, so the view simply stays cleared.
            if (this.lbxBatchNo.SelectedItem != null)
            {
                string batchNo = this.lbxBatchNo.SelectedItem.ToString();
                // The key is present because list box items are added only from batchNoDic's keys.
                string batchNoPath = batchNoDic[batchNo];
                string[] fileArr = Directory.GetFiles(batchNoPath);
                // An empty folder returns before BeginUpdate, so the view stays empty.
                if (fileArr == null || fileArr.Length == 0)
                {
                    return;
                }
                this.lvwHis.BeginUpdate();
                foreach (var filePath in fileArr)
                {
                    string fileName = Path.GetFileName(filePath);
                    // The stream stays open until the thumbnail is made: the image reads from it.
                    using (Stream fileStream = File.Open(filePath, FileMode.Open))
                    using (Image origImage = Image.FromStream(fileStream))
                    {
                        if (!uploadedDic.ContainsKey(fileName))
                        {
                            uploadedDic.Add(fileName, filePath);
                        }
                        // The thumbnail is made at the image list's 180 by 118 size and keyed by
                        // file name. The item added below uses the same name as its image key, and
                        // that key is what the thumbnail click looks up.
                        this.imageList.Images.Add(fileName, ImageHelper.GetImgListImageWithOriginalRatio(origImage, this.imageList.ImageSize.Width, this.imageList.ImageSize.Height, 2, Brushes.White));
                    }
                    this.lvwHis.Items.Add(fileName, fileName);
                }
                this.lvwHis.EndUpdate();
            }
        }

        /// <summary>
        /// 绘制listbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbxBatchNo_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                e.DrawBackground();
                e.DrawFocusRectangle();

                using (StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip) { Alignment = StringAlignment.Center })
                using (SolidBrush brush = new SolidBrush(e.ForeColor))
                {
                    var textBounds = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
                    // When the control draws with e.Index of -1 (an empty list), Items[-1] throws
                    // and the empty catch skips drawing that item.
                    e.Graphics.DrawString(this.lbxBatchNo.Items[e.Index].ToString(), e.Font, brush, textBounds, strFormat);
                }
            }
            catch
            {
            }
        }

        private void lbxBatchNo_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every row is 23 pixels high. With DrawMode set to OwnerDrawVariable this value
            // replaces the designer's ItemHeight of 21.
            e.ItemHeight = 23;
        }

        private void lvwHis_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.lvwHis.SelectedItems != null && this.lvwHis.SelectedItems.Count > 0)
            {
                // ImageKey is the file name set when the items were added, so it indexes
                // uploadedDic.
                string previewKey = this.lvwHis.SelectedItems[0].ImageKey;
                if (e.Button == MouseButtons.Left)
                {
                    var imageFileProcess = new System.Diagnostics.Process();
                    imageFileProcess.StartInfo.FileName = uploadedDic[previewKey];
                    imageFileProcess.StartInfo.Arguments = "rundl132.exe C://WINDOWS//system32//shimgvw.dll,ImageView_Fullscreen";
                    // With UseShellExecute, the file is opened by the program the system
                    // associates with it. Close then frees the Process object without waiting for
                    // or ending that program.
                    imageFileProcess.StartInfo.UseShellExecute = true;
                    imageFileProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    imageFileProcess.Start();
                    imageFileProcess.Close();
                }
            }
        }

        private void InitBatchNo()
        {
            // Old results are cleared before validating, so a failed validation leaves empty lists
            // rather than stale ones.
            if (this.lvwHis.Items != null)
            {
                this.lvwHis.Items.Clear();
            }
            if (this.lbxBatchNo.Items != null)
            {
                this.lbxBatchNo.Items.Clear();
            }
            if (this.batchNoDic != null)
            {
                this.batchNoDic.Clear();
            }
            else
            {
                batchNoDic = new Dictionary<string, string>();
            }
            // The checks run in order: start empty, start unparsable, end empty, end unparsable,
            // end before start. Each one shows a message and stops.
            if (string.IsNullOrEmpty(this.tbxTimeStart.Text))
            {
                MessageBox.Show("请先选择开始日期");
                return;
            }
            DateTime time = DateTime.Now;
            if (!DateTime.TryParse(this.tbxTimeStart.Text, out time))
            {
                MessageBox.Show("请输入有效的开始日期");
                return;
            }
            if (string.IsNullOrEmpty(this.tbxTimeEnd.Text))
            {
                MessageBox.Show("请先选择结束日期");
                return;
            }
            DateTime endTime = DateTime.Now;
            if (!DateTime.TryParse(this.tbxTimeEnd.Text, out endTime))
            {
                MessageBox.Show("请输入有效的结束日期");
                return;
            }
            // Equal dates pass, giving a one-day search.
            if (endTime < time)
            {
                MessageBox.Show("结束日期不能小于开始日期");
                return;
            }
            // The do-while runs at least once and queries each day inclusive, e.g. a start and end
            // three days apart make four calls.
            do
            {
                var batchNoList = UploadHelper.GetBatchNo(time, Model.UploadStatEnum.Success);
                if (batchNoList != null && batchNoList.Count > 0)
                {
                    foreach (var batchNoKey in batchNoList.Keys)
                    {
                        // Dictionary.Add throws if a batch number already came from an earlier
                        // day.
                        batchNoDic.Add(batchNoKey, batchNoList[batchNoKey]);
                    }
                }
                time = time.AddDays(1);
            } while (time <= endTime);

            if (this.lbxBatchNo.Items != null)
            {
                this.lbxBatchNo.Items.Clear();
            }

            if (this.batchNoDic != null && this.batchNoDic.Count > 0)
            {
                // Pairs are sorted by batch number with the default string comparer and rebuilt
                // into a dictionary, and keys are added to the list in that order.
                this.batchNoDic = this.batchNoDic.OrderBy(p => p.Key).ToDictionary(p => p.Key, o => o.Value);
                foreach (var key in this.batchNoDic.Keys)
                {
                    this.lbxBatchNo.Items.Add(key);
                }
            }
        }
    }
}
