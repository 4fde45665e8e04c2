/*
 * Runs the main scanner window together with a local HTTP endpoint that accepts JSON commands to
 * start, stop and query scans. The constructor starts a background worker. The worker opens an
 * HttpListener, starts a thread that answers requests in an endless loop, and then loads the
 * scanner driver; when the worker completes, the driver status look is set. HTTP requests and the
 * one-second timer both act on the shared ScanForm, whose scanStatEnum decides which commands are
 * accepted. The listener thread changes the UI only through Invoke, and closing the window calls
 * Environment.Exit, so the listener thread blocked in GetContext does not keep the process
 * running.
 */
using NOTE_MAIN.Model;
using NOTE_MAIN.Model.HttpListener;
using NOTE_MAIN.Utils;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.InteropServices;

namespace NOTE_MAIN.UserForm
{
    public class MainForm : BaseForm
    {
        /// <summary>
        /// Shared by the UI thread, the timer and the listener thread; its scanStatEnum gates every
        /// scan command and the settings button.
        /// </summary>
        private ScanForm scanForm;

        /// <summary>
        /// Used as the HttpListener prefix, so it must be a valid prefix string, which HttpListener
        /// requires to end with a slash.
        /// </summary>
        private string listenerUrl = ConfigurationManager.AppSettings["ListenerUrl"];
        /// <summary>
        /// Serves two purposes: requests whose Origin header differs from it are refused, and it is
        /// echoed as Access-Control-Allow-Origin on every response.
        /// </summary>
        private string allowOrigin = ConfigurationManager.AppSettings["AllowOrigin"];
        private string sysVersion = ConfigurationManager.AppSettings["Version"];

        public string selectedScannerName { get; set; }

        /// <summary>
        /// Captured in the constructor so the listener thread can compare it with the foreground
        /// window without touching the form's Handle property off the UI thread.
        /// </summary>
        public IntPtr windowHandle;

        public MainForm()
        {
            InitializeComponent();

            // ScanForm is created before SetDSLoadding and before the worker starts, because both
            // the worker and the timer read its state.
            scanForm = new ScanForm(this);
            SetDSLoadding();

            bgdWork.DoWork += new DoWorkEventHandler(bgdWork_DoWork);
            bgdWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgdWork_CompleteWork);
            // The form itself is passed as the worker argument, but DoWork reads its fields
            // directly and does not use e.Argument.
            bgdWork.RunWorkerAsync(this);
            // Reading Handle forces the window handle to be created here on the UI thread; Start
            // requests later need this value to bring the window forward.
            windowHandle = this.Handle;
        }

        #region ui relate

        protected override void lblClose_Click(object sender, EventArgs e)
        {
            // Scanner settings are saved before Environment.Exit, because Exit ends the process
            // without running further form code.
            scanForm.SaveScannerSetting();
            Environment.Exit(0);
        }

        private void lblScanBtn_Click(object sender, EventArgs e)
        {
        }

        private void lblSettingBtn_Click(object sender, EventArgs e)
        {
            // Settings open only while the driver is READY or after a SUCCESS scan; in loading,
            // scanning or uploading states the click does nothing.
            if (scanForm.scanStatEnum==ScanStatEnum.READY || scanForm.scanStatEnum == ScanStatEnum.SUCCESS)
            {
                MessageBox.Show("打开扫描仪设置耗时较长，请稍等");
                scanForm.OpenScannerSetting();
            }
            else if (scanForm.scanStatEnum == ScanStatEnum.FAIL)
            {
                MessageBox.Show("驱动加载失败，请检查扫描仪后重启程序再试");
            }
        }

        private void lblLogBtn_Click(object sender, EventArgs e)
        {
            // The new form receives this form and this one is hidden, so only one of the two
            // windows is shown at a time.
            LogForm form = new LogForm(this);
            form.StartPosition = FormStartPosition.CenterParent;

            this.Hide();
            form.Show();
        }

        private void lblHistoryBtn_Click(object sender, EventArgs e)
        {
            HistoryForm form = new HistoryForm(this);
            form.StartPosition = FormStartPosition.CenterParent;

            this.Hide();
            form.Show();
        }

        /// <summary>
        /// Runs every second from construction, because the designer enables the timer with a 1000
        /// ms interval, and it runs on the UI thread.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            QueryScannerModel result = scanForm.QueryScannerStatus();

