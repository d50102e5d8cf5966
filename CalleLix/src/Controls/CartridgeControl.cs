/*
 * Runs a printer cartridge page through four step-by-step wizards: first-time setup, printhead
 * alignment, printhead cleaning and cartridge change. Each wizard keeps its own step field, which
 * holds the next screen to show. The option buttons and both Next buttons go through UpdateUI,
 * which hands off to the first wizard whose step is not Initial. That wizard draws its screen, may
 * send commands through the shared LXX000 instance, then advances its step and wraps to Initial
 * after Complete. Finishing first-time setup starts alignment, and a finished alignment or
 * cartridge change reports back through the public delegates.
 */
using CalleLix.Properties;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Tracing;

namespace CalleLix.Controls
{
    public partial class CartridgeControl : UserControl
    {
        #region Variables
        /// <summary>
        /// Singleton tracer used for the log lines written on each button click and on failed
        /// status reads.
        /// </summary>
        private readonly TracerST _trace;
        /// <summary>
        /// Singleton string source; UpdateStrings and every wizard screen look up their texts by
        /// key through it.
        /// </summary>
        private readonly StringHandlerST _myString;
        /// <summary>
        /// Application settings; only the FirstLaunch flag is read here, and it is cleared and
        /// saved at the alignment Complete step.
        /// </summary>
        private Settings _appSettings;
        /// <summary>
        /// Shared printer access: every command, status poll and error list the wizards check goes
        /// through this one instance.
        /// </summary>
        private readonly LXX000 _lxX000;
        /// <summary>
        /// First-time setup screens in display order; UpdateFirstLaunchUI steps through them with
        /// ++, so this order is the order the user sees.
        /// </summary>
        public enum FirstLaunch
        {
            Initial,
            OpenCover,
            LocateStarterCarts,
            InstallCarts,
            CloseCover,
            PrintHeadPrime,
            Complete
        }
        /// <summary>
        /// Next first-time setup screen to show. UpdateUI only routes here after FirstLaunchSetup
        /// has drawn the Initial screen and moved this field on to OpenCover.
        /// </summary>
        private FirstLaunch _firstLaunch;

        // Align Steps:
        public enum AlignSteps
        {
            Initial,
            Align1,
            Align2,
            Align3,
            Align4,
            Align5,
            Align6,
            Complete
        }
        /// <summary>
        /// Next alignment screen to show. The click handler enters at Align1 or Align3, and
        /// UpdateAlignUI advances it after each screen, so Align1 and Align2 are skipped when the
        /// run starts at Align3.
        /// </summary>
        private AlignSteps _alignStep;

        // Clean Steps
        public enum CleanSteps
        {
            Initial,
            Clean1,
            Complete
        }
        /// <summary>
        /// Next clean screen. Clean1 both sends the clean and shows the result, so the wizard takes
        /// only two Next-driven screens.
        /// </summary>
        private CleanSteps _cleanStep;

        // Change Steps
        public enum ChangeSteps
        {
            Initial,
            Change1,
            Change2,
            Change3,
            Change4,
            Complete
        }
        /// <summary>
        /// Next cartridge-change screen. Unlike alignment and cleaning, the change steps only show
        /// instructions and send nothing to the printer.
        /// </summary>
        private ChangeSteps _changeStep;

        /// <summary>
        /// True from FirstLaunchSetup until alignment reaches Complete. While it is set, the
        /// options panel stays hidden and alignment skips the tear-off and Align2 screens.
        /// </summary>
        private bool _initialLaunch;
        /// <summary>
        /// Set once AlignPrinter and GetAlignmentPrep have run in this alignment, so Align3 does
        /// not send them a second time; cleared at Complete.
        /// </summary>
        private bool _alignmentSent;
        #endregion

