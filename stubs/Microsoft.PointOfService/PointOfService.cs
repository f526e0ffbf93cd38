// Stand-in for POS for .NET (Microsoft.PointOfService.dll), which no registry serves: only the members that
// 006_drivers (EpsonPrinterDriver.Main) calls. The one device it knows is a receipt printer that appends what it
// is sent to the file named by the environment variable POS_PRINTER_FILE; with no such setting, no device is found.
using System;
using System.IO;
using System.Text;

namespace Microsoft.PointOfService
{
    public static class DeviceType
    {
        public const string PosPrinter = "PosPrinter";
    }

    public enum PrinterStation { None = 0, Journal = 1, Receipt = 2, Slip = 4 }

    public enum PrinterTransactionControl { Transaction = 11, Normal = 12 }

    public class PosControlException : Exception
    {
        public PosControlException(string message) : base(message) { }
    }

    public class DeviceInfo
    {
        public DeviceInfo(string type, string logicalName, string path)
        {
            Type = type; LogicalName = logicalName; Path = path;
        }
        public string Type { get; }
        public string LogicalName { get; }
        internal string Path { get; }
    }

    public class PosExplorer
    {
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            string path = Environment.GetEnvironmentVariable("POS_PRINTER_FILE");
            return type == DeviceType.PosPrinter && !string.IsNullOrEmpty(path) ? new DeviceInfo(type, logicalName, path) : null;
        }

        public PosCommon CreateInstance(DeviceInfo device)
        {
            if (device == null) throw new ArgumentNullException(nameof(device));
            return new PosPrinter(device.Path);
        }
    }

    public abstract class PosCommon
    {
        bool open, claimed, enabled;

        public virtual void Open()
        {
            if (open) throw new PosControlException("Device is already open.");
            open = true;
        }

        /// <summary>
        /// The timeout is ignored and a claim succeeds whenever the device is open, whereas POS for
        /// .NET waits up to the timeout for a claim held elsewhere and then throws.
        /// </summary>
        public virtual void Claim(int timeout)
        {
            if (!open) throw new PosControlException("Device is closed.");
            claimed = true;
        }

        public virtual bool DeviceEnabled
        {
            get { return enabled; }
            set
            {
                if (!claimed) throw new PosControlException("Device is not claimed.");
                enabled = value;
            }
        }

        public virtual void Release()
        {
            if (!claimed) throw new PosControlException("Device is not claimed.");
            claimed = enabled = false;
        }

        public virtual void Close()
        {
            open = claimed = enabled = false;
        }
    }

    public class PosPrinter : PosCommon
    {
        readonly string path;
        int recLineChars = 42;

        internal PosPrinter(string path)
        {
            this.path = path;
        }

        public int[] RecLineCharsList { get { return new[] { 42, 56 }; } }

        public int RecLineChars
        {
            get { return recLineChars; }
            set
            {
                if (Array.IndexOf(RecLineCharsList, value) < 0) throw new PosControlException("Line width not supported: " + value);
                recLineChars = value;
            }
        }

        public void PrintNormal(PrinterStation station, string data)
        {
            if (!DeviceEnabled) throw new PosControlException("Device is not enabled.");
            File.AppendAllText(path, data, Encoding.UTF8);
        }

        /// <summary>
        /// The control argument is ignored: POS for .NET holds the prints sent after Transaction
        /// and prints them at Normal, while this stub's PrintNormal appends each one to the file at
        /// once.
        /// </summary>
        public void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
        {
            if (!DeviceEnabled) throw new PosControlException("Device is not enabled.");
        }
    }
}
