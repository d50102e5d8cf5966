using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using CalleLix.Properties;

namespace CalleLix
{
    /// <summary>
    /// The one printer connection. It owns a single LEDM, created on first use so that Instance
    /// does no I/O, and every LEDM call runs under one lock because the worker, Task.Run and the
    /// UI thread all call in. Values read after each fetch are cached and returned without the lock.
    /// </summary>
    class LXX000
    {
        public static LXX000 Instance { get; } = new LXX000();

        public static byte[] ResetSystem { get; } = { 0x1B, 0x04, 0x05, 0x00, 0x00, 0x00, 0x00, 0x00 };

        private readonly object _lock = new object();
        private readonly ConcurrentDictionary<string, bool> _online = new ConcurrentDictionary<string, bool>();
        private LEDM _ledm;
        private bool _connected;
        private string _statusFormatted = "";
        private string _status = "";
        private string _record = "";
        /// <summary>
        /// The last good record, boxed so that readers on other threads never see half of one.
        /// </summary>
        private object _torlafenStatus = default(TorlafenStatus);

        public string PrinterName { get; private set; } = "";
        public PrinterType PrinterType { get; private set; }

        public string PrinterTypeName =>
            PrinterType == PrinterType.LX1000 ? Settings.Default.DriverNameLX1000 : Settings.Default.DriverNameLX2000;

        public PrinterState GetState(string printerName)
        {
            lock (_lock)
            {
                return Fetch(printerName) ? PrinterState.Ready : PrinterState.Offline;
            }
        }

        public bool GetStatusWithRetry(string printerName)
        {
            lock (_lock)
            {
                return Fetch(printerName) || Fetch(printerName) || Fetch(printerName);
            }
        }

        /// <summary>
        /// Switches to the printer when the name changes (re-initialising while it is offline),
        /// then reads the status once so that LEDM's error list and flags are fresh.
        /// </summary>
        private bool Fetch(string printerName)
        {
            if (printerName != PrinterName)
            {
                var lx1000 = new List<string>();
                Utils.PrintHelper.GetPrinterList(new List<string> { Settings.Default.DriverNameLX1000 }, ref lx1000);
                PrinterType = lx1000.Contains(printerName) ? PrinterType.LX1000 : PrinterType.LX2000;
                PrinterName = printerName;
                _torlafenStatus = default(TorlafenStatus);
                _connected = false;
            }

            _connected = _connected ? Ledm.UpdateStatus() : Ledm.Init(printerName, PrinterType);
            _online[printerName ?? ""] = _connected;
            _statusFormatted = Ledm.PrinterStatusFormatted;
            _status = Ledm.PrinterStatus;
            _record = Ledm.TorlafenStatusString;

            // The record is 80 bytes sent as 160 hex characters; anything else keeps the last good one.
            string hex = _record.Trim();
            if (hex.Length == 2 * Marshal.SizeOf(typeof(TorlafenStatus)))
            {
                try
                {
                    byte[] bytes = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
                    GCHandle handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
                    _torlafenStatus = Marshal.PtrToStructure<TorlafenStatus>(handle.AddrOfPinnedObject());
                    handle.Free();
                }
                catch
                {
                    // ignored
                }
            }

            return _connected;
        }

        /// <summary>
        /// Only used under the lock.
        /// </summary>
        private LEDM Ledm => _ledm ?? (_ledm = new LEDM());

        private T Call<T>(Func<LEDM, T> call)
        {
            lock (_lock)
            {
                return call(Ledm);
            }
        }

        public TorlafenStatus TorlafenStatus => (TorlafenStatus)_torlafenStatus;
        public string TorlafenStatusString => _record;
        public string PrinterStatus => _status;
        public string PrinterStatusFormatted => _statusFormatted;

        /// <summary>
        /// The first four characters of VersionDate, such as "1.24"; 0 before a record arrives.
        /// </summary>
        public double FirmwareVersion
        {
            get
            {
                char[] date = TorlafenStatus.VersionDate;
                double version;
                return date != null && double.TryParse(new string(date, 0, 4), NumberStyles.Float, CultureInfo.InvariantCulture, out version) ? version : 0;
            }
        }