        public CartridgeControl()
        {
            _myString = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            _appSettings = Settings.Default;
            _lxX000 = LXX000.Instance;
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with looked-up strings. Both instruction labels
        /// are also cleared, so a wizard screen showing at that moment loses its text until its
        /// next step draws.
        /// </summary>
        public void UpdateStrings()
        {
            buttonXAlignPrinthead.Text = _myString.Get("AlignPrinthead");
            buttonXAlignPrinthead.Tooltip = _myString.Get("AlignPrintheadTT");

            buttonXCleanPrinthead.Text = _myString.Get("CleanPrinthead");
            buttonXCleanPrinthead.Tooltip = _myString.Get("CleanPrintheadTT");

            buttonXChangeCartridge.Text = _myString.Get("ChangeCartridge");
            buttonXChangeCartridge.Tooltip = _myString.Get("ChangeCartridgeTT");

            // Only buttonXNext gets its text here; buttonXFirstNext gets its text in
            // UpdateInitialUI.
            buttonXNext.Text = _myString.Get("Next");

            labelXCartridgeInstructions.Text = "";
            labelXFirstLaunchInstructions.Text = "";

            labelXAlign.Text = _myString.Get("AlignPrintheadMsg");
            labelXChangeCartridge.Text = _myString.Get("ChangeCartridgeMsg");
            labelXClean.Text = _myString.Get("CleanPrintHeadMsg");
        }

        #region Main code
        /// <summary>
        /// Invoked with false when setup starts and with true when a first-launch alignment
        /// completes. There is no null check, so it must be assigned before FirstLaunchSetup runs.
        /// </summary>
        public FirstLaunchTabsDelegate FirstLaunchTabs;
        /// <summary>
        /// Invoked at the alignment Complete step, after the initial view has been restored.
        /// </summary>
        public AlignmentProcessed AlignmentComplete;
        /// <summary>
        /// Invoked at the change Complete step, after the initial view has been restored.
        /// </summary>
        public CartridgeChanged CartridgeChanged;

        /// <summary>
        /// Calls UpdateFirstLaunchUI directly, because UpdateUI would send the Initial state to
        /// UpdateInitialUI. That call draws the Initial screen and advances _firstLaunch, so later
        /// Next clicks reach this wizard.
        /// </summary>
        public void FirstLaunchSetup()
        {
            FirstLaunchTabs(false);

            // Set before the first screen so every UpdateInitialUI call during setup and the
            // alignment that follows keeps the options panel hidden.
            _initialLaunch = true;

            panelExFirstLaunch.Visible = true;
            EnableButtons(false);
            labelXFirstLaunchInstructions.Text = "";
            UpdateFirstLaunchUI();
        }

        /// <summary>
        /// Runs the alignment click handler, so the starting step is picked the same way as for a
        /// user click.
        /// </summary>
        public void AlignPrinter()
        {
            buttonXAlignPrinthead.PerformClick();
        }

        /// <summary>
        /// Runs the change click handler, which starts the change wizard at Change1.
        /// </summary>
        public void ChangeCartridge()
        {
            buttonXChangeCartridge.PerformClick();
        }

        #endregion

        #region Helper methods
        #region UpdateUI
        /// <summary>
        /// Hands off to at most one wizard, in this fixed priority: first launch, alignment, clean,
        /// change. A wizard counts as active while its step is not Initial; with none active, the
        /// options view is redrawn.
        /// </summary>
        private void UpdateUI()
        {
            if (_firstLaunch != FirstLaunch.Initial)
            {
                UpdateFirstLaunchUI();
            }
            else if (_alignStep != AlignSteps.Initial)
            {
                UpdateAlignUI();
            }
            else if (_cleanStep != CleanSteps.Initial)
            {
                UpdateCleanUI();
            }
            else if (_changeStep != ChangeSteps.Initial)
            {
                UpdateChangeUI();
            }
            else
            {
                UpdateInitialUI();
            }
        }

        private void buttonXAlignPrintHead_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("Align cartridges button clicked");

            EnableButtons(false);
            // Starting at Align1 adds the tear-off screen and lets Align2 send the alignment.
            // During first launch, or with no paper reported, the run goes straight to Align3,
            // which sends the alignment itself.
            if (_lxX000.PaperInPrinter && !_initialLaunch)
            {
                _alignStep = AlignSteps.Align1;
            }
            else
            {
                _alignStep = AlignSteps.Align3;
            }

            UpdateUI();
        }

        private void buttonXCleanPrintHead_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("Clean printhead button clicked");

