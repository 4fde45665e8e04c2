// Stand-in for NTwain.Data (the NTwain 3.x package is not served here): only the types that
// ScanForm uses, under the same names, so that the real package can take their place on Windows.
using System;
using System.Reflection;

namespace NTwain.Data
{
    public enum ReturnCode
    {
        Success = 0,
        Failure = 1
    }

    [Flags]
    public enum DataGroups : uint
    {
        Image = 2
    }

    public enum SourceEnableMode
    {
        NoUI,
        ShowUIOnly
    }

    /// <summary>The application's identity that the data source manager is opened with.</summary>
    public class TWIdentity
    {
        public string ProductName { get; set; }

        public DataGroups DataGroup { get; set; }

        public static TWIdentity CreateFromAssembly(DataGroups supportedGroups, Assembly assembly)
        {
            return new TWIdentity { ProductName = assembly.GetName().Name, DataGroup = supportedGroups };
        }
    }

    /// <summary>A source's own settings as an opaque block of memory.</summary>
    public class TWCustomDSData
    {
        public uint InfoLength { get; set; }

        public IntPtr hData { get; set; }
    }
}
