/*
 * Starts the Windows Forms app once per executable path. It first routes UI-thread and other
 * unhandled exceptions to handlers that log them, then looks for another process with the same
 * name and main module path. If none exists it runs the main form; otherwise it shows and focuses
 * that process's main window, and this process ends when Main returns. Every error path formats
 * its text through GetExceptionMsg before writing it with LogHelper as ERROR.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using NOTE_MAIN.Model;
using NOTE_MAIN.Utils;

namespace NOTE_MAIN
{
    static class Program
    {
        #region 当前实例运行处理
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        [STAThread]
        static void Main()
        {
            #region 增加捕捉全局异常
            try
            {
                // This mode can only be set before any window exists, so it must stay ahead of
                // creating the form.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                // Errors from other threads are logged here, but the runtime still ends the
                // process afterwards.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                #endregion
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                var instance = RunningInstance();
                if (instance == null)   // first instance
                {
                    Application.Run(new UserForm.MainForm());
                }
                else
                {
                    HandleRunningInstance(instance);
                }
            }
            catch (Exception ex)
            {

                // Failures during startup land here; the empty fallback text is not used because
                // an exception is always passed.
                string msg = GetExceptionMsg(ex, string.Empty);
                LogHelper.WriteLogs(LogTypeEnum.ERROR, msg);
            }
        }

        #region 捕捉UI线程异常
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string msg = GetExceptionMsg(e.Exception, e.ToString());
            LogHelper.WriteLogs(LogTypeEnum.ERROR, msg);
        }
        #endregion

        #region 捕捉非UI线程异常
        ///
        /// 捕捉系统级全局异常处理
        ///
        /// 事件源对象
        /// 异常参数
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object; when it is not an Exception the cast yields null
            // and the args' text is logged instead.
            string msg = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            LogHelper.WriteLogs(LogTypeEnum.ERROR, msg);
        }
        #endregion

        #region 获取异常信息文本，用于站点的日志记录
        /// <summary>
        /// Frames the entry with star lines and the local time; backStr is used only when ex is
        /// null.
        /// </summary>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("****************************异常文本****************************");
            sb.AppendLine("【出现时间】：" + DateTime.Now.ToString());
            if (ex != null)
            {
                sb.AppendLine("【异常类型】：" + ex.GetType().Name);
                sb.AppendLine("【异常信息】：" + ex.Message);
                sb.AppendLine("【堆栈调用】：" + ex.StackTrace);
            }
            else
            {
                sb.AppendLine("【未处理异常】：" + backStr);
            }
            sb.AppendLine("***************************************************************");
            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// 查找当前并实例运行中的进程
        /// </summary>
        /// <returns></returns>
        private static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Each other same-named process is also matched on its main module path, so copies run
            // from different folders are not treated as one. Forward slashes in the assembly
            // location become backslashes before the exact comparison.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //遍历与当前进程名称相同的进程列表 
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程 
                if (process.Id != current.Id)
                {
                    //保证要打开的进程同已经存在的进程来自同一文件路径 
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName)
                    {
                        //返回已经存在的进程 
                        return process;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 处理当前已使用中的实例
        /// </summary>
        /// <param name="instance"></param>
        private static void HandleRunningInstance(Process instance)
        {
            // The show request is posted asynchronously, so this call does not wait on the other
            // process's window.
            ShowWindowAsync(instance.MainWindowHandle, 1); //调用api函数，正常显示窗口
            SetForegroundWindow(instance.MainWindowHandle); //将窗口放置最前端。
        }
    }
}
