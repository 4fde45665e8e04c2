/*
 * Drives the listener through AppFixture.Post, Start, Query and RunBatch, sending JSON bodies with
 * a funcModule field and reading the reply's success, message and data fields. Tests in the App
 * collection share one running main window, so state such as the scanner status or the
 * cross-thread check is saved and restored around the steps that change it. Batch tests compare
 * the counts in data with AppFixture.Pages, then check the files left in the upload folder or in
 * the per-day fail and success folders that UploadHelper.GetBatchNo reports.
 */
using System;
using System.IO;
using System.Linq;
using NOTE_MAIN.Model;
using NOTE_MAIN.Utils;
using Xunit;

namespace NOTE_MAIN.Tests
{
    /// <summary>The Start, Stop and Query commands as the web page sends them.</summary>
    [Collection("App")]
    public class ListenerTests
    {
        /// <summary>
        /// Shared fixture of the App collection; every test here talks to the same main window and
        /// listener.
        /// </summary>
        private readonly AppFixture app;

        public ListenerTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void QueryAnswersTheStatusAndCounts()
        {
            // Sends the configured AllowOrigin value as the origin, so the request passes the
            // origin check that the last BadCommands case fails with another origin.
            var reply = app.Post("{\"funcModule\":\"Query\"}", System.Configuration.ConfigurationManager.AppSettings["AllowOrigin"]);

            Assert.True((bool)reply["success"]);
            // Property names are compared in order, so a reply with extra, missing or reordered
            // fields fails.
            Assert.Equal(new[] { "workStatus", "batchNo", "totalCount", "successCount", "failCount" },
                ((Newtonsoft.Json.Linq.JObject)reply["data"]).Properties().Select(p => p.Name));
        }

        [Fact]
        public void StartScansAndUploadsEveryPageOfTheFeeder()
        {
            // The main window is not in front, and the listener may touch it only through its UI thread.
            NOTE_MAIN.UserForm.MainForm.SetForegroundWindow(IntPtr.Zero);
            // With the check on, WinForms throws if the batch touches a control from a thread
            // other than the one that created it; the old value is put back in finally so later
            // tests keep their setting.
            bool check = System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls;
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            Newtonsoft.Json.Linq.JObject data;
            try
            {
                data = app.RunBatch(AppFixture.Token);
            }
            finally
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = check;
            }
            // After the batch the main window must be in the foreground again, although it was
            // sent back above.
            Assert.Equal(app.MainForm.windowHandle, NOTE_MAIN.UserForm.MainForm.GetForegroundWindow());

            string batchNo = data["batchNo"].ToString();
            Assert.Equal(AppFixture.Pages, (int)data["totalCount"]);
            Assert.Equal(AppFixture.Pages, (int)data["successCount"]);
            Assert.Equal(0, (int)data["failCount"]);
            // Pages are named batchNo_NNN.jpg with a three-digit, one-based page number: with
            // Pages = 3 and batch B they are B_001.jpg, B_002.jpg and B_003.jpg. Only files
            // starting with this batch number count, since other tests leave their own files in
            // the k folder.
            Assert.Equal(Enumerable.Range(1, AppFixture.Pages).Select(i => string.Format("{0}_{1:D3}.jpg", batchNo, i)),
                Directory.GetFiles(Path.Combine(app.UploadFolder, "k")).Select(Path.GetFileName).Where(f => f.StartsWith(batchNo)).OrderBy(f => f));
            // The label may change after the reply, so it is polled on the UI thread until the
            // success text appears.
            AppFixture.WaitFor(() => app.OnUi(() => AppFixture.Field<System.Windows.Forms.Label>(app.MainForm, "lblScanBtn").Text) == "扫描成功");
            Assert.Equal("上传成功数：" + AppFixture.Pages + " 张", app.OnUi(() => AppFixture.Field<System.Windows.Forms.Label>(app.MainForm, "lblUploadSuccessCount").Text));
        }

