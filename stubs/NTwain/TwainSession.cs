// Stand-in for NTwain's TwainSession and DataSource (the NTwain 3.x package is not served here and
// there is no scanner): one source, whose feeder is the folder named by the environment variable
// SCANNER_FEEDER; each image file in it is a page, taken in name order. Without that folder the
// source cannot open, as a scanner that is not connected.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NTwain.Data;
using NTwain.Triplets;

namespace NTwain
{
    public class TwainSession
    {
        private readonly TWIdentity appId;
        private DataSource source;

        public TwainSession(TWIdentity appId)
        {
            this.appId = appId;
        }

        /// <summary>Where the events are raised; null raises them on the transfer thread.</summary>
        public SynchronizationContext SynchronizationContext { get; set; }

        public bool IsDsmOpen { get; private set; }

        public event EventHandler<TransferReadyEventArgs> TransferReady;
        public event EventHandler<DataTransferredEventArgs> DataTransferred;
        public event EventHandler<TransferErrorEventArgs> TransferError;
        public event EventHandler SourceDisabled;

        public ReturnCode Open()
        {
            // In this stub, Open only checks that an identity was given. In NTwain, Open opens the
            // TWAIN data source manager, which fails where none is installed.
            IsDsmOpen = appId != null;
            return IsDsmOpen ? ReturnCode.Success : ReturnCode.Failure;
        }

        /// <summary>The stand-in has one source, so it is picked without a dialog.</summary>
        public DataSource ShowSourceSelector()
        {
            if (!IsDsmOpen)
            {
                return null;
            }
            return source ?? (source = new DataSource(this));
        }

        internal void Raise(Action action)
        {
            var context = SynchronizationContext;
            if (context == null)
            {
                action();
            }
            else
            {
                context.Send(_ => action(), null);
            }
        }

        internal void OnTransferReady(TransferReadyEventArgs e) { Raise(() => TransferReady?.Invoke(this, e)); }
        internal void OnDataTransferred(DataTransferredEventArgs e) { Raise(() => DataTransferred?.Invoke(this, e)); }
        internal void OnTransferError(TransferErrorEventArgs e) { Raise(() => TransferError?.Invoke(this, e)); }
        internal void OnSourceDisabled() { Raise(() => SourceDisabled?.Invoke(this, EventArgs.Empty)); }
    }

    public class DataSource
    {
        private const int PagePause = 500;
        private readonly TwainSession session;

        internal DataSource(TwainSession session)
        {
            this.session = session;
            DGControl = new DGControl(this);
        }

        /// <summary>
        /// The name is fixed in this stub; in NTwain it comes from the identity the source reports.
        /// </summary>
        public string Name { get { return "Folder Feeder Scanner"; } }

        public bool IsOpen { get; private set; }

        public DGControl DGControl { get; private set; }

        /// <summary>The one setting of this source, which is its custom DS data.</summary>
        internal int Resolution { get; set; } = 200;

        private static string FeederFolder
        {
            get { return Environment.GetEnvironmentVariable("SCANNER_FEEDER"); }
        }

        public ReturnCode Open()
        {
            IsOpen = !string.IsNullOrEmpty(FeederFolder) && Directory.Exists(FeederFolder);
            return IsOpen ? ReturnCode.Success : ReturnCode.Failure;
        }

        /// <summary>
        /// This stub ignores modal and windowHandle and shows its dialog modeless. NTwain passes
        /// both to the source's driver.
        /// </summary>
        public ReturnCode Enable(SourceEnableMode mode, bool modal, IntPtr windowHandle)
        {
            if (!IsOpen)
            {
                return ReturnCode.Failure;
            }
            if (mode == SourceEnableMode.ShowUIOnly)
            {
                var dialog = new SettingsDialog(Resolution);
                dialog.FormClosed += (s, e) =>
                {
                    if (dialog.Accepted)
                    {
                        Resolution = dialog.Resolution;
                    }
                    session.OnSourceDisabled();
                };
                dialog.Show();
                return ReturnCode.Success;
            }
            if (!Directory.Exists(FeederFolder))
            {
                return ReturnCode.Failure;
            }
            var pages = Directory.GetFiles(FeederFolder).OrderBy(p => p, StringComparer.Ordinal).ToList();
            new Thread(() => Feed(pages)) { IsBackground = true }.Start();
            return ReturnCode.Success;
        }

