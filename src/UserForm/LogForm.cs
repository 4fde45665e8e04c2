/*
 * Lets the user pick a start and end date, then loads the INFO log for every day in that range
 * through LogHelper and lists each non-empty line as a row in a one-column details ListView. Dates
 * pass between the pop-up calendars and the search as yyyy-MM-dd text held in the two read-only
 * text boxes. Closing the form shows again the MainForm given to the constructor.
 */
using System;
using System.Configuration;
using System.Text;
using System.Windows.Forms;
using NOTE_MAIN.Model;
using NOTE_MAIN.Properties;
using NOTE_MAIN.Utils;
using Label = System.Windows.Forms.Label;

namespace NOTE_MAIN.UserForm
{
    public partial class LogForm : BaseForm
    {

        /// <summary>
        /// 返回入口
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Both settings are read when the form is built and are joined with a middle dot to make
        /// the title.
        /// </summary>
        string sysName = ConfigurationManager.AppSettings["SysName"];
        string moduleName = ConfigurationManager.AppSettings["LogModuleName"];


        public LogForm(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
            lblTitle.Text = sysName + "·" + moduleName;

            //初始化表单
            this.lvwLog.View = View.Details;
            // Adds one column with an empty header, 900 pixels wide, which holds each log line as
            // an item's text.
            ColumnHeader ch = new ColumnHeader();
            ch.Text = "";
            ch.Width = 900;
            ch.TextAlign = HorizontalAlignment.Left;
            this.lvwLog.Columns.Add(ch);

            // Both boxes start at today, so searching without picking a date loads only today's
            // log.
            tbxTimeStart.Text = DateTime.Now.ToString("yyyy-MM-dd");
            tbxTimeEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        #region 关闭

        protected override void lblClose_Click(object sender, EventArgs e)
        {
            // The form is closed and disposed before the main form is shown again, so mainForm
            // must not be null.
            this.Close();
            this.Dispose();
            this.mainForm.Show();
        }

        #endregion 关闭

        #region 查询

        private void tbxTimeStart_Click(object sender, EventArgs e)
        {
            // The text box is read-only, so the calendar is the only way to set the date, and each
            // click shows or hides it.
            mcdTimeStart.Visible = !mcdTimeStart.Visible;
        }

        private void mcdTimeStart_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only SelectionStart is used, so if a range is selected, its first day is taken.
            tbxTimeStart.Text = mcdTimeStart.SelectionStart.ToString("yyyy-MM-dd");
            mcdTimeStart.Visible = false;
        }
        private void tbxTimeEnd_Click(object sender, EventArgs e)
        {
            mcdTimeEnd.Visible = !mcdTimeEnd.Visible;
        }

        private void mcdTimeEnd_DateSelected(object sender, DateRangeEventArgs e)
        {
            tbxTimeEnd.Text = mcdTimeEnd.SelectionStart.ToString("yyyy-MM-dd");
            mcdTimeEnd.Visible = false;
        }

        private void lblSearchBtn_Click(object sender, EventArgs e)
        {
            if (this.lvwLog.Items != null)
            {
                this.lvwLog.Items.Clear();
            }
            // After Reset both boxes are empty, so this check stops a search until dates are
            // picked again.
            if (String.IsNullOrEmpty(tbxTimeStart.Text) || String.IsNullOrEmpty(tbxTimeEnd.Text))
            {
                //提示
                MessageBox.Show("请先选择查询日期");
                return;
            }
            DateTime timeStart, timeEnd;
            if (!DateTime.TryParse(tbxTimeStart.Text, out timeStart))
            {
                //提示
                MessageBox.Show("请输入有效的开始日期");
                return;
            }
            if (!DateTime.TryParse(tbxTimeEnd.Text, out timeEnd))
            {
                //提示
                MessageBox.Show("请输入有效的结束日期");
                return;
            }
            if (timeStart > timeEnd)
            {
                //提示
                MessageBox.Show("开始日期不能大于结束日期");
                return;
            }
            StringBuilder logText = new StringBuilder();
            // The loop includes both ends: a start and end three days apart make four
            // GetLogContent calls.
            while (timeStart <= timeEnd)
            {
                logText.Append(LogHelper.GetLogContent(LogTypeEnum.INFO, timeStart));
                timeStart = timeStart.AddDays(1);
            }
            //加载数据
            this.lvwLog.BeginUpdate();
            // '\r' and '\n' are split on separately, so each "\r\n" leaves an empty string, which
            // the next line skips.
            foreach (string itemText in logText.ToString().Split(Environment.NewLine.ToCharArray()))
            {
                if (String.IsNullOrEmpty(itemText)) continue;
                try
                {
                    string text = itemText;
                    // Lines containing "-->" stay flush left, and all other lines get eight
                    // leading spaces.
                    if (itemText.IndexOf("-->") >= 0)
                    {
                        text = itemText;
                    }
                    else
                    {
                        text = "        " + text;

                    }
                    ListViewItem item = new ListViewItem()
                    {
                        Text = text,
                    };
                    this.lvwLog.Items.Add(item);
                }
                catch (Exception) { }
            }
            // This pairs with BeginUpdate, so the list redraws once after all items are added.
            this.lvwLog.EndUpdate();
        }

        private void lblReset_Click(object sender, EventArgs e)
        {
            tbxTimeStart.Text = "";
            tbxTimeEnd.Text = "";
            if (this.lvwLog.Items != null)
            {
                this.lvwLog.Items.Clear();
            }
        }

        #endregion 查询




    }
}