            EnableButtons(false);
            _cleanStep = CleanSteps.Clean1;

            UpdateUI();
        }

        private void buttonXChangeCartridge_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("Change cartridges button clicked");

            EnableButtons(false);
            _changeStep = ChangeSteps.Change1;

            UpdateUI();
        }

        private void CartridgeControl_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            _trace.LogMsg("CartridgeControl Load");
            // Draws the options view first; UpdateStrings then overwrites the button and label
            // texts, including the Next text set here.
            UpdateInitialUI();
            UpdateStrings();
        }

        // Next button sequences through whatever we are currently busy with
        private void buttonXNext_Click(object sender, EventArgs e)
        {
            // Both Next buttons share this handler. The active wizard's step already holds the
            // screen to show next, so one UpdateUI call moves the wizard forward.
            UpdateUI();
        }

        /// <summary>
        /// Returns to the options view. It hides both wizard panels, clears their instructions and
        /// sets the Next texts back from Finish. The options panel stays hidden while
        /// _initialLaunch is set, even though its buttons get enabled.
        /// </summary>
        private void UpdateInitialUI()
        {
            if (_initialLaunch)
            {
                panelExCartridgeOptions.Visible = false;
            }
            else
            {
                panelExCartridgeOptions.Visible = true;
            }

            EnableButtons(true);

            panelExCartridge.Visible = false;
            labelXCartridgeInstructions.Text = "";

            panelExFirstLaunch.Visible = false;
            labelXFirstLaunchInstructions.Text = "";

            buttonXFirstNext.Text = _myString.Get("Next");
            buttonXNext.Text = _myString.Get("Next");
        }

        /// <summary>
        /// Covers only the three option buttons; each wizard shows or hides the Next buttons on its
        /// own.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            buttonXAlignPrinthead.Enabled = enable;
            buttonXChangeCartridge.Enabled = enable;
            buttonXCleanPrinthead.Enabled = enable;
        }

        /// <summary>
        /// Shows the screen for the current _alignStep, then advances it. Being async void, it
        /// returns to its caller at the first await. The increment at the end runs only after that
        /// await finishes, which is why Align4 and Align5 hide Next in the meantime.
        /// </summary>
        private async void UpdateAlignUI()
        {
            panelExCartridge.Visible = true;
            // Captured by the Align5 background lambda and filled through the ref parameter of
            // GetAlignmentResult.
            bool fAlignFailed = false;

            switch (_alignStep)
            {
                case AlignSteps.Align1:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.TearOffLabel;
                    labelXCartridgeInstructions.Text = _myString.Get("Align1Msg");
                    break;
                }
                case AlignSteps.Align2:
                {
                    // If AlignPrinter reports failure, _alignmentSent stays false and Align3 sends
                    // the alignment again.
                    if (_lxX000.AlignPrinter())
                    {
                        _lxX000.GetAlignmentPrep();
                        _alignmentSent = true;
                    }

                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.OpenCover;
                    labelXCartridgeInstructions.Text = _myString.Get("Align2Msg");
                    break;
                }
                case AlignSteps.Align3:
                {
                    if (!_alignmentSent)
                    {
                        // The AlignPrinter result is not checked here; the flag is set either way.
                        _lxX000.AlignPrinter();
                        _lxX000.GetAlignmentPrep();
                        _alignmentSent = true;
                    }

                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.InsertAlignPaper;
                    labelXCartridgeInstructions.Text = _myString.Get("Align3Msg");
                    break;
                }
                case AlignSteps.Align4:
                {
                    // Hidden while the cover check runs, so a click cannot redraw this step before
                    // the step field moves on.
                    buttonXNext.Visible = false;

                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.CloseCover;
                    labelXCartridgeInstructions.Text = _myString.Get("Align4Msg");

                    // Runs on a worker thread; CheckForOpenCover uses Invoke to show its dialog on
                    // the UI thread.
                    await Task.Run(() => CheckForOpenCover());
                    buttonXNext.Visible = true;
                    break;
                }
                case AlignSteps.Align5:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.AlignmentPull;
                    labelXCartridgeInstructions.Text = _myString.Get("Align5Msg");

                    buttonXNext.Visible = false;
                    await Task.Run(() =>
                        {
                            CheckForAlignmentDone();
                            // Called only after CheckForAlignmentDone returns, which includes
                            // returning after repeated failed status reads.
                            _lxX000.GetAlignmentResult(ref fAlignFailed);
                        });
                    buttonXNext.Visible = true;
                    // A failure shows an error dialog, but the step still advances and the next
                    // click shows Align6.
                    if (fAlignFailed)
                    {
                        var formMsgBox = new FormMessageBox(_myString.Get("AlignmentFailed"),
                            _myString.Get("Error"),
                            _myString.Get("OK"), DialogResult.OK);
                        formMsgBox.ShowDialog(this);
                        formMsgBox.Dispose();
                    }
                    break;
                }
                case AlignSteps.Align6:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.Install_Label_Stock;
                    labelXCartridgeInstructions.Text = _myString.Get("Align6Msg");

                    // Both Next buttons now read Finish; UpdateInitialUI sets them back to Next at
                    // Complete.
                    buttonXFirstNext.Text = _myString.Get("Finish");
                    buttonXNext.Text = _myString.Get("Finish");

                    break;
                }
                case AlignSteps.Complete:
                {
                    _alignmentSent = false;
                    // The saved FirstLaunch setting decides this, not _initialLaunch. Once it has
                    // been saved as false, later alignments skip the tab call.
                    if (_appSettings.FirstLaunch)
                    {
                        FirstLaunchTabs(true);
                        _appSettings.FirstLaunch = false;
                        _appSettings.Save();
                    }
                    // Cleared before UpdateInitialUI so the options panel becomes visible again.
                    _initialLaunch = false;
                    UpdateInitialUI();
                    AlignmentComplete(); // This tells main form to show the Status tab and resume
                    // status updates
                    break;
                }
            }

            // The step always advances, even from Complete. For example, Complete is 7, so 7 + 1 =
            // 8 is past Complete and wraps to Initial, which ends the wizard.
            _alignStep++;
            if (_alignStep > AlignSteps.Complete) _alignStep = AlignSteps.Initial;
        }

        /// <summary>
        /// Polls printer status until a successful read shows no CoverOpen. Each pass that does
        /// show CoverOpen puts up the Align4 message modally and blocks this worker until the user
        /// dismisses it; the loop then polls again.
        /// </summary>
        private void CheckForOpenCover()
        {
            // Cover is open message box that pops up as well as 
            // printer status is "calibrating" when the cover is opened
            var formMsgBox = new FormMessageBox(_myString.Get("Align4Msg"),
                                        _myString.Get("Error"),
                                        _myString.Get("OK"), DialogResult.OK);
            // Invoke runs ShowDialog on the UI thread and does not return until the dialog closes.
            Action a = () => formMsgBox.ShowDialog(this);

            // if we don't get a cover open status, drop out after 10 tries
            int count = 20;
            bool fSuccess = false;
            do
            {
                fSuccess = _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
                // Read on every pass, but checked only after a failed read, for the calibrating
                // case.
                string status = _lxX000.PrinterStatusFormatted;
                if (fSuccess &&
                    _lxX000.CurrentHpErrorList.Contains(HpError.CoverOpen))
                {
                    Invoke(a);
                }
                else
                {
                    if (fSuccess) return;

                    // A failed read decrements count twice, here and in the loop condition, while
                    // a cover-open pass decrements it once. With only failed reads, the passes
                    // start at 20, 18, … 2, so ten of them wait and retry, and the eleventh
                    // failure breaks at 0.
                    if (count-- <= 0) break;
                    _trace.LogMsg("Unable to get cover open status");

                    // Some models will have the status as "calibrating" while waiting for the 
                    // cover to open. So always return
                    if (status.Contains("calibrating"))
                    {
                        _trace.LogMsg("Printer status is calibrating, continuing");
                        return;
                    }
                }

                // If we get here, and we are under 20 tries, wait 1 second and retry
                Task.Delay(1000).Wait();
            } while (count-- > 0);
        }

        /// <summary>
        /// The loop ends on a successful status that shows neither Calibrating nor PaperOut, or
        /// once the status could not be read more than 10 times.
        /// </summary>
        private void CheckForAlignmentDone()
        {
            // The limit counts only failed reads. Successful reads that still report Calibrating
            // or PaperOut keep the loop waiting one second per pass, with no upper bound.
            int count = 10;
            bool fSuccess;
            do
            {
                fSuccess = _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
                if (!fSuccess ||
                    (!_lxX000.CurrentHpErrorList.Contains(HpError.Calibrating) &&
                     !_lxX000.CurrentTorlafenErrorList.Contains(TorlafenError.PaperOut)))
                {
                    if (fSuccess)
                        break;

                    if (count-- <= 0) break;
                    _trace.LogMsg("Unable to get alignment status");
                }

                // If we get here, wait 1 second and retry
                Task.Delay(1000).Wait();
            } while (true);
        }

        /// <summary>
        /// Clean1 sends the clean command and runs the spinner for a fixed 70 seconds without
        /// polling the printer. It then shows the result text and a Finish button, and the Finish
        /// click runs Complete.
        /// </summary>
        private async void UpdateCleanUI()
        {
            panelExCartridge.Visible = true;

            switch (_cleanStep)
            {
                case CleanSteps.Clean1:
                {
                    buttonXNext.Visible = false;
                    panelExCurrentCartridgeImage.Style.BackgroundImage = null;
                    _lxX000.CleanPrintHead();
                    // Controls.Add moves the single progress control from the first-launch image
                    // panel onto this wizard's image panel, and it stays there afterwards.
                    panelExCurrentCartridgeImage.Controls.Add(circularProgressPrimePrintHead);
                    labelXCartridgeInstructions.Text = _myString.Get("Clean1Msg");

                    circularProgressPrimePrintHead.Visible = true;
                    circularProgressPrimePrintHead.IsRunning = true;
                    // The step advances only after this delay; Next stays hidden until then.
                    await Task.Delay(70000);
                    circularProgressPrimePrintHead.Visible = false;
                    circularProgressPrimePrintHead.IsRunning = false;

                    labelXCartridgeInstructions.Text = _myString.Get("Clean2Msg");
                    buttonXNext.Text = _myString.Get("Finish");
                    buttonXNext.Visible = true;
                    break;
                }
                case CleanSteps.Complete:
                {
                    UpdateInitialUI();
                    break;
                }
            }

            _cleanStep++;
            if (_cleanStep > CleanSteps.Complete) _cleanStep = CleanSteps.Initial;
        }

        /// <summary>
        /// Shows four instruction screens and sends no commands. Change4 sets the text to Finish,
        /// and the click that follows runs Complete.
        /// </summary>
        private void UpdateChangeUI()
        {
            panelExCartridge.Visible = true;

            switch (_changeStep)
            {
                case ChangeSteps.Change1:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.OpenCover;
                    labelXCartridgeInstructions.Text = _myString.Get("Change1Msg");
                    break;
                }
                case ChangeSteps.Change2:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.changeStep2;
                    labelXCartridgeInstructions.Text = _myString.Get("Change2Msg");
                    break;
                }
                case ChangeSteps.Change3:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.changeStep3;
                    labelXCartridgeInstructions.Text = _myString.Get("Change3Msg");
                    break;
                }
                case ChangeSteps.Change4:
                {
                    panelExCurrentCartridgeImage.Style.BackgroundImage = Resources.CloseCover;
                    labelXCartridgeInstructions.Text = _myString.Get("Change4Msg");

                    buttonXNext.Text = _myString.Get("Finish");
                    break;
                }
                case ChangeSteps.Complete:
                {
                    UpdateInitialUI();

                    // This tells main form to show the Status tab and resume
                    // status updates
                    CartridgeChanged();
                    break;
                }
            }

            _changeStep++;
            if (_changeStep > ChangeSteps.Complete) _changeStep = ChangeSteps.Initial;
        }

        /// <summary>
        /// Hides the options panel on every call. PrintHeadPrime waits on a worker thread for the
        /// printer to report that calibration is required, with the spinner running and Next
        /// hidden.
        /// </summary>
        private async void UpdateFirstLaunchUI()
        {
            panelExCartridgeOptions.Visible = false;

            switch (_firstLaunch)
            {
                case FirstLaunch.Initial:
                {
                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = Resources.CoverClosed;
                    labelXFirstLaunchInstructions.Text = 
                        _myString.Get("FirstLaunchInitial").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    break;
                }
                case FirstLaunch.OpenCover:
                {
                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = Resources.OpenCover;
                    labelXFirstLaunchInstructions.Text = 
                        _myString.Get("FirstLaunchOpenCoverMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    break;
                }
                case FirstLaunch.LocateStarterCarts:
                {
                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = Resources.SetupCarts;
                    labelXFirstLaunchInstructions.Text = _myString.Get("FirstLaunchLocateCartsMsg");
                    break;
                }
                case FirstLaunch.InstallCarts:
                {
                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = Resources.changeStep3;
                    labelXFirstLaunchInstructions.Text = _myString.Get("FirstLaunchInstallCartsMsg");
                    break;
                }
                case FirstLaunch.CloseCover:
                {
                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = Resources.CloseCover;
                    labelXFirstLaunchInstructions.Text = 
                        _myString.Get("FirstLaunchCloseCoverMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    break;
                }
                case FirstLaunch.PrintHeadPrime:
                {
                    buttonXFirstNext.Visible = false;

                    panelExFirstLaunchCurrentImage.Style.BackgroundImage = null;
                    labelXFirstLaunchInstructions.Text = _myString.Get("FirstLaunchPrintHeadPrimeMsg");

                    circularProgressPrimePrintHead.Visible = true;
                    circularProgressPrimePrintHead.IsRunning = true;
                    // WaitForSetupCartridgeCompletion has its own poll limit, so Next comes back
                    // even if that status never appears.
                    await Task.Run(() => WaitForSetupCartridgeCompletion());
                    circularProgressPrimePrintHead.Visible = false;
                    circularProgressPrimePrintHead.IsRunning = false;

                    buttonXFirstNext.Visible = true;
                    break;
                }
                case FirstLaunch.Complete:
                {
                    UpdateInitialUI();
                    break;
                }
            }

            // Setup the next screen to display
            _firstLaunch++;
            // The field is reset to Initial before PerformClick, so UpdateUI sends the click to
            // alignment instead of back here. Because _initialLaunch is still true, that alignment
            // starts at Align3.
            if (_firstLaunch > FirstLaunch.Complete)
            {
                _firstLaunch = FirstLaunch.Initial;
                buttonXAlignPrinthead.PerformClick();
            }
        }

        /// <summary>
        /// Polls until the raw PrinterStatus contains calibrationRequired. The counter drops by
        /// 6000 per poll from 300000, so there are at most 300000 / 6000 = 50 polls, with no pause
        /// between them beyond the time GetStatusWithRetry itself takes.
        /// </summary>
        public void WaitForSetupCartridgeCompletion()
        {
            int count = 300000;
            do
            {
                _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
                count -= 6000;
            } while ((!_lxX000.PrinterStatus.Contains("calibrationRequired")) && count > 0);
        }

        /// <summary>
        /// Resets only the alignment step and leaves _alignmentSent as it is. During first launch
        /// the whole block is skipped.
        /// </summary>
        public void VisibilityChanged()
        {
            // Alignment is abandoned only before anything has been sent. Align2 means just the
            // tear-off screen has been shown. A running clean or change wizard is left showing.
            if (!_initialLaunch && (_alignStep == AlignSteps.Initial || _alignStep == AlignSteps.Align1 || _alignStep == AlignSteps.Align2)
                && _cleanStep == CleanSteps.Initial && _changeStep == ChangeSteps.Initial)
            {
                EnableButtons(true);
                _alignStep = AlignSteps.Initial;
                // Restores the options view directly instead of through UpdateInitialUI, so the
                // instruction texts and Next labels are left as they were.
                panelExCartridge.Visible = false;
                panelExCartridgeOptions.Visible = true;
            }
        }

        #endregion

        #endregion
    }
}
