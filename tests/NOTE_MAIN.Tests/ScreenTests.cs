/*
 * Opens the log and history screens from the main window, presses their buttons through
 * AppFixture.Click and ClickForMessage, and reads their controls on the UI thread. Both screens
 * are checked for refused date ranges and for a close button that disposes the screen and shows
 * the main window again. Further tests scale a thumbnail with ImageHelper, minimise a window, and
 * call handlers of Program by reflection to check the error log and bringing a running window to
 * the front.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NOTE_MAIN.Model;
using NOTE_MAIN.UserForm;
using NOTE_MAIN.Utils;
using Xunit;

namespace NOTE_MAIN.Tests
{
    /// <summary>The log and history screens, the window buttons and the error log.</summary>
    [Collection("App")]
    public class ScreenTests
    {
        private readonly AppFixture app;

        public ScreenTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Reads the Text of a control found by its field name, on the UI thread.
        /// </summary>
        private string Text(Form form, string name)
        {
            return app.OnUi(() => AppFixture.Field<Control>(form, name).Text);
        }

        private void SetText(Form form, string name, string text)
        {
            app.OnUi(() => AppFixture.Field<Control>(form, name).Text = text);
        }

        /// <summary>
        /// Hides the main window first, so the check proves that closing the screen shows it again
        /// and disposes the screen.
        /// </summary>
        private void ClosesBackToTheMainWindow(Form form)
        {
            app.OnUi(() => app.MainForm.Hide());
            app.Click(form, "lblClose_Click");
            Assert.True(app.OnUi(() => app.MainForm.Visible && form.IsDisposed));
        }

        [Fact]
        public void TheLogScreenListsTodaysInfoLines()
        {
            // A two-line entry shows how the listing lays out continuation lines.
            LogHelper.WriteLogs(LogTypeEnum.INFO, "第一行" + Environment.NewLine + "第二行");
            var form = app.Open<LogForm>("lblLogBtn_Click");
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // Both date boxes start at today in yyyy-MM-dd.
            Assert.Equal(today, Text(form, "tbxTimeStart"));
            Assert.Equal(today, Text(form, "tbxTimeEnd"));
            // The reset label must lie wholly inside the form and must not overlap the log list.
            Assert.True(app.OnUi(() => form.ClientRectangle.Contains(AppFixture.Field<Label>(form, "lblReset").Bounds)
                && !AppFixture.Field<Label>(form, "lblReset").Bounds.IntersectsWith(AppFixture.Field<ListView>(form, "lvwLog").Bounds)));

            app.Click(form, "lblSearchBtn_Click");
            var lines = app.OnUi(() => AppFixture.Field<ListView>(form, "lvwLog").Items.Cast<ListViewItem>().Select(i => i.Text).ToList());
            // The first line of an entry follows an arrow after its prefix, and each further line
            // is indented by eight spaces.
            Assert.Contains(lines, l => l.EndsWith("--> 第一行"));
            Assert.Contains("        第二行", lines);

            // A start date one day after the end date of today must be refused.
            SetText(form, "tbxTimeStart", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            Assert.Equal("开始日期不能大于结束日期", app.ClickForMessage(form, "lblSearchBtn_Click"));

            app.Click(form, "lblReset_Click");
            // Reset clears both boxes, and a search with no dates is then refused.
            Assert.Equal("", Text(form, "tbxTimeStart") + Text(form, "tbxTimeEnd"));
            Assert.Equal("请先选择查询日期", app.ClickForMessage(form, "lblSearchBtn_Click"));

            ClosesBackToTheMainWindow(form);
        }

        [Fact]
        public void TheHistoryScreenListsUploadedBatchesAndTheirPages()
        {
            // Runs a real batch first so today's history holds a known batch number.
            string batchNo = app.RunBatch(AppFixture.Token)["batchNo"].ToString();
            var form = app.Open<HistoryForm>("lblHistoryBtn_Click");
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Text(form, "tbxTimeEnd"));

            SetText(form, "tbxTimeStart", DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd"));
            app.Click(form, "lblSearchBtn_Click");
            var batches = app.OnUi(() => AppFixture.Field<ListBox>(form, "lbxBatchNo").Items.Cast<string>().ToList());
            Assert.Contains(batchNo, batches);
            // Batch numbers must be listed in ordinal order.
            Assert.Equal(batches.OrderBy(b => b, StringComparer.Ordinal), batches);

            // The batch is selected and clicked twice; the page list and thumbnails must still
            // hold one entry per page, not two.
            for (int click = 0; click < 2; click++)
            {
                app.OnUi(() =>
                {
                    AppFixture.Field<ListBox>(form, "lbxBatchNo").SelectedItem = batchNo;
                    AppFixture.Call(form, "lbxBatchNo_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                });
            }
            Assert.Equal(AppFixture.Pages, app.OnUi(() => AppFixture.Field<ListView>(form, "lvwHis").Items.Count));
            Assert.Equal(AppFixture.Pages, app.OnUi(() => AppFixture.Field<ImageList>(form, "imageList").Images.Count));

            // An end date three days back falls before the start date two days back, so the search
            // is refused.
            SetText(form, "tbxTimeEnd", DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd"));
            Assert.Equal("结束日期不能小于开始日期", app.ClickForMessage(form, "lblSearchBtn_Click"));

            ClosesBackToTheMainWindow(form);
        }

        [Fact]
        public void AThumbnailScaledByWidthFillsTheWidth()
        {
            using (var page = new System.Drawing.Bitmap(800, 600))
            {
                using (var g = System.Drawing.Graphics.FromImage(page))
                {
                    g.Clear(System.Drawing.Color.Black);
                }
                // The 800x600 page has the same 4:3 ratio as the 200x150 box, so scaled to the
                // width it fills the box; pixel (2, 75) near the left edge must be dark page, not
                // the white background brush.
                var thumbnail = (System.Drawing.Bitmap)ImageHelper.GetImgListImageWithOriginalRatio(page, 200, 150, 1, System.Drawing.Brushes.White);
                Assert.True(thumbnail.GetPixel(2, 75).R < 128);
            }
        }

        [Fact]
        public void MinimiseMinimisesTheWindow()
        {
            // A LogForm is made only to test its minimise button and is disposed afterwards.
            var form = app.OnUi(() => new LogForm(app.MainForm));
            app.Click(form, "lblMin_Click");
            Assert.Equal(FormWindowState.Minimized, app.OnUi(() => form.WindowState));
            app.OnUi(() => form.Dispose());
        }

        [Fact]
        public void AnUnhandledExceptionIsWrittenToTheErrorLog()
        {
            var error = new InvalidOperationException("未处理的测试异常");
            // Application_ThreadException is called by reflection with a null sender and an event
            // carrying the test exception.
            AppFixture.Call(typeof(MainForm).Assembly.GetType("NOTE_MAIN.Program"), "Application_ThreadException", null, new System.Threading.ThreadExceptionEventArgs(error));

            // The error log is Logs/yyyy/MM/dd/ERROR.txt under the base directory, read in the
            // system default encoding.
            Assert.Contains("【异常信息】：未处理的测试异常", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "Logs", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"), "ERROR.txt"), System.Text.Encoding.Default));
        }

        [Fact]
        public void ASecondStartBringsTheRunningWindowForward()
        {
            var running = Process.GetCurrentProcess();
            // The fixture window is put in front first; HandleRunningInstance, given this process
            // as the running instance, must leave its main window in the foreground.
            MainForm.SetForegroundWindow(app.MainForm.windowHandle);
            AppFixture.Call(typeof(MainForm).Assembly.GetType("NOTE_MAIN.Program"), "HandleRunningInstance", running);

            Assert.Equal(running.MainWindowHandle, MainForm.GetForegroundWindow());
        }
    }
}
