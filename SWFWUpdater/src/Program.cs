using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;

namespace SWFWUpdater
{
    /// <summary>
    /// Started by CalleLix with -check or -update, -version, -url, an optional -restart and the
    /// printer data (-fwprinter, -mainfwver, -fwver, -pgaver ...). Each value is glued to its
    /// switch. The exit code is an UpdateCode.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            TracerST trace = TracerST.Instance;
            UpdateCode code = UpdateCode.Unknown;

            trace.SetupTraceSource("SWFWUpdater", Path.Combine(Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData), "SWFWUpdater", "SWFWUpdater.log"));
            trace.LogMsg("SWFWUpdater " + string.Join(" ", args));

            try
            {
                XMLWebUpdate update = new XMLWebUpdate(Arg(args, "-url"));
                update.Refresh();

                // Firmware is compared only when a printer was passed.
                string printer = Arg(args, "-fwprinter");
                bool software = IsNewer(update.SoftwareUpdateVersion, Arg(args, "-version"));
                bool firmware = printer != null &&
                                (IsNewer(update.FirmwareUpdateVersion, Arg(args, "-fwver")) ||
                                 IsNewer(update.MainFirmwareUpdateVersion, Arg(args, "-mainfwver")) ||
                                 update.FirmwareUpdateVersionPGA > int.Parse(Arg(args, "-pgaver")));

                code = software ? UpdateCode.UpdateRestartRequired :
                       firmware ? UpdateCode.UpdateNoRestart : UpdateCode.NoUpdate;
                trace.LogMsg("Software update: " + software + " Firmware update: " + firmware);

                if (args.Contains("-update"))
                {
                    if (firmware)
                    {
                        string file = Download(update.FirmwareUpdateFile);
                        bool sent = new SwFwClient { PrinterName = printer }.PutPost(file);
                        trace.LogMsg("Firmware sent to " + printer + ": " + sent);
                    }
                    if (software)
                    {
                        Start(Download(update.SoftwareUpdateFile));
                    }
                }
            }
            catch (Exception ex)
            {
                trace.LogError(ex.ToString());
            }

            if (args.Contains("-update") && !string.IsNullOrEmpty(Arg(args, "-restart")))
            {
                Start(Arg(args, "-restart"));
            }

            trace.LogMsg("Exit code: " + code);
            trace.Close();
            return (int)code;
        } //Main

        /// <summary>
        /// The value glued to the switch, or null if the switch was not passed.
        /// </summary>
        private static string Arg(string[] args, string name)
        {
            return args.FirstOrDefault(a => a.StartsWith(name))?.Substring(name.Length);
        }

        /// <summary>
        /// Compares as System.Version when both parse, otherwise as strings.
        /// </summary>
        private static bool IsNewer(string server, string current)
        {
            Version serverVersion, currentVersion;

            if (Version.TryParse(server, out serverVersion) && Version.TryParse(current, out currentVersion))
                return serverVersion > currentVersion;
            return !string.IsNullOrEmpty(server) && string.CompareOrdinal(server, current) > 0;
        }

        private static string Download(string url)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));

            TracerST.Instance.LogMsg("Downloading " + url + " to " + file);
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(url, file);
            }
            return file;
        }

        private static void Start(string file)
        {
            try
            {
                TracerST.Instance.LogMsg("Starting " + file);
                Process.Start(file);
            }
            catch (Exception ex)
            {
                TracerST.Instance.LogError("Cannot start " + file + ": " + ex.Message);
            }
        }
    } //Program
}