        private void Feed(System.Collections.Generic.List<string> pages)
        {
            foreach (var page in pages)
            {
                var ready = new TransferReadyEventArgs();
                session.OnTransferReady(ready);
                if (ready.CancelAll)
                {
                    break;
                }
                Thread.Sleep(PagePause);
                byte[] data;
                try
                {
                    data = File.ReadAllBytes(page);
                }
                catch (Exception ex)
                {
                    session.OnTransferError(new TransferErrorEventArgs(ex));
                    break;
                }
                session.OnDataTransferred(new DataTransferredEventArgs(data));
            }
            session.OnSourceDisabled();
        }

        internal byte[] GetSettings()
        {
            return Encoding.ASCII.GetBytes(Resolution.ToString());
        }

        internal bool SetSettings(byte[] data)
        {
            int value;
            if (!int.TryParse(Encoding.ASCII.GetString(data), out value))
            {
                return false;
            }
            Resolution = value;
            return true;
        }
    }

    public class TransferReadyEventArgs : EventArgs
    {
        public bool CancelAll { get; set; }
    }

    public class DataTransferredEventArgs : EventArgs
    {
        private readonly byte[] data;

        internal DataTransferredEventArgs(byte[] data)
        {
            this.data = data;
        }

        public Stream GetNativeImageStream()
        {
            return new MemoryStream(data, false);
        }
    }

    public class TransferErrorEventArgs : EventArgs
    {
        internal TransferErrorEventArgs(Exception error)
        {
            Exception = error;
            ReturnCode = ReturnCode.Failure;
        }

        public Exception Exception { get; private set; }

        public ReturnCode ReturnCode { get; private set; }
    }

    /// <summary>Memory handles as the data source manager gives them; here plain global memory.</summary>
    public interface IMemoryManager
    {
        IntPtr Allocate(uint size);
        void Free(IntPtr handle);
        IntPtr Lock(IntPtr handle);
        void Unlock(IntPtr handle);
    }

    public class PlatformInfo
    {
        private class GlobalMemory : IMemoryManager
        {
            public IntPtr Allocate(uint size) { return Marshal.AllocHGlobal((int)size); }
            public void Free(IntPtr handle) { Marshal.FreeHGlobal(handle); }
            /// <summary>
            /// Here Lock hands back the handle and Unlock does nothing. On Windows, NTwain locks a
            /// movable global memory handle to get a pointer.
            /// </summary>
            public IntPtr Lock(IntPtr handle) { return handle; }
            public void Unlock(IntPtr handle) { }
        }

        public static PlatformInfo Current { get; } = new PlatformInfo();

        public IMemoryManager MemoryManager { get; } = new GlobalMemory();
    }
}

namespace NTwain.Triplets
{
    public class DGControl
    {
        internal DGControl(DataSource source)
        {
            CustomDSData = new CustomDSData(source);
        }

        public CustomDSData CustomDSData { get; private set; }
    }

    /// <summary>Reads and writes the source's settings as one block.</summary>
    public class CustomDSData
    {
        private readonly DataSource source;

        internal CustomDSData(DataSource source)
        {
            this.source = source;
        }

        public ReturnCode Get(out TWCustomDSData customData)
        {
            var bytes = source.GetSettings();
            var handle = PlatformInfo.Current.MemoryManager.Allocate((uint)bytes.Length);
            Marshal.Copy(bytes, 0, handle, bytes.Length);
            customData = new TWCustomDSData { InfoLength = (uint)bytes.Length, hData = handle };
            // Always succeeds in this stub, whereas NTwain reports failure from sources that do
            // not support custom data.
            return ReturnCode.Success;
        }

        public ReturnCode Set(TWCustomDSData customData)
        {
            var bytes = new byte[customData.InfoLength];
            Marshal.Copy(customData.hData, bytes, 0, bytes.Length);
            return source.IsOpen && source.SetSettings(bytes) ? ReturnCode.Success : ReturnCode.Failure;
        }
    }
}
