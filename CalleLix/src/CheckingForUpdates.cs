/*
 * Shows a borderless form with a spinning progress ring and runs the update check off the UI
 * thread once the form is first shown, then closes the form. The constructor's shutting-down flag
 * and printer type go straight to Updates.CheckUpdates. The public flags hold the check's results
 * once the form has closed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalleLix
{
    public partial class CheckingForUpdates : Form
    {
        private readonly StringHandlerST _myString;

        public bool checkSucceeded;
        // whether the update check succeeded

        private PrinterType _printerType;

        public bool updateAvailable;
        // global access to this flag's state

        public bool updateRejected;

        public bool shuttingDown;

        // <summary>
        // Constructor
        // </summary>
        public CheckingForUpdates(bool fShuttingDown, PrinterType printerType)
        {
            _printerType = printerType;
            this._myString = StringHandlerST.Instance;
            this.shuttingDown = fShuttingDown;
            this.InitializeComponent();
            this.UpdateStrings();
            this.UpdateUI();
        }

        private void UpdateStrings()
        {
            this.labelXCheckingForUpdates.Text = this._myString.Get("CheckingForUpdates");
        }

        private void UpdateUI()
        {
            this.circularProgressCheckingForUpdates.IsRunning = true;
        }

        public async Task CheckForUpdatesAsync()
        {
            await Task.Run(() =>
            {
                bool foundUpdate; // local flag tracking whether an update is available
                bool updateRejected;
                // Runs on a thread-pool thread so the spinner keeps animating. The form itself is
                // passed to the check.
                this.checkSucceeded =
                    Updates.CheckUpdates(shuttingDown, out foundUpdate, out updateRejected, this, false, _printerType);
                this.updateAvailable = foundUpdate;
                this.updateRejected = updateRejected;
            });
        }

        /// <summary>
        /// The await resumes on the UI thread through the WinForms synchronization context, so
        /// Close runs there.
        /// </summary>
        private async void CheckingForUpdates_Shown(object sender, EventArgs e)
        {
            await this.CheckForUpdatesAsync();
            this.Close();
        }
    }
}
