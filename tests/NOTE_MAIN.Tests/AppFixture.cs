/*
 * Shared xUnit fixture that starts the whole program for tests. It writes four blank 300 by 200
 * PNG pages into a temp feeder folder and points the scanner at it through SCANNER_FEEDER. It then
 * launches the upload server as a child process on a free loopback port, runs MainForm on its own
 * STA thread, and waits until Query reports READY. Tests drive the program over the listener's
 * JSON API through Post, Query, Start and RunBatch, and reach UI handlers and non-public fields by
 * reflection through Click, Call and Field, with OnUi marshalling onto the UI thread.
 * AppCollection shares one fixture instance across the test classes in the App collection.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using NOTE_MAIN.UserForm;
using Xunit;

namespace NOTE_MAIN.Tests
{
    /// <summary>
    /// The program as it runs: MainForm on its own UI thread with its listener, the scanner
    /// stand-in feeding from a folder of pages, and the upload stand-in on a free loopback port.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string Token = "test-token";
        public const int Pages = 4;

        public MainForm MainForm { get; private set; }
        public string Feeder { get; } = NewFolder("feeder");
        public string UploadFolder { get; } = NewFolder("uploaded");
        public string UploadUrl { get; }

        private readonly Process uploadServer;

        public AppFixture()
        {
            for (int i = 1; i <= Pages; i++)
            {
                using (var page = new Bitmap(300, 200))
                {
                    page.Save(Path.Combine(Feeder, "page" + i + ".png"), ImageFormat.Png);
                }
            }
            // The variable is set in this process before MainForm is created, because the source
            // reads it when it opens.
            Environment.SetEnvironmentVariable("SCANNER_FEEDER", Feeder);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // Port 0 makes the OS assign a free port, which is read here and then released for the
            // server to use.
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            UploadUrl = "http://127.0.0.1:" + port + "/";
            uploadServer = Process.Start(new ProcessStartInfo("dotnet",
                string.Format("\"{0}\" {1} {2} \"{3}\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadServer", "UploadServer.dll"), port, Token, UploadFolder))
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the startup line the server prints, so the process is known to be running
            // before the UI starts.
            uploadServer.StandardOutput.ReadLine();

            var created = new ManualResetEvent(false);
            // WinForms needs an STA thread with a message loop, and Application.Run keeps this one
            // pumping for Invoke calls. The event makes the constructor wait until MainForm is
            // assigned before using it.
            var ui = new Thread(() =>
            {
                MainForm = new MainForm();
                created.Set();
                Application.Run(MainForm);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            created.WaitOne();
            // The constructor returns only once the status is READY, or fails after WaitFor's
            // 30-second limit.
            WaitFor(() => Query()["workStatus"].ToString() == "READY");
        }

        public void Dispose()
        {
            // Only the server process is ended; the UI thread is a background thread.
            uploadServer.Kill();
        }

        public static string NewFolder(string name)
        {
            // A GUID in the name keeps the folders of separate runs apart.
            string path = Path.Combine(Path.GetTempPath(), "note_main_" + name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>POSTs a body to the listener as the web page does (from origin, if given) and returns the reply's body.</summary>
        public JObject Post(string body, string origin = null)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                if (origin != null)
                {
                    client.Headers["Origin"] = origin;
                }
                // The listener's URL comes from the app config. The reply's body property is
                // returned, so callers read success and data directly.
                return (JObject)JObject.Parse(client.UploadString(ConfigurationManager.AppSettings["ListenerUrl"], body))["body"];
            }
        }

        public JObject Query()
        {
            // Query's status is under body.data, holding workStatus, batchNo and the three counts.
            return (JObject)Post("{\"funcModule\":\"Query\"}")["data"];
        }

        public JObject Start(string token)
        {
            // The JSON is built by concatenation, so token and UploadUrl must not contain quotes
            // or backslashes.
            return Post("{\"funcModule\":\"Start\",\"funcParam\":{\"keyPrefix\":\"k/\",\"token\":\"" + token + "\",\"uploadUrl\":\"" + UploadUrl + "\"},\"operName\":\"a\"}");
        }

        /// <summary>Starts a batch and returns the Query data once it has finished.</summary>
        public JObject RunBatch(string token)
        {
            Assert.True((bool)Start(token)["success"]);
            JObject data = null;
            // The assignment inside the condition keeps the last Query result, which is the one
            // that showed SUCCESS.
            WaitFor(() => (data = Query())["workStatus"].ToString() == "SUCCESS");
            return data;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // Fails the test with "timed out" once the deadline passes; otherwise the
                // condition is polled every 100 ms.
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(100);
            }
        }

        public T OnUi<T>(Func<T> func)
        {
            // Invoke runs the delegate on the UI thread and blocks until it returns, because
            // WinForms controls must be touched from their own thread.
            return (T)MainForm.Invoke(func);
        }

        public void OnUi(Action action)
        {
            MainForm.Invoke(action);
        }

        /// <summary>Clicks a control of a form through its own handler, as the user's click does.</summary>
        public void Click(Form form, string handler)
        {
            OnUi(() => Call(form, handler, null, EventArgs.Empty));
        }

        /// <summary>Clicks where the handler shows a message box, and returns that box's text once closed.</summary>
        public string ClickForMessage(Form form, string handler)
        {
            // BeginInvoke is used because the handler blocks while its message box is open, and
            // Invoke would not return until the box closed. The box is therefore found and closed
            // from here instead.
            MainForm.BeginInvoke(new Action(() => Call(form, handler, null, EventArgs.Empty)));
            return CloseMessageBox();
        }

        public string CloseMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = OnUi(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox")))) != null);
            return OnUi(() =>
            {
                // The text is taken from the first non-empty private string field that differs
                // from the caption, so this depends on that box type's field layout.
                string text = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))
                    .FirstOrDefault(s => !string.IsNullOrEmpty(s) && s != box.Text);
                box.Close();
                return text;
            });
        }

        public T Open<T>(string handler) where T : Form
        {
            Click(MainForm, handler);
            // Returns the last form of type T in Application.OpenForms.
            return OnUi(() => Application.OpenForms.OfType<T>().Last());
        }

        public static object Call(object target, string method, params object[] args)
        {
            // A Type passed as the target means a static call: methods are looked up on that type
            // and invoked with no instance.
            var type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                // DeclaredOnly, together with the walk up BaseType, finds private handlers
                // declared on a base class, such as lblMin_Click on BaseForm, which GetMethod on
                // the derived type would miss.
                var info = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    // Parameterless methods get null arguments; otherwise args are passed as
                    // given, so their count must match the parameters.
                    return info.Invoke(target is Type ? null : target, info.GetParameters().Length == 0 ? null : args);
                }
            }
            throw new MissingMethodException(method);
        }

        public static T Field<T>(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                // The same base-class walk as Call, so fields such as BaseForm's lblTitle are
                // found from a derived form.
                var info = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (info != null)
                {
                    return (T)info.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
