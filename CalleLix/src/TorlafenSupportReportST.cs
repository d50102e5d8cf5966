using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using CalleLix.Properties;

namespace CalleLix
{
    /// <summary>
    /// Writes a support zip: a text part with the printer's status, the program's log and crash
    /// files and, on request, the LEDM documents SwFwClient last fetched for the printer.
    /// </summary>
    class TorlafenSupportReportST
    {
        public static TorlafenSupportReportST Instance { get; } = new TorlafenSupportReportST();

        /// <summary>
        /// Writes fileBase + ".zip". Failing to create the zip throws; a file that cannot be read
        /// is left out and named in errors.
        /// </summary>
        public void GenerateReport(string fileBase, string userReport, out string errors, bool includePrinterDocuments)
        {
            LXX000 printer = LXX000.Instance;
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + Settings.Default.AppDataFolder + "\\";
            var files = new List<string> { appData + Settings.Default.LogFile };
            if (Directory.Exists(appData + "Crashes"))
            {
                files.AddRange(Directory.GetFiles(appData + "Crashes"));
            }
            if (includePrinterDocuments)
            {
                // SwFwClient.GetLEDM keeps each fetched document as <temp><printer>-<document>.
                string prefix = Path.GetTempPath() + printer.PrinterName + "-";
                files.AddRange(Directory.GetFiles(Path.GetTempPath(), "*.xml").Where(f => f.StartsWith(prefix)));
            }

            TorlafenStatus status = printer.TorlafenStatus;
            string report = string.Join(Environment.NewLine,
                userReport,
                DateTime.Now.ToString(),
                Application.ProductName + " " + Application.ProductVersion,
                "Printer: " + printer.PrinterName + " (" + printer.PrinterType + ")",
                "Status: " + printer.PrinterStatus,
                "Formatted status: " + printer.PrinterStatusFormatted,
                "Status record: " + printer.TorlafenStatusString,
                "HP firmware: " + printer.HpFwVersion,
                "Torlafen firmware: " + new string(status.VersionDate) + " (" + new string(status.ChecksumFW) + ") (" + status.VersionPGA + ")");

            string zipName = fileBase + ".zip";
            var missing = new List<string>();
            using (ZipArchive zip = ZipFile.Open(zipName, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("Report.txt").Open()))
                {
                    writer.Write(report);
                }

                foreach (string file in files)
                {
                    try
                    {
                        // The log stays open for writing, so it is read with write sharing.
                        using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (Stream target = zip.CreateEntry(Path.GetFileName(file)).Open())
                        {
                            source.CopyTo(target);
                        }
                    }
                    catch (Exception ex)
                    {
                        missing.Add(ex.Message);
                    }
                }
            }

            errors = (missing.Count > 0 ? "Not saved:" + Environment.NewLine + string.Join(Environment.NewLine, missing) + Environment.NewLine : "") +
                     "Report saved to:" + Environment.NewLine + zipName;
        }
    }
}
