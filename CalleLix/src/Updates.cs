/*
 * Picks update-feed locations from application settings by printer model and release channel, and
 * runs an update check through an external updater program. CheckUpdates tries the channels in a
 * fixed order: alpha if the caller asks for it, beta if the BetaUpdates setting is on, then
 * release. It moves to the next channel only while no update has been found. CheckUpdate gathers
 * printer and driver versions into an argument string and asks the updater singleton whether an
 * update exists. If one does, it asks the user on parentForm's thread and starts the updater on a
 * yes, reporting back through its return value and two out flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tracing;

namespace CalleLix
{
    public static class Updates
    {
        /// <summary>
        /// Release channels; CheckUpdates tries them in the order Alpha, Beta, Release.
        /// </summary>
        public enum UpdateType
        { 
            Alpha,
            Beta,
            Release,
        };

        /// <summary>
        /// LX1000 reads the settings with the LX1000 suffix, LX2000 reads the unsuffixed ones; any
        /// other printer type falls through to the empty string.
        /// </summary>
        public static string GetURL(PrinterType printerType, Updates.UpdateType updateType)
        {
            switch (printerType)
            {
                case PrinterType.LX1000:
                    switch (updateType)
                    {
                        case Updates.UpdateType.Alpha:
                            return Properties.Settings.Default.SWFWUpdateLocationAlphaLX1000;
                        case Updates.UpdateType.Beta:
                            return Properties.Settings.Default.SWFWUpdateLocationBetaLX1000;
                        case Updates.UpdateType.Release:
                            return Properties.Settings.Default.SWFWUpdateLocationLX1000;
                    }
                    break;
                case PrinterType.LX2000:
                    switch (updateType)
                    {
                        case Updates.UpdateType.Alpha:
                            return Properties.Settings.Default.SWFWUpdateLocationAlpha;
                        case Updates.UpdateType.Beta:
                            return Properties.Settings.Default.SWFWUpdateLocationBeta;
                        case Updates.UpdateType.Release:
                            return Properties.Settings.Default.SWFWUpdateLocation;
                    }
                    break;
            }
            // The empty string is passed on unchanged to the updater as the update link.
            return "";
        }

        /// <summary>
        /// The returned value and both out flags come from the last CheckUpdate call made, not from
        /// whichever channel found an update.
        /// </summary>
        public static bool CheckUpdates(bool fShuttingDown,
                                        out bool fUpdateAvailable,
                                        out bool fUpdateRejected,
                                        Form parentForm,
                                        bool checkForAlphaUpdates,
                                        PrinterType printerType)
        {
            bool result = false;

            fUpdateAvailable = false;
            fUpdateRejected = false;

            if (checkForAlphaUpdates == true)
            {
                result = CheckUpdate(GetURL(printerType, Updates.UpdateType.Alpha),
                                     fShuttingDown,
                                     out fUpdateAvailable,
                                     out fUpdateRejected,
                                     parentForm);
            }

            // Beta is checked only when the alpha check was skipped or found nothing.
            if ((Properties.Settings.Default.BetaUpdates == true) &&
                (fUpdateAvailable == false))
            {
                result = CheckUpdate(GetURL(printerType, UpdateType.Beta),
                                     fShuttingDown,
                                     out fUpdateAvailable,
                                     out fUpdateRejected,
                                     parentForm);
            }

            // Release is checked whenever nothing has been found yet. For example, with alpha
            // requested, beta enabled and neither offering an update, three CheckUpdate calls run
            // and release decides the result.
            if (fUpdateAvailable == false)
            {
                result = CheckUpdate(GetURL(printerType, UpdateType.Release),
                                     fShuttingDown,
                                     out fUpdateAvailable,
                                     out fUpdateRejected,
                                     parentForm);
            }

            return result;
        }

        public static bool CheckUpdate(string updateLink,
                                       bool fShuttingDown, 
                                       out bool fUpdateAvailable, 
                                       out bool fUpdateRejected, 
                                       Form parentForm)
        {
            TracerST trace = TracerST.Instance;
            LXX000 printer = LXX000.Instance;
            ClassUpdaterST cu = ClassUpdaterST.Instance;
            StringHandlerST myString = StringHandlerST.Instance;
            Properties.Settings settings = Properties.Settings.Default;

            // A failure in the first try block sets this to false, but IsUpdateAvailable's result
            // replaces it unless that call throws.
            bool result = true;
            string printerData = string.Empty;

            fUpdateAvailable = false;
            fUpdateRejected = false;

            // The printer information is passed to SWFWUpdater.exe so that the Updater
            // can determine if the printer's firmware is up-to-date.
            try
            {
                string printerDriverVersion = Utils.PrintHelper.GetPrinterDriverVersion(settings.PrinterDriverDLL);
                // Up to three attempts with no pause between them. Each failed attempt leaves
                // printerData holding only the driver version.
                int retries = 3;
                while (retries > 0)
                {
                    // Full printer data is built only when the printer is not offline and has a
                    // non-empty status string.
                    if ((printer.GetState(printer.PrinterName) != PrinterState.Offline) &&
                        (printer.TorlafenStatusString.Length > 0))
                    {
                        bool ethernetConnected = printer.EthernetConnected;
                        // Takes 12 characters starting at index 13, so a version string shorter
                        // than 25 characters throws. The catch below logs it, and printerData
                        // keeps whatever it held before, which is empty on the first attempt.
                        string mainFwVersion = printer.HpFwVersion.Substring(13, 12);
                        // Only the first four characters of the version date are sent.
                        string fwVersion = new string(printer.TorlafenStatus.VersionDate).Substring(0, 4);

                        trace.LogMsg(String.Format("PrinterName: {0} Ethernet: {1} IP: {2}",
                                                   printer.PrinterName,
                                                   ethernetConnected,
                                                   printer.IP_Address));

                        // Builds the argument string. Booleans print as True or False, so a wired
                        // printer ends with -ethernetTrue, and the printer name is wrapped in
                        // quotes.
                        printerData = String.Format("-fwprinter\"{0}\" -mainfwver{1} -fwver{2} -pgaver{3} -printerdriverver{4} -ethernet{5}",
                                                printer.PrinterName,
                                                mainFwVersion,
                                                fwVersion,
                                                printer.TorlafenStatus.VersionPGA,
                                                printerDriverVersion,
                                                ethernetConnected);
                        // Leaves the retry loop with the full printer data in place.
                        break;
                    }

                    retries--;
                    trace.LogMsg("CheckUpdate printer offline");
                    // After three failures, only the driver version is sent to the updater, with a
                    // trailing space.
                    printerData = String.Format("-printerdriverver{0} ", printerDriverVersion);
                }
            }
            catch (Exception ex)
            {
                trace.LogException(ex, false);
                result = false;
            }



            try
            {
                trace.LogMsg("Check for Updates");

                bool fNetworkAccessiblePrinter = false;

                // The updater is expected at SWFWUpdater\SWFWUpdater.exe under the application's
                // startup folder. fUpdateAvailable is only acted on when this call also reports
                // success.
                result = cu.IsUpdateAvailable(printerData,
                                              Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe",
                                              Application.ProductVersion,
                                              updateLink,
                                              out fUpdateAvailable,
                                              out fNetworkAccessiblePrinter);

                // See if there is a newer version available
                if (result && fUpdateAvailable)
                {
                    // Resets the wait cursor so the dialog does not appear under a busy cursor.
                    Cursor.Current = Cursors.Default;

                    // Stays No unless the dialog returns Yes. The lambda writes this captured
                    // variable.
                    DialogResult dlgResult = DialogResult.No;

                    string updateAvailMsg = myString.Get("UpdateAvailMsgWithRestart");

                    // Using a lambda here to move this UI code back to the UI thread from a backround thread.
                    Action uiAction = () => {
                        FormMessageBox frmMsgBox = new FormMessageBox(updateAvailMsg,
                                                                        myString.Get("UpdateAvailCheckTitle"),
                                                                        myString.Get("Yes"), DialogResult.Yes,
                                                                        myString.Get("No"), DialogResult.No);
                        dlgResult = frmMsgBox.ShowDialog(parentForm);
                        frmMsgBox.Dispose();
                    };
                    // Control.Invoke runs the dialog on the thread that owns parentForm and blocks
                    // until it closes, so dlgResult is final when the call returns.
                    parentForm.Invoke(uiAction);

                    if (dlgResult == DialogResult.Yes)
                    {
                        string currentApp = string.Empty;

                        // The Status Monitor needs to be closed ... it has been launched by SWFWUpdater
                        if (fShuttingDown == false)
                        {
                            // When shutting down, an empty string is passed instead of this
                            // executable's path.
                            currentApp = Application.ExecutablePath;
                        }

                        // Start the auto updater ... if it cannot be started, we still need to close the Status Monitor
                        if (cu.StartUpdate(printerData,
                                             Application.StartupPath + "\\SWFWUpdater\\SWFWUpdater.exe",
                                             Application.ProductVersion,
                                             updateLink,
                                             currentApp) == false)
                        {
                            // An updater that cannot be started is reported the same way as a user
                            // declining.
                            fUpdateRejected = true;
                        }
                    }
                    else
                    {
                        trace.LogMsg("User chose to NOT update at this time");
                        // Declining sets fUpdateRejected, while fUpdateAvailable stays true.
                        fUpdateRejected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the check, the dialog or the update start ends up here, and
                // the method reports failure.
                trace.LogException(ex, true);
                result = false;
            }

            // True only when the updater query succeeded and nothing threw. Declining an update
            // still returns true.
            return result;
        }

    }
}