            string text = "";
            // workStatus arrives as a string and must match a ScanStatEnum name exactly, or
            // Enum.Parse throws.
            ScanStatEnum workStatus = (ScanStatEnum)Enum.Parse(typeof(ScanStatEnum), result.workStatus);
            switch (workStatus)
            {
                case ScanStatEnum.READY:
                    text = "驱动加载成功";
                    break;
                case ScanStatEnum.SCANNING:
                    text = "扫描中";
                    break;
                case ScanStatEnum.UPLOADDING:
                    text = "上传中";
                    break;
                case ScanStatEnum.SUCCESS:
                    text = "扫描成功";
                    break;
                case ScanStatEnum.FAIL:
                    text = "扫描失败";
                    break;
                default:
                    text = "驱动加载中";
                    break;
            }
            // 驱动加载失败 stays on the label until a batch has been started
            if (workStatus != ScanStatEnum.FAIL || result.batchNo != null)
            {
                lblScanBtn.Text = text;
            }

            // Counts are refreshed only while a batch is active or finished; in other states the
            // labels keep their last text.
            if (workStatus==ScanStatEnum.SCANNING || workStatus == ScanStatEnum.UPLOADDING || workStatus == ScanStatEnum.SUCCESS)
            {
                lblScanCount.Text = "本次扫描数：" + result.totalCount.ToString() + " 张";
                lblUploadSuccessCount.Text = "上传成功数：" + result.successCount.ToString() + " 张";
                lblUploadFailCount.Text = "上传失败数：" + result.failCount.ToString() + " 张";
            }
        }
        #endregion

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ending the process here also stops the foreground listener thread, which would
            // otherwise keep the application alive after the window closes.
            Environment.Exit(0);
        }

        private void bgdWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // Anonymous authentication means a request is accepted on the listener without
            // credentials; the only filtering is the Origin and body checks below.
            var httpListener = new HttpListener
            {
                AuthenticationSchemes = AuthenticationSchemes.Anonymous
            };
            httpListener.Prefixes.Add(listenerUrl);
            httpListener.Start();

            // A plain Thread is a foreground thread by default and its loop never exits, which is
            // why both close paths use Environment.Exit.
            var t = new Thread(() =>
            {
                while (true)
                {
                    // A fresh result per request ensures that no message, data or success flag
                    // from the previous request leaks into this one; it starts as a failure with
                    // success false.
                    var result = new RequestResult<ProcessorResultCamelCase>
                    {
                        body = new ProcessorResultCamelCase { success = false },
                        status = new AuthStatus { returnCode = "200" },
                        ok = true
                    };

                    // GetContext blocks until a request arrives, so each iteration handles exactly
                    // one request, in arrival order.
                    var httpListenerContext = httpListener.GetContext();
                    var stream = httpListenerContext.Request.InputStream;
                    var streamReader = new StreamReader(stream, Encoding.UTF8);
                    var reqBody = streamReader.ReadToEnd();

                    LogHelper.WriteLogs(LogTypeEnum.INFO, "---------------------接到HTTP请求-----------------------");
                    // The body is logged only after MaskToken, so tokens in the Start parameters
                    // do not reach the log in clear.
                    LogHelper.WriteLogs(LogTypeEnum.INFO, "请求参数：" + MaskToken(reqBody));

                    string origin = httpListenerContext.Request.Headers["Origin"];
                    // A request with no Origin header passes this check; only a present but
                    // different origin is rejected.
                    if (origin != null && !origin.Equals(allowOrigin))
                    {
                        result.body.message = "请求来源不被允许";

                        LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message + "：" + origin);

                        ResponseHttpListener(httpListenerContext, result);
                        continue;
                    }

                    if (string.IsNullOrEmpty(reqBody))
                    {
                        result.body.message = "未接收到请求数据";

                        LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);

                        ResponseHttpListener(httpListenerContext, result);
                        continue;
                    }

                    ListenerRequestModel request = null;
                    try
                    {
                        // Malformed JSON is swallowed and leaves request null, which the next
                        // check reports as a format error.
                        request = JsonConvert.DeserializeObject<ListenerRequestModel>(reqBody);
                    }
                    catch (JsonException)
                    {
                    }
                    if (request == null || string.IsNullOrEmpty(request.funcModule))
                    {
                        result.body.message = "请求参数格式错误";

                        LogHelper.WriteLogs(LogTypeEnum.INFO,  result.body.message);

                        ResponseHttpListener(httpListenerContext, result);
                        continue;
                    }

                    // The exact, case-sensitive name check guarantees that the Enum.Parse below
                    // cannot throw; for example, "start" is rejected here instead of failing in
                    // Parse.
                    if (!request.funcModule.Equals(FuncModulEnum.Start.ToString()) && !request.funcModule.Equals(FuncModulEnum.Stop.ToString()) && !request.funcModule.Equals(FuncModulEnum.Query.ToString()))
                    {
                        result.body.message = "请求参数功能模块不正确";
                        ResponseHttpListener(httpListenerContext, result);

                        LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);

                        continue;
                    }
                    FuncModulEnum funcModule = (FuncModulEnum)Enum.Parse(typeof(FuncModulEnum), request.funcModule);

                    LogHelper.WriteLogs(LogTypeEnum.INFO, "请求操作员：" + request.operName + "，请求操作：" + funcModule.ToString());

                    switch (funcModule)
                    {
                        //开始扫描
                        case FuncModulEnum.Start:
                            //驱动加载失败
                            if (scanForm.scanStatEnum == ScanStatEnum.FAIL)
                            {
                                result.body.message = "加载扫描仪驱动失败";
                                LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);
                                break;
                            }
                            //驱动已加载可以扫描
                            if (scanForm.scanStatEnum == ScanStatEnum.READY || scanForm.scanStatEnum == ScanStatEnum.SUCCESS)
                            {
                                // funcParam is deserialized a second time from its ToString form
                                // into StartScannerModel; token and uploadUrl are required, while
                                // keyPrefix may be empty.
                                if (request.funcParam==null)
                                {
                                    result.body.message = "请求启动扫描仪参数错误";
                                    LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);
                                    break;
                                }
                                StartScannerModel startModel = null;
                                try
                                {
                                    startModel = JsonConvert.DeserializeObject<StartScannerModel>(request.funcParam.ToString());
                                }
                                catch (JsonException)
                                {
                                }
                                if (startModel == null || string.IsNullOrEmpty(startModel.token) || string.IsNullOrEmpty(startModel.uploadUrl) )
                                {
                                    result.body.message = "请求启动扫描仪参数错误";
                                    LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);
                                    break;
                                }

                                scanForm.StartScanner(startModel.keyPrefix, startModel.token, startModel.uploadUrl);

                                result.body.success = true;
                                //启动定时器，循环查询扫描状态；窗体和定时器只在界面线程上改
                                this.Invoke(new Action(() =>
                                {
                                    timer.Start();
                                    if (windowHandle != GetForegroundWindow())
                                    {
                                        SetForegroundWindow(windowHandle);
                                        this.WindowState = FormWindowState.Normal;
                                    }
                                }));

                                LogHelper.WriteLogs(LogTypeEnum.INFO, "已发送启动扫描仪指令");
                            }
                            else if (scanForm.scanStatEnum == ScanStatEnum.SCANNING)
                            {
                                result.body.message = "扫描仪正在扫描中";
                                LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);
                            }
                            else
                            {
                                // Every remaining state falls here, including UPLOADDING and the
                                // states before the driver finishes loading.
                                result.body.message = "扫描仪驱动加载中";
                                LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);
                            }
                            break;
                        //停止扫描
                        case FuncModulEnum.Stop:
                            // Stop is accepted only in SCANNING or SUCCESS; any other state gets a
                            // failure message with success still false.
                            if (scanForm.scanStatEnum != ScanStatEnum.SCANNING && scanForm.scanStatEnum != ScanStatEnum.SUCCESS)
                            {
                                result.body.message = "当前扫描仪不是扫描中状态";

                                LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);

                                break;
                            }
                            scanForm.StopScanner();
                            result.body.success = true;
                            result.body.message = "已发送停止扫描仪指令";
                            LogHelper.WriteLogs(LogTypeEnum.INFO, result.body.message);

                            break;

                        //查询扫描仪状态
                        case FuncModulEnum.Query:
                            // The same status object the timer displays is returned to the caller
                            // as body.data.
                            var queryResult= scanForm.QueryScannerStatus();
                            result.body.success = true;
                            result.body.data = queryResult;

                            LogHelper.WriteLogs(LogTypeEnum.INFO, "查询扫描仪状态：" + JsonConvert.SerializeObject(queryResult));

                            break;

                    }

                    LogHelper.WriteLogs(LogTypeEnum.INFO, "---------------------HTTP请求处理完毕-----------------------");

                    // Every path that reaches the end of the switch, including a failed Start,
                    // answers here; the early rejections answer and continue before reaching it.
                    ResponseHttpListener(httpListenerContext, result);
                }
            });
            t.Start();

            // InitDS runs on the worker thread after the listener is already running, so Query
            // requests can report the loading state while the driver loads.
            if (scanForm.scanStatEnum != ScanStatEnum.FAIL)
            {
                scanForm.InitDS();
            }
        }

        /// <summary>
        /// Replaces the value of any key ending in token, in any letter case, with ***, also when
        /// the JSON is escaped inside a string. For example, {"token":"abc"} becomes
        /// {"token":"***"}, and \"token\":\"abc\" becomes \"token\":\"***\". An empty or null body
        /// is returned unchanged.
        /// </summary>
        private static string MaskToken(string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                return body;
            }
            return Regex.Replace(body, "(token\\\\?\"\\s*:\\s*\\\\?\")[^\"\\\\]*", "$1***", RegexOptions.IgnoreCase);
        }

        private void bgdWork_CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork returns, that is, after InitDS finishes or
            // throws. Only READY counts as success, and every other status shows the failure look.
            if (e.Error != null)
            {
                LogHelper.WriteLogs(LogTypeEnum.ERROR, "启动失败：" + e.Error.Message);
                MessageBox.Show("启动失败：" + e.Error.Message);
            }
            else if (scanForm.scanStatEnum == ScanStatEnum.READY)
            {
                SetDSSuccess();
            }
            else
            {
                SetDSFail();
            }
        }

        /// <summary>
        /// Every reply uses HTTP 200, even for rejected requests; callers must read body.success
        /// and body.message to tell the outcomes apart.
        /// </summary>
        private void ResponseHttpListener(HttpListenerContext httpListenerContext, RequestResult<ProcessorResultCamelCase> result)
        {
            httpListenerContext.Response.StatusCode = (int)HttpStatusCode.OK;
            httpListenerContext.Response.ContentType = "application/json";
            httpListenerContext.Response.AddHeader("Access-Control-Allow-Origin", allowOrigin);
            httpListenerContext.Response.AddHeader("Access-Control-Allow-Headers", "authorization, content-type");
            // Disposing the writer closes the response output stream, and closing that stream is
            // what sends the response to the client.
            using (var writer = new StreamWriter(httpListenerContext.Response.OutputStream))
            {
                writer.WriteLine(JsonConvert.SerializeObject(result));
            };
        }

        /// <summary>
        /// Sets the three driver status looks of lblScanBtn; the timer later overwrites only its
        /// text, never its image or colour.
        /// </summary>
        public void SetDSSuccess()
        {
            lblScanBtn.Image = Properties.Resources.scan_btn;
            lblScanBtn.ForeColor = Color.FromArgb(237, 124, 124);
            lblScanBtn.Text = "驱动加载成功";
            lblDesc.Text = "驱动加载成功，如需更换驱动，请关闭程序后再打开";
        }

        public void SetDSLoadding()
        {
            lblScanBtn.Image = Properties.Resources.scan_btn_loadding;
            lblScanBtn.ForeColor = Color.FromArgb(143, 195, 31);
            lblScanBtn.Text = "驱动加载中";
        }

        public void SetDSFail()
        {
            lblScanBtn.Image = Properties.Resources.scan_btn_fail;
            lblScanBtn.ForeColor = Color.FromArgb(237, 124, 124);
            lblScanBtn.Text = "驱动加载失败";
            // The message box is modal, so the worker's completion handler stays here until the
            // user dismisses it.
            MessageBox.Show("扫描仪驱动加载失败，可能的原因有：\r\n 1、未安装扫描仪驱动 \r\n 2、未连接扫描仪 \r\n 3、未开通电源 \r\n 4、扫描仪被其他程序占用\r\n检查无误后，可点击票据中心按钮重新加载驱动");
        }

        /// <summary>
        /// Win32 calls used by the Start handler to raise the window when another window has focus.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls. lblTitle, lblMin and lblClose belong to BaseForm and are only
        /// adjusted here. Each SetChildIndex(…, 0) moves a control to the front, so the last one
        /// moved, lblDesc, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblLeftTitle = new Label();
            this.lblRightTitle = new Label();
            this.bgdWork = new BackgroundWorker();
            this.lblScanBtn = new Label();
            this.lblSettingBtn = new Label();
            this.lblLogBtn = new Label();
            this.lblHistoryBtn = new Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.lblScanCount = new Label();
            this.lblUploadSuccessCount = new Label();
            this.lblUploadFailCount = new Label();
            this.lblDesc = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("微软雅黑", 14F);
            this.lblTitle.Margin = new Padding(6, 0, 6, 0);
            this.lblTitle.Size = new Size(392, 50);
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.BackColor = Color.Transparent;
            this.lblLeftTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblLeftTitle.Location = new Point(5, 51);
            this.lblLeftTitle.Margin = new Padding(0);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new Size(210, 39);
            this.lblLeftTitle.TabIndex = 17;
            this.lblLeftTitle.Text = "扫描仪状态";
            this.lblLeftTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblRightTitle
            // 
            this.lblRightTitle.BackColor = Color.Transparent;
            this.lblRightTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblRightTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblRightTitle.Location = new Point(224, 51);
            this.lblRightTitle.Margin = new Padding(0);
            this.lblRightTitle.Name = "lblRightTitle";
            this.lblRightTitle.Size = new Size(426, 39);
            this.lblRightTitle.TabIndex = 18;
            this.lblRightTitle.Text = "操作中心";
            this.lblRightTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblScanBtn
            // 
            this.lblScanBtn.BackColor = Color.Transparent;
            this.lblScanBtn.Cursor = Cursors.Default;
            this.lblScanBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblScanBtn.ForeColor = Color.FromArgb(143, 195, 31);
            this.lblScanBtn.Image = Properties.Resources.scan_btn_loadding;
            this.lblScanBtn.ImageAlign = ContentAlignment.TopCenter;
            this.lblScanBtn.Location = new Point(58, 203);
            this.lblScanBtn.Name = "lblScanBtn";
            this.lblScanBtn.Padding = new Padding(0, 5, 0, 5);
            this.lblScanBtn.Size = new Size(100, 115);
            this.lblScanBtn.TabIndex = 19;
            this.lblScanBtn.Text = "驱动加载中";
            this.lblScanBtn.TextAlign = ContentAlignment.BottomCenter;
            this.lblScanBtn.Click += new EventHandler(this.lblScanBtn_Click);
            // 
            // lblSettingBtn
            // 
            this.lblSettingBtn.BackColor = Color.Transparent;
            this.lblSettingBtn.Cursor = Cursors.Hand;
            this.lblSettingBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSettingBtn.ForeColor = Color.FromArgb(130, 198, 237);
            this.lblSettingBtn.Image = Properties.Resources.upload_btn;
            this.lblSettingBtn.ImageAlign = ContentAlignment.TopCenter;
            this.lblSettingBtn.Location = new Point(278, 239);
            this.lblSettingBtn.Name = "lblSettingBtn";
            this.lblSettingBtn.Padding = new Padding(0, 5, 0, 5);
            this.lblSettingBtn.Size = new Size(100, 115);
            this.lblSettingBtn.TabIndex = 20;
            this.lblSettingBtn.Text = "扫描仪设置";
            this.lblSettingBtn.TextAlign = ContentAlignment.BottomCenter;
            this.lblSettingBtn.Click += new EventHandler(this.lblSettingBtn_Click);
            // 
            // lblLogBtn
            // 
            this.lblLogBtn.BackColor = Color.Transparent;
            this.lblLogBtn.Cursor = Cursors.Hand;
            this.lblLogBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblLogBtn.ForeColor = Color.FromArgb(130, 198, 237);
            this.lblLogBtn.Image = Properties.Resources.log_btn;
            this.lblLogBtn.ImageAlign = ContentAlignment.TopCenter;
            this.lblLogBtn.Location = new Point(490, 239);
            this.lblLogBtn.Name = "lblLogBtn";
            this.lblLogBtn.Padding = new Padding(0, 5, 0, 5);
            this.lblLogBtn.Size = new Size(100, 115);
            this.lblLogBtn.TabIndex = 22;
            this.lblLogBtn.Text = "操作日志";
            this.lblLogBtn.TextAlign = ContentAlignment.BottomCenter;
            this.lblLogBtn.Click += new EventHandler(this.lblLogBtn_Click);
            // 
            // lblHistoryBtn
            // 
            this.lblHistoryBtn.BackColor = Color.Transparent;
            this.lblHistoryBtn.Cursor = Cursors.Hand;
            this.lblHistoryBtn.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblHistoryBtn.ForeColor = Color.FromArgb(130, 198, 237);
            this.lblHistoryBtn.Image = Properties.Resources.history_btn;
            this.lblHistoryBtn.ImageAlign = ContentAlignment.TopCenter;
            this.lblHistoryBtn.Location = new Point(384, 239);
            this.lblHistoryBtn.Name = "lblHistoryBtn";
            this.lblHistoryBtn.Padding = new Padding(0, 5, 0, 5);
            this.lblHistoryBtn.Size = new Size(100, 115);
            this.lblHistoryBtn.TabIndex = 23;
            this.lblHistoryBtn.Text = "上传记录";
            this.lblHistoryBtn.TextAlign = ContentAlignment.BottomCenter;
            this.lblHistoryBtn.Click += new EventHandler(this.lblHistoryBtn_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // lblScanCount
            // 
            this.lblScanCount.BackColor = Color.Transparent;
            this.lblScanCount.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblScanCount.Location = new Point(282, 141);
            this.lblScanCount.Name = "lblScanCount";
            this.lblScanCount.Size = new Size(347, 20);
            this.lblScanCount.TabIndex = 25;
            this.lblScanCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUploadSuccessCount
            // 
            this.lblUploadSuccessCount.BackColor = Color.Transparent;
            this.lblUploadSuccessCount.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadSuccessCount.Location = new Point(282, 166);
            this.lblUploadSuccessCount.Name = "lblUploadSuccessCount";
            this.lblUploadSuccessCount.Size = new Size(350, 20);
            this.lblUploadSuccessCount.TabIndex = 26;
            this.lblUploadSuccessCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblUploadFailCount
            // 
            this.lblUploadFailCount.BackColor = Color.Transparent;
            this.lblUploadFailCount.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadFailCount.Location = new Point(282, 191);
            this.lblUploadFailCount.Name = "lblUploadFailCount";
            this.lblUploadFailCount.Size = new Size(350, 20);
            this.lblUploadFailCount.TabIndex = 27;
            this.lblUploadFailCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = Color.Transparent;
            this.lblDesc.Location = new Point(247, 379);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new Size(382, 25);
            this.lblDesc.TabIndex = 28;
            this.lblDesc.Text = "请选择驱动";
            this.lblDesc.TextAlign = ContentAlignment.TopCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.main_bg1;
            this.ClientSize = new Size(655, 494);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.lblUploadFailCount);
            this.Controls.Add(this.lblUploadSuccessCount);
            this.Controls.Add(this.lblScanCount);
            this.Controls.Add(this.lblHistoryBtn);
            this.Controls.Add(this.lblLogBtn);
            this.Controls.Add(this.lblSettingBtn);
            this.Controls.Add(this.lblScanBtn);
            this.Controls.Add(this.lblLeftTitle);
            this.Controls.Add(this.lblRightTitle);
            this.Margin = new Padding(6, 5, 6, 5);
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Controls.SetChildIndex(this.lblRightTitle, 0);
            this.Controls.SetChildIndex(this.lblLeftTitle, 0);
            this.Controls.SetChildIndex(this.lblScanBtn, 0);
            this.Controls.SetChildIndex(this.lblSettingBtn, 0);
            this.Controls.SetChildIndex(this.lblLogBtn, 0);
            this.Controls.SetChildIndex(this.lblHistoryBtn, 0);
            this.Controls.SetChildIndex(this.lblMin, 0);
            this.Controls.SetChildIndex(this.lblClose, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblScanCount, 0);
            this.Controls.SetChildIndex(this.lblUploadSuccessCount, 0);
            this.Controls.SetChildIndex(this.lblUploadFailCount, 0);
            this.Controls.SetChildIndex(this.lblDesc, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Label lblLeftTitle;
        private Label lblRightTitle;
        private BackgroundWorker bgdWork;
        private Label lblScanBtn;
        private Label lblSettingBtn;
        private Label lblLogBtn;
        private Label lblHistoryBtn;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, which is why the listener thread
        /// starts it through Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private Label lblScanCount;
        private Label lblUploadSuccessCount;
        private Label lblUploadFailCount;
        /// <summary>
        /// Public, unlike the other labels; SetDSSuccess replaces its designer text once the driver
        /// is ready.
        /// </summary>
        public Label lblDesc;
    }
}