        /// <summary>
        /// ErrorFlag arrives big-endian; each set bit is one TorlafenError.
        /// </summary>
        public List<TorlafenError> CurrentTorlafenErrorList
        {
            get
            {
                int flags = Utils.Endian.SwapUInt16(TorlafenStatus.ErrorFlag);
                return Enumerable.Range(0, 16).Where(b => (flags & (1 << b)) != 0).Select(b => (TorlafenError)(1 << b)).ToList();
            }
        }

        public TorlafenError CurrentTorlafenError => CurrentTorlafenErrorList.FirstOrDefault();

        /// <summary>
        /// The lowest bit set in ErrFlagTwo.
        /// </summary>
        public TorlafenError2 CurrentTorlafenError2 => (TorlafenError2)(TorlafenStatus.ErrFlagTwo & -TorlafenStatus.ErrFlagTwo);

        // Paper is present unless the record reports the PaperOut error (the bit the alignment wait checks).
        public bool PaperInPrinter => !CurrentTorlafenErrorList.Contains(TorlafenError.PaperOut);
        // A cutter is present when the record's CutterStatus is non-zero.
        public bool HasCutter => TorlafenStatus.CutterStatus != '\0';

        public string HpFwVersion => Call(l => l.HpFwVersion);
        public string IP_Address => Call(l => l.IP_Address);
        public string HpSerialNumber => Call(l => l.HpSerialNumber);
        public string Timestamp => Call(l => l.Timestamp);
        public bool EthernetConnected => Call(l => l.AdapterConnected("Internal Wired 10/100/1000"));
        public Cartridge CartridgeStatus => Call(l => l.CartridgeStatus);
        public bool IsPrinting => Call(l => l.IsPrinting);
        public bool AlignmentNeeded => Call(l => l.AlignmentNeeded);
        public bool MaintenanceInProgress => Call(l => l.MaintenanceInProgress);
        public HpError CurrentHpError => Call(l => l.CurrentHpError);
        public List<HpError> CurrentHpErrorList => Call(l => new List<HpError>(l.CurrentHpErrorList));
        public double PrintHeadPercentRemaining => Call(l => l.GetPrintHeadPercentRemaining());
        public uint TotalPageCount => Call(l => l.GetTotalPageCount());
        public CartridgeDropCount JobDropCounts => Call(l => l.GetJobDropCounts());

        public bool PreviousEmptyCartridge(out string cartridges)
        {
            lock (_lock)
            {
                return Ledm.PreviousEmptyCartridge(out cartridges);
            }
        }

        public bool GetAlignmentResult(ref bool failed)
        {
            lock (_lock)
            {
                return Ledm.GetAlignmentResult(ref failed);
            }
        }

        public bool AlignPrinter() => Call(l => l.AlignPrinter());
        public bool GetAlignmentPrep() => Call(l => l.GetAlignmentPrep());

        public void CleanPrintHead()
        {
            lock (_lock)
            {
                Ledm.CleanPrintHead();
            }
        }

        /// <summary>
        /// Sends the 8-byte frame as uppercase hex, since raw 0x1B is not valid XML.
        /// </summary>
        public bool CommandToPrinter(byte[] command) => Call(l => l.SendCommand(BitConverter.ToString(command).Replace("-", "")));

        public void Reset() => CommandToPrinter(ResetSystem);

        public bool SendFile(string filename) => Call(l => l.SendFile(filename));

        /// <summary>
        /// One "name&lt;TAB&gt;Ready|Offline" line per listed printer; printers never polled are Offline.
        /// </summary>
        public void SaveStatusToFile(List<string> printers, string path)
        {
            try
            {
                File.WriteAllLines(path, printers.Select(p => p + "\t" + (_online.TryGetValue(p, out bool ok) && ok ? "Ready" : "Offline")));
            }
            catch
            {
                // ignored
            }
        }
    }
}
