/*
 * Hidden form that owns the TWAIN session and runs one scan batch at a time. The constructor opens
 * the data source manager, InitDS picks and opens a source and reapplies its saved settings, and
 * StartScanner enables that source without UI. Each transferred page is saved as a JPEG in the
 * batch's Process folder. When the source reports it is disabled while the state is SCANNING, a
 * background thread uploads the files in name order, and UploadHelper moves each one to Success or
 * Fail. scanStatEnum and the three counters are the shared state that QueryScannerStatus reads,
 * and StopScanner sets a flag that is checked before each page.
 */
using NOTE_MAIN.Model;
using NOTE_MAIN.Model.HttpListener;
using NOTE_MAIN.Utils;
using NTwain;
using NTwain.Data;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace NOTE_MAIN.UserForm
{
    /// <summary>
    /// 扫描仪会话所在的隐藏窗体（TWAIN 需要窗口）
    /// </summary>
    public class ScanForm : Form
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        private MainForm mainForm;

        private TwainSession session;

        private DataSource source;

        public ScanStatEnum scanStatEnum { get; set; }

        private string batchNo;
        private DateTime batchTime;
        private int totalCount;
        private int successCount;
        private int failCount;

        private string keyPrefix;
        private string token;
        private string uploadUrl;

        private volatile bool stopScan;

        public ScanForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            this.ShowInTaskbar = false;
            // 不显示，只建句柄：扫描仪的调用都经由这个窗体的线程
            this.CreateHandle();

            scanStatEnum = ScanStatEnum.INITTINGDSM;
            session = new TwainSession(TWIdentity.CreateFromAssembly(DataGroups.Image, Assembly.GetExecutingAssembly()));
            // Session events are marshalled through the synchronization context of the thread
            // running this constructor, so the handlers below run on that thread.
            session.SynchronizationContext = SynchronizationContext.Current;
            session.TransferReady += session_TransferReady;
            session.DataTransferred += session_DataTransferred;
            session.TransferError += session_TransferError;
            session.SourceDisabled += session_SourceDisabled;
            if (session.Open() == ReturnCode.Success)
            {
                scanStatEnum = ScanStatEnum.DSMINITED;
            }
            else
            {
                scanStatEnum = ScanStatEnum.FAIL;
                LogHelper.WriteLogs(LogTypeEnum.INFO, "扫描仪驱动管理器加载失败");
            }
        }

        /// <summary>
        /// 选择并打开扫描仪源，恢复其保存的设置
        /// </summary>
        public void InitDS()
        {
            // Invoke runs the body on the form's thread and blocks until it finishes, so when
            // InitDS returns the state is already READY or FAIL.
            this.Invoke(new Action(() =>
            {
                scanStatEnum = ScanStatEnum.INITTINGDS;
                source = session.ShowSourceSelector();
                if (source == null)
                {
                    scanStatEnum = ScanStatEnum.FAIL;
                    LogHelper.WriteLogs(LogTypeEnum.INFO, "未选择扫描仪");
                    return;
                }
                // The name is passed to the main form before Open is tried, so it is set even when
                // opening then fails.
                mainForm.selectedScannerName = source.Name;
                if (source.Open() != ReturnCode.Success)
                {
                    scanStatEnum = ScanStatEnum.FAIL;
                    LogHelper.WriteLogs(LogTypeEnum.INFO, "扫描仪打开失败：" + source.Name);
                    return;
                }
                // Saved settings are applied only after a successful open, and the state becomes
                // READY whatever Set returns.
                LoadScannerSetting();
                scanStatEnum = ScanStatEnum.READY;
                LogHelper.WriteLogs(LogTypeEnum.INFO, "扫描仪驱动加载成功：" + source.Name);
            }));
        }

        /// <summary>
        /// 只打开扫描仪自己的设置窗口
        /// </summary>
        public void OpenScannerSetting()
        {
            // Changes made in this window reach disk only when SaveScannerSetting is called
            // afterwards.
            this.Invoke(new Action(() => source.Enable(SourceEnableMode.ShowUIOnly, true, this.Handle)));
        }

        /// <summary>
        /// 保存扫描仪设置到程序目录，每个扫描仪一个文件
        /// </summary>
        public void SaveScannerSetting()
        {
            // This check runs on the calling thread, before the Invoke. With no open source,
            // nothing is written.
            if (source == null || !source.IsOpen)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
                TWCustomDSData customData;
                // If Get fails, the method returns without writing, and any earlier settings file
                // stays as it was.
                if (source.DGControl.CustomDSData.Get(out customData) != ReturnCode.Success)
                {
                    return;
                }
                var memoryManager = PlatformInfo.Current.MemoryManager;
                byte[] data = new byte[customData.InfoLength];
                // The block is locked to get a pointer, InfoLength bytes are copied out, and then
                // it is unlocked and freed here. This method owns the memory once Get has handed
                // it back.
                Marshal.Copy(memoryManager.Lock(customData.hData), data, 0, data.Length);
                memoryManager.Unlock(customData.hData);
                memoryManager.Free(customData.hData);
                File.WriteAllBytes(GetSettingFile(), data);
                LogHelper.WriteLogs(LogTypeEnum.INFO, "已保存扫描仪设置：" + source.Name);
            }));
        }

        /// <summary>
        /// Runs inside InitDS's Invoke after the source has opened. It copies the file into newly
        /// allocated memory and passes that to Set. The block is freed as soon as Set returns, so
        /// Set must already have copied what it needs.
        /// </summary>
        private void LoadScannerSetting()
        {
            string settingFile = GetSettingFile();
            if (!File.Exists(settingFile))
            {
                return;
            }
            byte[] data = File.ReadAllBytes(settingFile);
            var memoryManager = PlatformInfo.Current.MemoryManager;
            IntPtr handle = memoryManager.Allocate((uint)data.Length);
            Marshal.Copy(data, 0, memoryManager.Lock(handle), data.Length);
            memoryManager.Unlock(handle);
            source.DGControl.CustomDSData.Set(new TWCustomDSData { InfoLength = (uint)data.Length, hData = handle });
            memoryManager.Free(handle);
        }

        private string GetSettingFile()
        {
            // Splitting on invalid file-name characters and joining with underscores makes the
            // name usable as a file name. For example, "A/B:C" becomes "A_B_C", and two invalid
            // characters in a row give two underscores.
            string name = string.Join("_", source.Name.Split(Path.GetInvalidFileNameChars()));
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dsdata");
        }

        /// <summary>
        /// 新批次：扫描进纸器里的每一页，然后逐张上传
        /// </summary>
        public void StartScanner(string keyPrefix, string token, string uploadUrl)
        {
            this.keyPrefix = keyPrefix;
            this.token = token;
            this.uploadUrl = uploadUrl;
            batchTime = DateTime.Now;
            // The 17-digit millisecond timestamp gives distinct batch numbers to batches started
            // in different milliseconds, and it makes folder names sort by start time.
            batchNo = batchTime.ToString("yyyyMMddHHmmssfff");
            // Per-batch values are set here on the caller's thread before the source is enabled,
            // because the transfer handlers and UploadBatch read them later.
            totalCount = 0;
            successCount = 0;
            failCount = 0;
            stopScan = false;
            scanStatEnum = ScanStatEnum.SCANNING;
            LogHelper.WriteLogs(LogTypeEnum.INFO, "开始扫描，批次号：" + batchNo);

            // BeginInvoke returns at once, so StartScanner does not wait for Enable. A failed
            // start shows up only later, as FAIL in the status.
            this.BeginInvoke(new Action(() =>
            {
                if (source.Enable(SourceEnableMode.NoUI, false, this.Handle) != ReturnCode.Success)
                {
                    scanStatEnum = ScanStatEnum.FAIL;
                    LogHelper.WriteLogs(LogTypeEnum.INFO, "启动扫描失败，批次号：" + batchNo);
                }
            }));
        }

        /// <summary>
        /// 当前页之后停止进纸
        /// </summary>
        public void StopScanner()
        {
            // The flag is volatile so that a value set from another thread is seen by the
            // transfer-ready handler.
            stopScan = true;
        }

        public QueryScannerModel QueryScannerStatus()
        {
            return new QueryScannerModel
            {
                workStatus = scanStatEnum.ToString(),
                batchNo = batchNo,
                totalCount = totalCount,
                successCount = successCount,
                failCount = failCount
            };
        }

        private void session_TransferReady(object sender, TransferReadyEventArgs e)
        {
            // Setting CancelAll to true stops any further transfers.
            e.CancelAll = stopScan;
        }

        private void session_DataTransferred(object sender, DataTransferredEventArgs e)
        {
            using (var stream = e.GetNativeImageStream())
            using (var image = Image.FromStream(stream))
            {
                // The file name is the batch number plus a three-digit, one-based page index. For
                // example, when totalCount is 2, the page is saved as B_003.jpg in batch B. The
                // padding keeps ordinal name order equal to page order up to 999 pages, and pages
                // are saved as JPEG whatever their native format.
                string fileName = string.Format("{0}_{1:D3}.jpg", batchNo, totalCount + 1);
                image.Save(Path.Combine(UploadHelper.GetBatchDir(batchTime, UploadStatEnum.Process, batchNo), fileName), ImageFormat.Jpeg);
            }
            // The count goes up only after the save, so totalCount matches the files written.
            totalCount++;
        }

        private void session_TransferError(object sender, TransferErrorEventArgs e)
        {
            // Because the state is no longer SCANNING, the later SourceDisabled returns early, and
            // the pages already saved stay in the Process folder without being uploaded.
            scanStatEnum = ScanStatEnum.FAIL;
            LogHelper.WriteLogs(LogTypeEnum.ERROR, "扫描出错，批次号：" + batchNo + "，" + (e.Exception != null ? e.Exception.Message : e.ReturnCode.ToString()));
        }

        private void session_SourceDisabled(object sender, EventArgs e)
        {
            // 设置窗口关闭时也会到这里，只有扫描中的批次才上传
            if (scanStatEnum != ScanStatEnum.SCANNING)
            {
                return;
            }
            // The state moves to UPLOADDING before the thread starts, so a second SourceDisabled
            // for this batch returns at the check above.
            scanStatEnum = ScanStatEnum.UPLOADDING;
            LogHelper.WriteLogs(LogTypeEnum.INFO, "扫描完成，批次号：" + batchNo + "，共 " + totalCount + " 张，开始上传");
            // The upload runs on a background thread so that this handler returns at once. If the
            // upload is still running when the process exits, the thread does not keep it alive.
            new Thread(UploadBatch) { IsBackground = true }.Start();
        }

        private void UploadBatch()
        {
            string batchDir = UploadHelper.GetBatchDir(batchTime, UploadStatEnum.Process, batchNo);
            // The ordinal sort follows the zero-padded page numbers, so pages upload in scan
            // order. Upload moves each file out of this folder whether it succeeds or fails.
            foreach (var filePath in Directory.GetFiles(batchDir).OrderBy(p => p, StringComparer.Ordinal))
            {
                if (UploadHelper.Upload(filePath, batchTime, batchNo, keyPrefix, token, uploadUrl))
                {
                    successCount++;
                }
                else
                {
                    failCount++;
                }
            }
            // A non-recursive Delete needs the folder to be empty, which holds once every file has
            // been moved. A batch with no pages deletes its empty folder too.
            Directory.Delete(batchDir);
            // SUCCESS means the batch finished uploading, even if every file failed. The success
            // and fail counts tell those cases apart.
            scanStatEnum = ScanStatEnum.SUCCESS;
            LogHelper.WriteLogs(LogTypeEnum.INFO, "上传完成，批次号：" + batchNo + "，成功 " + successCount + " 张，失败 " + failCount + " 张");
        }
    }
}