        [Fact]
        public void PagesRefusedByTheUploadServiceStayInTheFailFolder()
        {
            // A token other than AppFixture.Token is refused by the upload service, so every
            // scanned page should count as failed.
            var data = app.RunBatch("another-token");

            string batchNo = data["batchNo"].ToString();
            Assert.Equal(AppFixture.Pages, (int)data["failCount"]);
            // GetBatchNo maps batch numbers to folders for a day and status; the fail folder of
            // this batch must hold one file per page and the success map must not hold the batch.
            Assert.Equal(AppFixture.Pages, Directory.GetFiles(UploadHelper.GetBatchNo(DateTime.Now, UploadStatEnum.Fail)[batchNo]).Length);
            Assert.False(UploadHelper.GetBatchNo(DateTime.Now, UploadStatEnum.Success).ContainsKey(batchNo));
        }

        [Fact]
        public void StopEndsTheBatchEarlyAndUploadsWhatWasScanned()
        {
            Assert.True((bool)app.Start(AppFixture.Token)["success"]);
            // A second Start while the first batch is still scanning is refused with the busy
            // message instead of starting another batch.
            Assert.Equal("扫描仪正在扫描中", app.Start(AppFixture.Token)["message"].ToString());
            Assert.True((bool)app.Post("{\"funcModule\":\"Stop\"}")["success"]);

            Newtonsoft.Json.Linq.JObject data = null;
            // Stop returns at once; Query is polled until workStatus is SUCCESS, and data keeps
            // the last reply for the checks below.
            AppFixture.WaitFor(() => (data = app.Query())["workStatus"].ToString() == "SUCCESS");
            // At least one page but not the whole feeder must have been scanned, and every scanned
            // page uploaded.
            Assert.InRange((int)data["totalCount"], 1, AppFixture.Pages - 1);
            Assert.Equal((int)data["totalCount"], (int)data["successCount"]);
        }

        /// <summary>
        /// Each case pairs a body with its expected message; origin defaults to null, and the last
        /// case is refused for its origin even though it carries both token and uploadUrl.
        /// </summary>
        [Theory]
        [InlineData("", "未接收到请求数据")]
        [InlineData("{\"operName\":\"a\"}", "请求参数格式错误")]
        [InlineData("{\"funcModule\":\"Scan\"}", "请求参数功能模块不正确")]
        [InlineData("{\"funcModule\":\"Start\",\"funcParam\":{\"uploadUrl\":\"http://localhost/\"}}", "请求启动扫描仪参数错误")]
        [InlineData("{\"funcModule\":\"Start\"}", "请求启动扫描仪参数错误")]
        [InlineData("{not json", "请求参数格式错误")]
        [InlineData("{\"funcModule\":\"Start\",\"funcParam\":\"x\"}", "请求启动扫描仪参数错误")]
        [InlineData("{\"funcModule\":\"Start\",\"funcParam\":{\"token\":\"t\",\"uploadUrl\":\"http://localhost/\"}}", "请求来源不被允许", "http://other.example")]
        public void BadCommandsAreRefusedWithTheirMessage(string body, string message, string origin = null)
        {
            var reply = app.Post(body, origin);

            Assert.False((bool)reply["success"]);
            Assert.Equal(message, reply["message"].ToString());
        }

        [Fact]
        public void StopWhenIdleIsRefused()
        {
            // The status of the shared ScanForm is forced to READY and restored in finally, so
            // other tests see the status they left.
            var scanForm = AppFixture.Field<NOTE_MAIN.UserForm.ScanForm>(app.MainForm, "scanForm");
            var status = scanForm.scanStatEnum;
            scanForm.scanStatEnum = ScanStatEnum.READY;
            try
            {
                Assert.Equal("当前扫描仪不是扫描中状态", app.Post("{\"funcModule\":\"Stop\"}")["message"].ToString());
            }
            finally
            {
                scanForm.scanStatEnum = status;
            }
        }

        [Fact]
        public void TheTokenIsMaskedInTheLog()
        {
            // Start is sent with a token but no uploadUrl; today's INFO log must show the request
            // with the token replaced by asterisks.
            app.Post("{\"funcModule\":\"Start\",\"funcParam\":{\"token\":\"secret-token-1\"}}");

            string log = LogHelper.GetLogContent(LogTypeEnum.INFO, DateTime.Now);
            Assert.Contains("\"token\":\"***\"", log);
            Assert.DoesNotContain("secret-token-1", log);
        }
    }
}
