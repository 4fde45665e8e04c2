/*
 * Checks how the main window and ScanForm load the scanner driver, report a failed driver load or
 * a failed start, and keep a changed scanner setting for a fresh ScanForm. The SCANNER_FEEDER
 * environment variable decides whether a scanner is found, so it is cleared and put back around
 * the failure case. Controls are read through app.OnUi and AppFixture.Field, and message box texts
 * come from ClickForMessage and CloseMessageBox.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NOTE_MAIN.Model;
using NOTE_MAIN.UserForm;
using Xunit;

namespace NOTE_MAIN.Tests
{
    /// <summary>Loading the scanner driver and its settings.</summary>
    [Collection("App")]
    public class ScannerTests
    {
        private readonly AppFixture app;

        public ScannerTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Reads the scan button label on the UI thread.
        /// </summary>
        private string ScanLabel()
        {
            return app.OnUi(() => AppFixture.Field<Label>(app.MainForm, "lblScanBtn").Text);
        }

        [Fact]
        public void TheDriverLoadsAtStart()
        {
            // The description label is polled until it shows the loaded-driver text, since loading
            // may finish after the window appears.
            AppFixture.WaitFor(() => app.OnUi(() => app.MainForm.lblDesc.Text) == "驱动加载成功，如需更换驱动，请关闭程序后再打开");
            Assert.False(string.IsNullOrEmpty(app.MainForm.selectedScannerName));
        }

        [Fact]
        public void WithoutAScannerTheDriverFailsToLoad()
        {
            string feeder = Environment.GetEnvironmentVariable("SCANNER_FEEDER");
            Environment.SetEnvironmentVariable("SCANNER_FEEDER", null);
            try
            {
                // The ScanForm is built on the UI thread, while InitDS runs on the test thread and
                // must end in FAIL with no feeder configured.
                var scanForm = app.OnUi(() => new ScanForm(app.MainForm));
                scanForm.InitDS();
                Assert.Equal(ScanStatEnum.FAIL, scanForm.scanStatEnum);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SCANNER_FEEDER", feeder);
            }

            // SetDSFail is invoked on the main window and its message box text returned; the scan
            // label must then show the failed-load text.
            Assert.StartsWith("扫描仪驱动加载失败", app.ClickForMessage(app.MainForm, "SetDSFail"));
            Assert.Equal("驱动加载失败", ScanLabel());
        }

        [Fact]
        public void AListenerThatCannotStartIsReportedAndLogged()
        {
            // Creating another MainForm must report a failed start both in a message box and in
            // today's ERROR log.
            app.OnUi(() => new MainForm());

            Assert.StartsWith("启动失败：", app.CloseMessageBox());
            Assert.Contains("启动失败：", NOTE_MAIN.Utils.LogHelper.GetLogContent(LogTypeEnum.ERROR, DateTime.Now));
        }

        private Form SettingsWindow()
        {
            Form dialog = null;
            // Polls the open forms on the UI thread until the settings dialog appears, since it
            // opens after the click returns.
            AppFixture.WaitFor(() => (dialog = app.OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "SettingsDialog"))) != null);
            return dialog;
        }

        [Fact]
        public void AChangedSettingIsSavedAndRestoredAtTheNextStart()
        {
            Assert.Equal("打开扫描仪设置耗时较长，请稍等", app.ClickForMessage(app.MainForm, "lblSettingBtn_Click"));
            var dialog = SettingsWindow();
            // Picks whichever of 300 and 600 differs from the current resolution: 600 becomes 300,
            // anything else becomes 600, so the saved value is a real change.
            decimal changed = app.OnUi(() => ((NumericUpDown)dialog.Controls["resolution"]).Value) == 600 ? 300 : 600;
            app.OnUi(() =>
            {
                ((NumericUpDown)dialog.Controls["resolution"]).Value = changed;
                ((Button)dialog.Controls["ok"]).PerformClick();
            });
            // The shared ScanForm saves the setting; a fresh ScanForm then plays the next start
            // and must reopen the settings with the changed value.
            AppFixture.Field<ScanForm>(app.MainForm, "scanForm").SaveScannerSetting();

            var restarted = app.OnUi(() => new ScanForm(app.MainForm));
            restarted.InitDS();
            restarted.OpenScannerSetting();
            dialog = SettingsWindow();
            Assert.Equal(changed, app.OnUi(() => ((NumericUpDown)dialog.Controls["resolution"]).Value));
            app.OnUi(() => dialog.Close());
        }
    }
}
