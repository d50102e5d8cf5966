using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Printing;

namespace Utils
{
    /// <summary>
    /// Print spooler queries for the installed label printers. A printer that is not installed
    /// has no jobs and no current job.
    /// </summary>
    static class PrintHelper
    {
        /// <summary>
        /// Replaces printers with the installed printers whose driver is one of driverNames.
        /// </summary>
        public static void GetPrinterList(List<string> driverNames, ref List<string> printers)
        {
            printers = new LocalPrintServer().GetPrintQueues()
                .Where(queue => driverNames.Contains(queue.QueueDriver.Name))
                .Select(queue => queue.Name)
                .ToList();
        }

        public static bool IsJobsInQueue(string printer)
        {
            try
            {
                return new LocalPrintServer().GetPrintQueue(printer).NumberOfJobs > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The name of the first job in the queue, or "" when the queue is empty.
        /// </summary>
        public static string GetNameOfCurrentJob(string printer)
        {
            try
            {
                PrintSystemJobInfo job = new LocalPrintServer().GetPrintQueue(printer).GetPrintJobInfoCollection().FirstOrDefault();
                return job != null ? job.Name : "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static void CancelAllPrintJobs(string printer)
        {
            try
            {
                foreach (PrintSystemJobInfo job in new LocalPrintServer().GetPrintQueue(printer).GetPrintJobInfoCollection())
                {
                    job.Cancel();
                }
            }
            catch (Exception)
            {
                // not installed: nothing to cancel
            }
        }

        /// <summary>
        /// The file version of the installed driver file, or "" when it is not installed.
        /// </summary>
        public static string GetPrinterDriverVersion(string driverDll)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "spool", "drivers",
                                       Environment.Is64BitOperatingSystem ? "x64" : "W32X86", "3", driverDll);
            return File.Exists(file) ? FileVersionInfo.GetVersionInfo(file).FileVersion ?? "" : "";
        }
    }
}
