using System;
using System.Diagnostics;
using Tracing;

namespace CalleLix
{
    /// <summary>
    /// Runs SWFWUpdater.exe with a mode switch (-check or -update), -version, -url, -restart when
    /// given and the printer data, each value glued to its switch. A check run's exit code is an
    /// UpdateCode.
    /// </summary>
    public class ClassUpdaterST
    {
        private static readonly ClassUpdaterST instance = new ClassUpdaterST();

        private ClassUpdaterST()
        {
        }

        public static ClassUpdaterST Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Waits for the check. False when the updater cannot run or ends with anything but
        /// NoUpdate, UpdateNoReboot or UpdateRebootRequired.
        /// </summary>
        public bool IsUpdateAvailable(string printerData, string updaterExe, string version, string updateLink,
                                      out bool fUpdateAvailable, out bool fNetworkAccessiblePrinter)
        {
            fUpdateAvailable = false;
            fNetworkAccessiblePrinter = printerData.Contains("-ethernetTrue");

            Process updater = Start(updaterExe, "-check", version, updateLink, "", printerData);
            if (updater == null)
                return false;
            updater.WaitForExit();

            UpdateCode code = (UpdateCode)updater.ExitCode;
            TracerST.Instance.LogMsg("Updater check result: " + code);
            fUpdateAvailable = code == UpdateCode.UpdateNoReboot || code == UpdateCode.UpdateRebootRequired;
            return fUpdateAvailable || code == UpdateCode.NoUpdate;
        }

        /// <summary>
        /// Starts the update without waiting; the updater starts currentApp again when it is not
        /// empty.
        /// </summary>
        public bool StartUpdate(string printerData, string updaterExe, string version, string updateLink, string currentApp)
        {
            return Start(updaterExe, "-update", version, updateLink, currentApp, printerData) != null;
        }

        private Process Start(string updaterExe, string mode, string version, string updateLink, string currentApp, string printerData)
        {
            string arguments = String.Format("{0} -version{1} -url\"{2}\" ", mode, version, updateLink);
            if (!string.IsNullOrEmpty(currentApp))
                arguments += "-restart\"" + currentApp + "\" ";
            arguments += printerData;

            try
            {
                TracerST.Instance.LogMsg(updaterExe + " " + arguments);
                return Process.Start(new ProcessStartInfo(updaterExe, arguments) { UseShellExecute = false, CreateNoWindow = true });
            }
            catch (Exception ex)
            {
                TracerST.Instance.LogException(ex, false);
                return null;
            }
        }
    } //ClassUpdaterST
}
