/*
 * Main window that monitors one label printer. A BackgroundWorker polls the LXX000 singleton on a
 * worker thread and reports each reading through ProgressChanged. On the UI thread, UpdateUI then
 * redraws ink, print head, print counter and status, and chooses which error to show. The worker
 * loop and the UI handlers share flags such as _fGetStatus, _changingPrinter and _printerOffline.
 * Dialogs, tab clicks and child-control callbacks pause polling by clearing _fGetStatus and resume
 * it by setting it again. Closing takes two steps: the first FormClosing cancels the worker and
 * hides the form, and RunWorkerCompleted then closes it for real.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using DevComponents.DotNetBar;
using CalleLix.Properties;
using System.IO;
using System.Security.Cryptography;
using Utils;
using CalleLix.Controls;

namespace CalleLix
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared device object from LXX000.Instance. The worker thread queries it and the UI
        /// thread reads its status fields.
        /// </summary>
        private LXX000 _lxX000;
        /// <summary>
        /// Filled by InitializePrinters with every installed printer whose driver matches one of
        /// the two configured driver names. It feeds the dropdown and the status file written by
        /// the worker.
        /// </summary>
        List<string> _printerList;
        /// <summary>
        /// Name of the printer being polled. It stays empty until the command line,
        /// InitializePrinters or a dropdown click sets it. The window title mirrors it, and
        /// UpdatePrinterDropdownUI compares a new name against that title.
        /// </summary>
        string _printerName;
        /// <summary>
        /// Base unit in milliseconds; the worker sleeps cINTERVAL * 15 = 1500 ms at each pause.
        /// </summary>
        private const int cINTERVAL = 100;
        /// <summary>
        /// Countdown of non-Ready polls. The worker decrements it, and UpdateUI shows the offline
        /// state once it reaches 0, so five failed polls in a row are needed. It is then refilled
        /// to 5.
        /// </summary>
        private int _statusTimeout = 5;
        /// <summary>
        /// Number of consecutive all-zero ink readings still held back before UpdateInk draws them
        /// anyway; UpdateInkGraphics refills it to 5.
        /// </summary>
        private int _inkUpdateRetry = 5;
        /// <summary>
        /// Set by OnLoad for an "ink" launch when ShutDownMonitorAfterPrinting is on. UpdateUI then
        /// raises _fShutDownNow once the raw printer status contains "ready".
        /// </summary>
        private bool _fShutDownAfterIdle;
        /// <summary>
        /// Polled by the worker loop, which then calls Close through RunOnUIThread.
        /// </summary>
        private bool _fShutDownNow;
        /// <summary>
        /// Settings.Default. Most writes in this class are followed at once by Save().
        /// </summary>
        private Properties.Settings _appSettings;

        /// <summary>
        /// Lets the worker loop start the update check only once per run: on the first pass where
        /// the app is past first launch and the printer is not offline.
        /// </summary>
        private bool fCheckForUpdates = true;

        /// <summary>
        /// Polling gate shared with the worker. When it is false the loop skips GetState,
        /// ReportProgress and the status file and only sleeps. Dialogs, the carts and offsets tabs,
        /// setup and update checks clear it; completion callbacks and the status tab set it again.
        /// </summary>
        private bool _fGetStatus;
        /// <summary>
        /// True while the connecting spinner is shown after startup or a printer switch. UpdateUI
        /// clears it after enough online readings, and UpdatePrintCounter rebases its baseline
        /// while it is set.
        /// </summary>
        private bool _changingPrinter = false;
        /// <summary>
        /// Online status updates to count before a printer switch counts as settled. With 2, the
        /// tests see 2, 1 and then 0, so the third update ends the switch.
        /// </summary>
        private int _changingPrinterRetry = 2;
        /// <summary>
        /// Set in Load on every launch after the first, so the first online status update ends the
        /// connecting state without waiting for _changingPrinterRetry.
        /// </summary>
        private bool _appStartup = false;
        /// <summary>
        /// True while the settings or testing dialog is open, so UpdateUI leaves the status label
        /// alone.
        /// </summary>
        private bool _settingsOpen = false;

        private readonly LanguagesST _language;
        private readonly StringHandlerST _myString;
        private readonly global::Tracing.TracerST _trace;
        /// <summary>
        /// Localized strings come from the CalleLix.Languages.CalleLix resources of this assembly;
        /// the constructor hands this manager to the shared string handler.
        /// </summary>
        private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("CalleLix.Languages.CalleLix", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Set by the worker on every non-Ready poll and cleared on a Ready one. It also holds back
        /// the one-time update check.
        /// </summary>
        private bool _printerOffline = false;

        /// <summary>
        /// Set when CheckForUpdates closes the app to start an update, so FormClosing does not
        /// start a second check.
        /// </summary>
        private bool _fAppUpdateStarted = false;

        /// <summary>
        /// Snapshots of the device's error lists, refreshed at the top of UpdateUIForError on each
        /// update.
        /// </summary>
        List<HpError> _currentHpErrorList;
        List<TorlafenError> _currentTorlafenErrorList;

        /// <summary>
        /// Error chosen on this update compared with the one logged last; a log line is written
        /// only when they differ.
        /// </summary>
        private HpError _currentHPError = HpError.None;
        private HpError _lastHPError = HpError.None;
        private TorlafenError _currentTorlafenError;
        private TorlafenError _lastTorlafenError;
        private TorlafenError2 _currentTorlafenError2;

        private Tracing.ThreadExceptionHandler _handler;
        private string _appDataFolder;
        /// <summary>
        /// Set when the user dismisses the alignment prompt. UpdateUI then stops asking until
        /// AlignmentComplete, a printer switch or the offline reset clears it.
        /// </summary>
        private bool _alignCanceled;
        /// <summary>
        /// Counts status updates that found alignment needed. The prompt appears once it passes 2,
        /// which is the fourth such update, and the count then restarts at 0.
        /// </summary>
        private int _numStatusBeforeAlign;
        /// <summary>
        /// Non-null once a prompt has been shown for the current episode. Both prompt methods do
        /// nothing while it is set, so each episode asks only once.
        /// </summary>
        private FormMessageBox _alignMsg;
        private FormMessageBox _changeCartMsg;

        /// <summary>
        /// Last print-head percentage written to the log, so only changes are logged.
        /// </summary>
        private double _lastPrintHeadPercent = 0;

        /// <summary>
        /// Separate tooltip component for the tab hover hints, apart from the designer's
        /// superTooltip1.
        /// </summary>
        private DevComponents.DotNetBar.SuperTooltip _tabToolTip;
        /// <summary>
        /// Display value used in the print-head tooltip; for example, a head at 85 % gives 80.
        /// </summary>
        private int _printHeadPercentRemaining = 100;
        /// <summary>
        /// Set in the constructor and returned by Instance; the last constructed form wins.
        /// </summary>
        private static FormMain _instance = null;
        /// <summary>
        /// Set by RunWorkerCompleted. It lets the next FormClosing through, while _closePending
        /// records that a close was deferred until the worker stopped.
        /// </summary>
        private bool _workerCompleted = false;
        private bool _closePending = false;

        /// <summary>
        /// Page-count baseline for the current printer. A value of 0 means no baseline yet, and
        /// UpdatePrintCounter takes one on the next non-zero reading.
        /// </summary>
        private uint _totalPrintsOnPrinter=0;

        /// <summary>
        /// Highest total page count seen since the baseline. Below it is the counter shown to the
        /// user: the saved PrintCounter plus the pages printed since the baseline.
        /// </summary>
        private uint _currentTotalPrintCount = 0;
        private uint _currentPrintCounter = 0;

        /// <summary>
        /// Static so other classes can read it through the ApplicationRunMode property. OnLoad
        /// switches it to minimized for an "ink" launch.
        /// </summary>
        private static ApplicationRunMode _applicationRunMode = ApplicationRunMode.RunModeNormal;
        /// <summary>
        /// Cartridge-change flow. It is None at rest, Changing while the carts tab runs
        /// ChangeCartridge, Canceled if the prompt was dismissed, and WaitingForCartMaintenance
        /// after CartridgeChangeComplete. It returns to None once CartridgeOut is no longer
        /// reported.
        /// </summary>
        private ChangeCartState _changeCartState = ChangeCartState.None;
        /// <summary>
        /// Becomes CanceledWaitingForEmptyQueue after the user cancels all jobs. UpdateUI resets
        /// the printer once the queue is empty and sets it back to None.
        /// </summary>
        private CancelJobsState _cancelJobsState = CancelJobsState.None;

        /// <summary>
        /// Makes CheckForFirstTimeSetup run its test only once per run.
        /// </summary>
        private bool _fSetupNeededChecked = false;
	
		/// <summary>
		/// Sets up singletons and settings before InitializeComponent, then builds the shared
		/// app-data folder path and starts tracing, so logging works before Load runs.
		/// </summary>
		public FormMain()
        {
            _instance = this;
            _appSettings = Settings.Default;
            _printerList = new List<string>();
            _printerName = "";
            _fGetStatus = true;
            _lxX000 = LXX000.Instance;
            _tabToolTip = new DevComponents.DotNetBar.SuperTooltip();
            _language = LanguagesST.Instance;
            _myString = StringHandlerST.Instance;
            _myString.ResManager = _resourceManager;
            _trace = global::Tracing.TracerST.Instance;

            InitializeComponent();

            // With AppDataFolder "X" this yields <CommonApplicationData>\X\. The trailing
            // backslash lets the crash and status paths simply append their names.
            _appDataFolder = System.Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData) + "\\" + _appSettings.AppDataFolder + "\\";

            // If using fall back PrinterStatusFile Path - append path with common area.
            if (string.IsNullOrEmpty(Path.GetDirectoryName(_appSettings.PrinterStatusFilePath)))
            {
                // For example, a bare "status.txt" has no directory part and becomes <app data
                // folder>status.txt; a value that has a directory is left unchanged.
                _appSettings.PrinterStatusFilePath = _appDataFolder + _appSettings.PrinterStatusFilePath;
            }

            // Must follow the folder computation above, because the log file is placed in
            // _appDataFolder.
            _trace.SetupTraceSource("CalleLix", _appDataFolder, _appSettings.LogFile);
            _trace.LogMsg("-------------------------------------------------------");
            _trace.LogMsg("----------   Starting CalleLix " + Application.ProductVersion + "   ----------");
            _trace.LogMsg("-------------------------------------------------------");
            _trace.LogMsg("Current Culture Info: " + System.Globalization.CultureInfo.CurrentUICulture.Name);
        }

        /// <summary>
        /// Gives other classes the running main form; it is null before the constructor has run.
        /// </summary>
        public static FormMain Instance
        {
            get
            {
                return _instance;
            }
        }

        public static ApplicationRunMode ApplicationRunMode
        {
            get
            {
                return _applicationRunMode;
            }
        }

        /// <summary>
        /// Lets the worker thread touch controls. On another thread, Invoke runs the delegate on
        /// the UI thread and blocks the caller until it finishes; on the UI thread the delegate
        /// runs directly.
        /// </summary>
        private void RunOnUIThread(MethodInvoker d)
        {
            if (InvokeRequired)
            {
                Invoke(d);
            }
            else
            {
                d();
            }
        }

        /// <summary>
        /// Raised from base.OnLoad inside OnLoad, so it runs before OnLoad reads the command line.
        /// It wires the child-control callbacks, prepares settings and crash logging, starts the
        /// polling worker, then applies language, texts and the window position.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            cartridgeControl.FirstLaunchTabs = FirstLaunchTabs;
            cartridgeControl.AlignmentComplete = AlignmentComplete;
            cartridgeControl.CartridgeChanged = CartridgeChangeComplete;
            offsetsControl.GetStatus = GetStatusDelegate;

            // Every launch after the first starts in the connecting state; _appStartup lets the
            // first online update end it.
            if (!_appSettings.FirstLaunch)
            {
                _changingPrinter = true;
                _appStartup = true;
            }

            // Carries user settings over from a previous install once, then clears the flag so
            // this is not repeated. A failure is only logged.
            if (_appSettings.SettingsUpdateRequired)
            {
                try
                {
                    _trace.LogMsg("Upgrading User Settings");
                    _appSettings.Upgrade();
                    _appSettings.SettingsUpdateRequired = false;
                    _appSettings.Save();
                }
                catch (Exception ex)
                {
                    _trace.LogException(ex, false);
                }
            }

            // Creates the crash folder up front. A failure is logged, and the handler below is
            // installed anyway.
            string crashPath = _appDataFolder + @"Crashes";
            try
            {
                if (!Directory.Exists(crashPath))
                {
                    Directory.CreateDirectory(crashPath);
                }
            }
            catch (Exception ex)
            {
                _trace.LogException(ex, false);
            }

            // Each run gets its own crash file name, built from the launch time in the pattern
            // MMddyyyy_hhmmss.
            this._handler = new Tracing.ThreadExceptionHandler(_appDataFolder + @"Crashes\" +
                                                                 DateTime.Now.ToString("MMddyyyy_hhmmss"));

            // Only UI-thread exceptions reach this event. An exception in DoWork is caught by
            // BackgroundWorker and handed to RunWorkerCompleted instead.
            Application.ThreadException += new ThreadExceptionEventHandler(this._handler.Application_ThreadException);

            // The title shows the printer name, which may still be empty here; InitializePrinters
            // sets it later.
            this.Text = _printerName;
            labelXStatus.Text = "";
            labelXStatus.Visible = true;
            // Starts the polling loop. The worker pauses first and only then looks up printers, so
            // the status label starts blank.
            backgroundWorker1.RunWorkerAsync();

            // The language must be set before UpdateStrings pulls localized text.
            SetInitialLanguage();
            UpdateStrings();
            RestoreWindowLocation();
        }

        /// <summary>
        /// Runs on the worker thread, and all control work happens inside RunOnUIThread. If no
        /// printer was chosen yet, the first one whose state is Ready is taken. With an empty list
        /// nothing else happens: no name is chosen and the dropdown keeps its designer placeholder.
        /// </summary>
        private void InitializePrinters()
        {
            PrintHelper.GetPrinterList(new List<string> { _appSettings.DriverNameLX2000, _appSettings.DriverNameLX1000 }, ref _printerList);
            if (_printerList.Count > 0)
            {
                if (_printerName == "")
                {
                    foreach(string s in _printerList)
                    {
                        if (_lxX000.GetState(s) == PrinterState.Ready)
                        {
                            _printerName = s;
                            break;
                        }
                    }
                }

                RunOnUIThread(delegate
                {
                    // No printer answered Ready, so the first one listed is used and the tabs stay
                    // disabled until UpdateUI gets a formatted status.
                    if (string.IsNullOrEmpty(_printerName))
                    {
                        _printerName = _printerList[0];
                        EnableTabs(false);
                    }

                    int i = 0;
                    foreach (var printer in _printerList)
                    {
                        ButtonItem newPrinterButton = new ButtonItem();
                        newPrinterButton.Text = printer;
                        // Names run buttonItem1, buttonItem2 and so on, because the pre-increment
                        // starts at 1.
                        newPrinterButton.Name = "buttonItem" + ++i;
                        buttonXPrinterList.SubItems.AddRange(new BaseItem[] { newPrinterButton });
                        newPrinterButton.Click += buttonItemPrinterChange_Click;
                        newPrinterButton.Icon = Properties.Resources.LX20001;
                        if (printer == _printerName)
                        {
                            newPrinterButton.Checked = true;
                        }
                    }

                    // Index 0 is the "Printers" label item that the designer put in the dropdown.
                    // It is removed only after the real entries have been added.
                    buttonXPrinterList.SubItems.RemoveAt(0);

                    this.Text = _printerName;
                });
            }
        }

        /// <summary>
        /// Expects the arguments as [0] program path, [1] printer name and [2] command, so both
        /// user arguments must be present before either is used.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            string[] commands = System.Environment.GetCommandLineArgs();

            // Must come before base.OnLoad so the window starts minimized. It also fixes the run
            // mode that CheckForUpdates and UpdateUIForError read.
            if (commands != null && commands.Count() > 2 && _appSettings.LaunchMinimizedDuringPrint && commands[2] == "ink")
            {
                _applicationRunMode = ApplicationRunMode.RunModeMinimized;
                this.WindowState = FormWindowState.Minimized;
            }

            // Raises Load, which starts the worker, so the printer name below is assigned after
            // polling has begun.
            base.OnLoad(e);

            if (commands != null && commands.Count() > 2)
            {
                _printerName = commands[1];
                // Queried once here so UpdatePrintCounter and CommandLineProcess have fresh counts
                // for this printer.
                _lxX000.GetState(_printerName);
                UpdatePrintCounter();

                CommandLineProcess(commands[2]);

                if (_appSettings.ShutDownMonitorAfterPrinting && commands[2] == "ink")
                {
                    _fShutDownAfterIdle = true;
                }
            }

            string commandsmsg = "";
            foreach (string s in commands)
            {
                commandsmsg += s + " ";
            }

            _trace.LogMsg("OnLoad() args = " + commandsmsg);
            _trace.LogMsg("Jobs in queue = " + PrintHelper.IsJobsInQueue(_printerName));

			#region Permissions Setup
            // SETUP_HARDWARE may appear at any argument position.
            if (commands.Contains("SETUP_HARDWARE"))
            {
                SetupPermissions();
            }
            #endregion
        }

        /// <summary>
        /// Uses Contains and tests in order. An argument containing "offsets" opens the carts tab,
        /// and "sensor" or "rewinder" opens the offsets tab. Anything else, including "ink", goes
        /// to the status tab, records page counts and stores the current job name.
        /// </summary>
        public void CommandLineProcess(string commandArg)
        {
            _trace.LogMsg("CommandLine sent: " + commandArg);

            if (commandArg.Contains("offsets"))
            {
                _trace.LogMsg("Selecting ink tab");

                tabControl1.SelectedTab = tabItemCarts;
            }
            else if (commandArg.Contains("sensor") || commandArg.Contains("rewinder"))
            {
                _trace.LogMsg("Selecting offsets tab");
                
                tabControl1.SelectedTab = tabItemOffsets;
            }
            else
            {
                // Records the page count of the job just sent, before the tab changes.
                UpdateSavedTotalPageCounts();

                _trace.LogMsg("Selecting status tab");

                tabControl1.SelectedTab = tabItemStatus;
                _fGetStatus = true;

                // A job name is stored only when one exists; an empty name keeps the last one.
                string jobName = PrintHelper.GetNameOfCurrentJob(_lxX000.PrinterName);
                if (!string.IsNullOrEmpty(jobName))
                {
                    _appSettings.LastPrintJobName = jobName;
                    _appSettings.Save();
                }
            }
        }

        /// <summary>
        /// UpdatePrinterDropdownUI compares the new name with the window title, so it must run
        /// before this.Text changes. A different name starts the connecting state and drops the
        /// print baseline.
        /// </summary>
        public void CommandLinePrinterName(string printerName)
        {
            _trace.LogMsg("Switching printer to: " + printerName);

            UpdatePrinterDropdownUI(printerName);
            _printerName = printerName;
            this.Text = _printerName;
        }


		/// <summary>
		/// Grants the Everyone group read, write, delete and related rights on the app-data folder,
		/// inherited by its subfolders and files. Called when SETUP_HARDWARE is on the command
		/// line; any failure is logged and ignored.
		/// </summary>
		public void SetupPermissions()
        {
            // Adding setup part to do permissions.

            try
            {
                _trace.LogMsg("Setting up folder/file permissions for logging");

                // Get a DirectorySecurity object that represents the  
                // current security settings. 
                System.Security.AccessControl.DirectorySecurity dirSecurity = Directory.GetAccessControl(_appDataFolder);

                // Create a SID representing the Everyone group. 
                System.Security.Principal.SecurityIdentifier everyone = new System.Security.Principal.SecurityIdentifier(
                    System.Security.Principal.WellKnownSidType.WorldSid, null);

                // Add the FileSystemAccessRule to the security settings. 
                dirSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(everyone,
                    System.Security.AccessControl.FileSystemRights.ReadData
                    | System.Security.AccessControl.FileSystemRights.WriteData
                    | System.Security.AccessControl.FileSystemRights.AppendData
                    | System.Security.AccessControl.FileSystemRights.ReadExtendedAttributes
                    | System.Security.AccessControl.FileSystemRights.WriteExtendedAttributes
                    | System.Security.AccessControl.FileSystemRights.ExecuteFile
                    | System.Security.AccessControl.FileSystemRights.ReadAttributes
                    | System.Security.AccessControl.FileSystemRights.WriteAttributes
                    | System.Security.AccessControl.FileSystemRights.Delete
                    | System.Security.AccessControl.FileSystemRights.ReadPermissions
                    | System.Security.AccessControl.FileSystemRights.Synchronize,
                    System.Security.AccessControl.InheritanceFlags.ContainerInherit
                    | System.Security.AccessControl.InheritanceFlags.ObjectInherit,
                    System.Security.AccessControl.PropagationFlags.None,
                    System.Security.AccessControl.AccessControlType.Allow));

                // Set the new access settings.
                Directory.SetAccessControl(_appDataFolder, dirSecurity);
            }

            catch (Exception ex)
            {
                _trace.LogException(ex, false);
            }
        }

        /// <summary>
        /// Compares against the window title, which still holds the previous printer name when this
        /// runs.
        /// </summary>
        private void UpdatePrinterDropdownUI(string printerName)
        {
            if (this.Text != printerName)
            {
                _totalPrintsOnPrinter = 0;
                _changingPrinter = true;
            }
            else
            {
                _changingPrinter = false;
            }

            // For drop down printer menu. 
            foreach (var subitem in buttonXPrinterList.SubItems)
            {
                // Only ButtonItem entries carry a check mark; other sub-items are skipped.
                if (subitem is ButtonItem)
                {
                    ButtonItem buttonItem = (ButtonItem)subitem;
                    buttonItem.Checked = false;
                    if (buttonItem.Text == printerName)
                    {
                        buttonItem.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the spinner and its label according to _changingPrinter. UpdateUI calls
        /// this last on every update, so the spinner disappears on the update that clears the flag.
        /// </summary>
        private void UpdateChangingPrinterUI()
        {
            if (_changingPrinter)
            {
                circularProgressChangingPrinter.IsRunning = true;
                circularProgressChangingPrinter.Visible = true;
                labelXChangingPrinter.Visible = true;
                labelXStatus.Text = _myString.Get("Connecting");
            }
            else
            {
                circularProgressChangingPrinter.IsRunning = false;
                circularProgressChangingPrinter.Visible = false;
                labelXChangingPrinter.Visible = false;
            }
        }

        /// <summary>
        /// Derives the last job's page count as the difference from the previously saved total; for
        /// example, totals of 1200 then 1215 give LastJobPageCount 15. A reading of 0 counts as no
        /// data and changes nothing.
        /// </summary>
        public void UpdateSavedTotalPageCounts()
        {
            uint totalPageCount = _lxX000.TotalPageCount;
            _trace.LogMsg("Total Page Count: " + totalPageCount);
            if (totalPageCount == 0)
            {
                return;
            }
            _appSettings.LastJobPageCount = totalPageCount - _appSettings.LastTotalPageCount;
            _appSettings.LastTotalPageCount = totalPageCount;
            _appSettings.Save();
        }

        /// <summary>
        /// Called by OnLoad and on each UpdateUI. Example: saved PrintCounter 40, baseline 0, and
        /// the printer reports 1000, so the baseline becomes 1000 and nothing is shown. At 1005 the
        /// counter becomes 40 + (1005 - 1000) = 45. The label changes only when the total grows.
        /// </summary>
        public void UpdatePrintCounter()
        {
            UInt32 totalPageCount = _lxX000.TotalPageCount;
            if (totalPageCount == 0)
            {
                return;
            }

            // A baseline of 0 means none has been taken yet. It is rebased on a printer change, on
            // the first reading, and after the reset button. The pages counted against the old
            // baseline are saved first, so a printer change keeps them.
            if ((_totalPrintsOnPrinter == 0) || _changingPrinter)
            {
                if (_currentPrintCounter != 0)
                {
                    _appSettings.PrintCounter = _currentPrintCounter;
                    _appSettings.Save();
                }
                _currentTotalPrintCount = _totalPrintsOnPrinter = totalPageCount;
            }

            if (totalPageCount > _currentTotalPrintCount)
            {
                _currentTotalPrintCount = totalPageCount;
                _currentPrintCounter = _appSettings.PrintCounter + (totalPageCount - _totalPrintsOnPrinter);
                labelXPrintCountValue.Text = string.Format("{0}", _currentPrintCounter);
            }
        }

        /// <summary>
        /// Dropdown handler for each printer entry. It clears prompt and cartridge state from the
        /// old printer so that state cannot block prompts for the new one. Polling resumes even if
        /// a dialog had paused it.
        /// </summary>
        private void buttonItemPrinterChange_Click(object sender, EventArgs e)
        {
            ButtonItem clickedButton = (ButtonItem)sender;

            _trace.LogMsg("Item Clicked: " + clickedButton.Text);

            _printerName = clickedButton.Text;

            // Must run while this.Text still shows the old printer.
            UpdatePrinterDropdownUI(_printerName);

            this.Text = clickedButton.Text;
            clickedButton.Checked = true;

            // Forced even when the same printer is clicked again, so the spinner always shows and
            // three online updates are gathered.
            _changingPrinter = true;
            _alignCanceled = false;
            _changeCartState = ChangeCartState.None;
            _alignMsg = null;
            _changeCartMsg = null;
            _fGetStatus = true;

            // Reset the tab to show the Status.
            tabControl1.SelectedTab = tabItemStatus;
            UpdateChangingPrinterUI();

            // Reset total print count for the printer.
            _totalPrintsOnPrinter = 0;
        }

        /// <summary>
        /// Info button handler. Shift alone opens the testing form; any other modifier state opens
        /// the settings form. Both are modal, and polling and the info button stay off until the
        /// dialog returns.
        /// </summary>
        private void buttonX_testForm_Click(object sender, EventArgs e)
        {
            buttonXInfo.Enabled = false;
            _fGetStatus = false;
            _settingsOpen = true;
			labelXStatus.Text = "";
			
            if (ModifierKeys == Keys.Shift)
            {
                FormTesting fTesting = new FormTesting(_printerName);
                fTesting.CloseApp = CloseApp;
                fTesting.ShowDialog();
            }
            else
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;

                FormSettings fSettings = new FormSettings(_printerName);
                fSettings.CloseApp = CloseApp;
                // Lets a language change in settings refresh this form's texts right away.
                fSettings.LanguageChanged = UpdateStrings;
                fSettings.ShowDialog(this);

                Cursor = System.Windows.Forms.Cursors.Default;
            }

            _fGetStatus = true;
            buttonXInfo.Enabled = true;
            _settingsOpen = false;
        }

	    /// <summary>
	    /// Close callback handed to the settings and testing dialogs.
	    /// </summary>
	    private void CloseApp()
        {
            _trace.LogMsg("Close App");
            // This may run from a dialog of this form. Mono neither closes the dialogs that a
            // closing form owns nor a disabled form, as the dialog leaves this one.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != this).ToList())
            {
                // Iterates a ToList copy, because each Close removes a form from
                // Application.OpenForms.
                dialog.Close();
            }
            Enabled = true;
            // Enters the two-step close in FormMain_FormClosing.
            Close();
        }

        /// <summary>
        /// Worker-thread loop. On each pass while _fGetStatus is true, it queries the state, sleeps
        /// 1.5 s, reports to the UI thread, writes the status file and sleeps another 1.5 s.
        /// Readings therefore arrive about every 3 s plus query time. CancellationPending is
        /// checked only at the top of each pass.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // This gives the form time to be shown before initializing printers
            Thread.Sleep(500);
            InitializePrinters();

            while (!backgroundWorker1.CancellationPending)
            {
                if (_fGetStatus)
                {
                    // A Ready state clears the offline flag and refills the offline countdown.
                    if (_lxX000.GetState(_printerName) == PrinterState.Ready)
                    {
                        _printerOffline = false;
                        _statusTimeout = 5;
                        Thread.Sleep(cINTERVAL * 15);
                        backgroundWorker1.ReportProgress(0, _lxX000);
                    }
                    else
                    {
                        // Logs only the first non-Ready poll in a run of them.
                        if (!_printerOffline)
                        {
                            _trace.LogError("Printer Offline Returned");
                        }
                        _printerOffline = true;
                        _statusTimeout--;
                        Thread.Sleep(cINTERVAL * 15);
                        // Offline polls are reported too, so UpdateUI can show the offline state
                        // once _statusTimeout runs out.
                        backgroundWorker1.ReportProgress(0, _lxX000);
                    }

                    // Written on every polling pass, online or not, for every printer in
                    // _printerList.
                    _lxX000.SaveStatusToFile(_printerList, _appSettings.PrinterStatusFilePath);
                }

                Thread.Sleep(cINTERVAL * 15);

                if (_fShutDownNow)
                {
                    // Close on the UI thread cancels this worker in FormClosing, and the loop ends
                    // at its next check.
                    RunOnUIThread(() => Close());
                }

                // Runs once when the program starts.
                if (fCheckForUpdates && !_appSettings.FirstLaunch && !_printerOffline)
                {
                    fCheckForUpdates = false;
                    RunOnUIThread(() => this.CheckForUpdates(false));
                }
            }

            _trace.LogMsg("Shutting down status");
        }

        /// <summary>
        /// Runs its test only once per run. When every cartridge reports missing, it opens the
        /// carts tab, starts the cartridge control's first-launch setup and pauses polling;
        /// otherwise it clears FirstLaunch. Returns whether setup started.
        /// </summary>
        private bool CheckForFirstTimeSetup(LXX000 device)
        {
            bool fFirstTimeSetup = false;
            if (!_fSetupNeededChecked)
            {
                if (CheckForPrinterSetupNeeded())
                {
                    tabControl1.SelectedTab = tabItemCarts;
                    cartridgeControl.FirstLaunchSetup();
                    labelXStatus.Text = _myString.Get("PrinterSetup");
                    _fGetStatus = false;
                    fFirstTimeSetup = true;
                }
                else
                {
                    _appSettings.FirstLaunch = false;
                    _appSettings.Save();
                }
                _fSetupNeededChecked = true;
            }
            return fFirstTimeSetup;
        }

        /// <summary>
        /// Raised on the UI thread by ReportProgress, with the shared LXX000 as user state. The
        /// first-setup check runs before the UI refresh.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LXX000 device = (LXX000)e.UserState;

            #region Calibration Setup when new Roll is added for First Time.
            CheckForFirstTimeSetup(device);
            #endregion

            UpdateUI(device);
        }

        /// <summary>
        /// A stored Language of 0 picks the language from the current culture; any other value is
        /// cast to the Languages enum.
        /// </summary>
        private void SetInitialLanguage()
        {
            // First launch.
            if (_appSettings.Language == 0)
            {
                _trace.LogMsg("Setting Language for first time - based on culture.");
                _language.SetCurrentCultureLanguage();
            }
            else
            {
                _trace.LogMsg("Setting Language according to last setting");
                _language.SetLanguage((Languages)_appSettings.Language);
            }
        }

        /// <summary>
        /// Runs on the UI thread for every reported reading. It first handles print-queue tabs and
        /// the cancel reset, then status text and ink percentages, then the offline state. Only
        /// while online does it settle a printer switch and update ink, print head, errors and the
        /// alignment prompt. Counters, tooltip and spinner come last so they see the flags set
        /// above.
        /// </summary>
        private void UpdateUI(LXX000 lxX000)
        {
            bool jobsInQueue = PrintHelper.IsJobsInQueue(_printerName);

            // Either the device's printing flag or a non-empty queue counts as printing.
            if (lxX000.IsPrinting | jobsInQueue)
            {
                HideTabsWhilePrinting(true);
                buttonXCancel.Visible = true;
            }
            else
            {
                HideTabsWhilePrinting(false);
                buttonXCancel.Visible = false;
            }

            // Once the print queue is empty, reset the printer.
            if (_cancelJobsState == CancelJobsState.CanceledWaitingForEmptyQueue && !jobsInQueue)
            {
                _lxX000.Reset();
                _trace.LogMsg("Resetting printer after jobs canceled.");
                _cancelJobsState = CancelJobsState.None;
            }

            // An empty formatted status means no usable reading, so the tabs and labels keep their
            // previous state.
            if (!string.IsNullOrEmpty(lxX000.PrinterStatusFormatted))
            {
                EnableTabs(true);

                if (!_settingsOpen)
                {
                    labelXStatus.Text = lxX000.PrinterStatusFormatted;
                }

                // A plain, case-sensitive substring match on the raw status.
                if (_fShutDownAfterIdle && lxX000.PrinterStatus.Contains("ready"))
                {
                    _trace.LogMsg("Shutting down after printing");
                    _fShutDownNow = true;
                }

                labelXCyanLabelsLeft.Visible = true;
                labelXMagentaLabelsLeft.Visible = true;
                labelXYellowLabelsLeft.Visible = true;
                labelXBlkLabelsLeft.Visible = true;
                labelXCyanLabelsLeft.Text = string.Format("{0} %", lxX000.CartridgeStatus.InkLevelCyan);
                labelXMagentaLabelsLeft.Text = string.Format("{0} %", lxX000.CartridgeStatus.InkLevelMagenta);
                labelXYellowLabelsLeft.Text = string.Format("{0} %", lxX000.CartridgeStatus.InkLevelYellow);
                labelXBlkLabelsLeft.Text = string.Format("{0} %", lxX000.CartridgeStatus.InkLevelBlack);
            }

            // Reached after five non-Ready polls in a row. Prompt and cartridge state is dropped
            // and ink is drawn as empty. The countdown is refilled, so the offline state is
            // reapplied after every five further failed polls.
            if (_printerOffline && _statusTimeout <= 0)
            {
                _changingPrinter = false;

                panelExStatus.Visible = true;

                _statusTimeout = 5;
                _alignCanceled = false;
                _changeCartState = ChangeCartState.None;
                _alignMsg = null;
                _changeCartMsg = null;

                labelXStatus.Text = _myString.Get("PrinterOffline");
                EnableTabs(false);

                // Update Ink so it's zero indicating printer is offline.
		        UpdateInkGraphics(new Cartridge());
		
                labelXCyanLabelsLeft.Visible = false;
                labelXMagentaLabelsLeft.Visible = false;
                labelXYellowLabelsLeft.Visible = false;
                labelXBlkLabelsLeft.Visible = false;
            }

            if (!_printerOffline)
            {
                if (_changingPrinter)
                {
                    _trace.LogMsg("Gathering Status: " + _changingPrinterRetry);
                }

                // && binds tighter than ||, and the decrement happens only while switching
                // printers. With _changingPrinterRetry at 2 the tests see 2, 1 and then 0, so the
                // third online update finishes the switch; _appStartup finishes it at once.
                // Finishing stores the current total as LastTotalPageCount.
                if (_changingPrinter && _changingPrinterRetry-- <= 0 || _appStartup)
                {
                    _appSettings.LastTotalPageCount = _lxX000.TotalPageCount;
                    _appSettings.Save();
                    _changingPrinterRetry = 2;
                    _changingPrinter = false;
                    _appStartup = false;
                }

                // Shown again on each online update; UpdateUIForError may hide it right after to
                // uncover the error panel.
                panelExStatus.Visible = true;

                UpdateInk(lxX000);
                UpdatePrintHead(lxX000);
            
                UpdateUIForError(lxX000);

                // The prompt waits while printing, during maintenance, and after the user has
                // dismissed it.
                if (!lxX000.IsPrinting && lxX000.AlignmentNeeded && !_alignCanceled && !lxX000.MaintenanceInProgress)
                {
                    if (_numStatusBeforeAlign++ > 2)
                    {
                        _numStatusBeforeAlign = 0;
                        UpdateUIForAlignment();
                    }
                }
            }

            // During first launch, the setup text replaces any status written above.
            if (_appSettings.FirstLaunch)
            {
                labelXStatus.Text = _myString.Get("PrinterSetup");
            }

            UpdatePrintCounter();

            // %LIFE% becomes the display value set by UpdatePrintHead, for example "80 %".
            superTooltip1.SetSuperTooltip(panelExPrintHead, new SuperTooltipInfo(_myString.Get("PrintHeadTT").Replace("%LIFE%", _printHeadPercentRemaining.ToString() + " %") + " <b>53467</b>", "", "", null, null, eTooltipColor.Office2003));

            UpdateChangingPrinterUI();
		}

        private void EnableTabs(bool enable)
        {
            tabControl1.Enabled = enable;
        }

        /// <summary>
        /// Callback for the cartridge control. During first-launch setup every tab except carts is
        /// hidden; enabling shows them again and selects the status tab.
        /// </summary>
        private void FirstLaunchTabs(bool enable)
        {
            tabItemStatus.Visible = enable;
            tabItemCost.Visible = enable;
            tabItemOffsets.Visible = enable;
            if (enable)
            {
                tabControl1.SelectedTab = tabItemStatus;
            }
        }

        /// <summary>
        /// Callback that lets the offsets control pause or resume polling.
        /// </summary>
        private void GetStatusDelegate(bool enable)
        {
            _fGetStatus = enable;
        }

        /// <summary>
        /// While printing, only the status tab stays visible. Skipped during first launch so it
        /// does not undo FirstLaunchTabs.
        /// </summary>
        private void HideTabsWhilePrinting(bool printing)
        {
            if (_appSettings.FirstLaunch)
            {
                return;
            }
            tabItemOffsets.Visible = !printing;
            tabItemCost.Visible = !printing;
            tabItemCarts.Visible = !printing;

            buttonXSmallMode.Enabled = !printing;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. If FormClosing deferred a close, calling
        /// Close again now passes because _workerCompleted is set.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _workerCompleted = true;
            if (_closePending)
            {
                _trace.LogMsg("Shutting down status complete");
                Close();
            }
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            _trace.LogMsg("Form Closed");
        }

        /// <summary>
        /// Shows the connecting spinner as soon as the window appears; UpdateUI clears it once
        /// status has been gathered.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            _changingPrinter = true;
            UpdateChangingPrinterUI();
        }

        /// <summary>
        /// Setup is needed only when all four cartridge states read "missing", compared
        /// case-insensitively; that also sets and saves FirstLaunch. One present cartridge is
        /// enough to return false.
        /// </summary>
        private bool CheckForPrinterSetupNeeded()
        {
            Cartridge cartridge = _lxX000.CartridgeStatus;
            if (cartridge.StateBlack.ToLower() == "missing" && 
                cartridge.StateCyan.ToLower() == "missing" && 
                cartridge.StateMagenta.ToLower() == "missing" && 
                cartridge.StateYellow.ToLower() == "missing")
            {
                _trace.LogMsg("Printer needs to be setup");
                _appSettings.FirstLaunch = true;
                _appSettings.Save();
                return true;
            }

            return false;
        }


        /// <summary>
        /// Pauses polling and shows the alignment prompt once per episode. With OK, the carts tab
        /// runs the alignment and polling stays paused until AlignmentComplete. Any other result
        /// marks the alignment canceled and resumes polling.
        /// </summary>
        private void UpdateUIForAlignment()
        {
            _fGetStatus = false;

            if (_alignMsg == null)
            {
                _alignMsg = new FormMessageBox(_myString.Get("AlignmentNeededMsg"), _myString.Get("AlignmentNeededTitle"), 
                    _myString.Get("OK"), DialogResult.OK);
            
                if (_alignMsg.ShowDialog(this) == DialogResult.OK)
                {
                    _trace.LogMsg("User chose to perform alignment");
                    tabControl1.SelectedTab = tabItemCarts;
                    cartridgeControl.AlignPrinter();
                }
                else
                {
                    _trace.LogMsg("User chose to cancel alignment");
                    _alignCanceled = true;
                    _fGetStatus = true;
                }
            }
        }

        /// <summary>
        /// Prompts once per cartridge-out episode, and only while _changeCartState is None. On OK
        /// it prefixes the status label with the colors to replace and starts the change flow on
        /// the carts tab. Otherwise the state becomes Canceled, which stops further prompts until
        /// CartridgeOut clears.
        /// </summary>
        private void UpdateUIForChangeCartridge(LXX000 lxX000)
        {
            if (_changeCartMsg == null)
            {
                _fGetStatus = false;
                _changeCartMsg = new FormMessageBox(_myString.Get("ChangeCartridgeNeededMsg"), _myString.Get("ErrorCartridgeOutTitle"),
                    _myString.Get("OK"), DialogResult.OK);
            
                if (_changeCartMsg.ShowDialog(this) == DialogResult.OK)
                {
                    string replaceString = "";
                    Cartridge cartridge = lxX000.CartridgeStatus;
                    // English color names in the returned text are swapped for localized names,
                    // each followed by a space.
                    bool pastEmpty = lxX000.PreviousEmptyCartridge(out replaceString);
                    if (replaceString.Contains("Cyan"))
                    {
                        replaceString = replaceString.Replace("Cyan", _myString.Get("Cyan") + " ");
                    }
                    if (replaceString.Contains("Magenta"))
                    {
                        replaceString = replaceString.Replace("Magenta", _myString.Get("Magenta") + " ");
                    }
                    if (replaceString.Contains("Yellow"))
                    {
                        replaceString = replaceString.Replace("Yellow", _myString.Get("Yellow") + " ");
                    }
                    if(replaceString.Contains("Black"))
                    {
                        replaceString = replaceString.Replace("Black", _myString.Get("Black") + " ");
                    }
                    // Without an earlier empty cartridge, colors at level 0 are appended instead,
                    // in the order black, cyan, magenta, yellow.
                    if (!pastEmpty)
                    {
                        if (cartridge.InkLevelBlack == 0)
                        {
                            replaceString = replaceString + _myString.Get("Black");
                        }
                        if (cartridge.InkLevelCyan == 0)
                        {
                            replaceString = replaceString + _myString.Get("Cyan");
                        }
                        if (cartridge.InkLevelMagenta == 0)
                        {
                            replaceString = replaceString + _myString.Get("Magenta");
                        }
                        if (cartridge.InkLevelYellow == 0)
                        {
                            replaceString = replaceString + _myString.Get("Yellow");
                        }
                    }
                    
                    string currentStatusMsg = labelXStatus.Text;
                    // The color names go in front of the current status text.
                    labelXStatus.Text = replaceString + currentStatusMsg;

                    tabControl1.SelectedTab = tabItemCarts;
                    cartridgeControl.ChangeCartridge();
                    // While the state is Changing, tabControl1_SelectedTabChanging keeps the user
                    // on the carts tab.
                    _changeCartState = ChangeCartState.Changing;
                }
                else
                {
                    _changeCartState = ChangeCartState.Canceled;
                    _fGetStatus = true;
                }
            }
        }

        /// <summary>
        /// Maps the same percentage two ways: GetPrintHeadLevel picks the printhead_N image, and
        /// PrintHeadPercentToDisplay the number in the label and tooltip. For 65 % the image is
        /// printhead_40 but the label shows 50 %; for 95.5 % the image is printhead_90 and the
        /// label shows 95 %.
        /// </summary>
        private void UpdatePrintHead(LXX000 lxX000)
        {
            double printHeadPercent = lxX000.PrintHeadPercentRemaining;

            if (printHeadPercent != _lastPrintHeadPercent)
            {
                _lastPrintHeadPercent = printHeadPercent;
                _trace.LogMsg(string.Format("PrintHeadPercentRemaining: {0:F3}", printHeadPercent));
            }

            _printHeadPercentRemaining = GetPrintHeadLevel(printHeadPercent);
            // ResourceManager.GetObject returns null for a name it does not have, which leaves the
            // panel without an image.
            object val = CalleLix.Properties.Resources.ResourceManager.GetObject(string.Format("printhead_{0}", _printHeadPercentRemaining));
            this.panelExPrintHead.Style.BackgroundImage = (System.Drawing.Image)val;

            labelX1PrintHeadPercent.Text = PrintHeadPercentToDisplay(printHeadPercent) + " %";
            // Replaces the image level stored above, so the tooltip built in UpdateUI shows the
            // display value.
            _printHeadPercentRemaining = PrintHeadPercentToDisplay(printHeadPercent);
        }


        /// <summary>
        /// The thresholds are strict, so exactly 97.0 gives 95 and exactly 14.0 gives 0. There is
        /// no 60 step: anything above 60 up to 70 shows 50.
        /// </summary>
        private int PrintHeadPercentToDisplay(double printHeadPercent)
        {
            if (printHeadPercent > 97.0)
            {
                return 100;
            }
            else if (printHeadPercent > 94.0)
            {
                return 95;
            }
            else if (printHeadPercent > 91.0)
            {
                return 90;
            }
            else if (printHeadPercent > 80.0)
            {
                return 80;
            }
            else if (printHeadPercent > 70.0)
            {
                return 70;
            }
            else if (printHeadPercent > 60.0)
            {
                return 50;
            }
            else if (printHeadPercent > 40.0)
            {
                return 40;
            }
            else if (printHeadPercent > 14.0)
            {
                return 20;
            }
            return 0;
        }

        /// <summary>
        /// Holds back an all-zero reading up to five times in a row, keeping the last picture; a
        /// nonzero reading is drawn at once. Trace: five zero readings take _inkUpdateRetry from 5
        /// to 0, the fifth one draws the zeros, and UpdateInkGraphics refills the count to 5.
        /// </summary>
        private void UpdateInk(LXX000 lxX000)
        {
            Cartridge cart = lxX000.CartridgeStatus;

            if (cart.InkLevelCyan == 0 && cart.InkLevelMagenta == 0 && cart.InkLevelYellow == 0 && cart.InkLevelBlack == 0)
            {
                _trace.LogError("####### Ink 0 Logged");
                _inkUpdateRetry--;
            }
            else
            {
                UpdateInkGraphics(cart);
            }

            if (_inkUpdateRetry == 0)
            {
                _trace.LogError(string.Format("Cyan: {0} Magenta: {1} Yellow: {2} Black: {3}", cart.InkLevelCyan, cart.InkLevelMagenta, cart.InkLevelYellow, cart.InkLevelBlack));
                // Force update
                UpdateInkGraphics(cart);
            }
        }

        /// <summary>
        /// Picks resource images named color_level, such as cyan_15 or black_100, and refills the
        /// zero-reading countdown.
        /// </summary>
        private void UpdateInkGraphics(Cartridge cartridge)
        {
            _inkUpdateRetry = 5;
            object val;

            val = CalleLix.Properties.Resources.ResourceManager.GetObject(string.Format("cyan_{0}", GetInkLevel(cartridge.InkLevelCyan)));
            this.panelExCyanInk.Style.BackgroundImage = (System.Drawing.Image)val;
            
            val = CalleLix.Properties.Resources.ResourceManager.GetObject(string.Format("magenta_{0}", GetInkLevel(cartridge.InkLevelMagenta)));
            this.panelExMagentaInk.Style.BackgroundImage = (System.Drawing.Image)val;

            val = CalleLix.Properties.Resources.ResourceManager.GetObject(string.Format("yellow_{0}", GetInkLevel(cartridge.InkLevelYellow)));
            this.panelExYellowInk.Style.BackgroundImage = (System.Drawing.Image)val;

            val = CalleLix.Properties.Resources.ResourceManager.GetObject(string.Format("black_{0}", GetInkLevel(cartridge.InkLevelBlack)));
            this.panelExBlackInk.Style.BackgroundImage = (System.Drawing.Image)val;
        }

        /// <summary>
        /// Levels 1 to 20 share the image for 15, so 12 gives cyan_15. A level of 0, or any level
        /// above 20, is used as it is.
        /// </summary>
        private int GetInkLevel(int inkLevel)
        {
            if (inkLevel <= 20 && inkLevel > 0)
            {
                return 15;
            }
            return inkLevel;
        }

        /// <summary>
        /// Maps to the image steps 0, 20, 40, 50, 70, 80, 90 and 100; for example, 70.5 gives 50,
        /// and 97 or more gives 100.
        /// </summary>
        private int GetPrintHeadLevel(double printHeadPercent)
        {
            if (printHeadPercent == 0)
            {
                return 0;
            }
            else if (printHeadPercent > 0 && printHeadPercent < 34)
            {
                return 20;
            }
            else if (printHeadPercent >= 34 && printHeadPercent < 66)
            {
                return 40;
            }
            else if (printHeadPercent >= 66 && printHeadPercent < 71)
            {
                return 50;
            }
            else if (printHeadPercent >= 71 && printHeadPercent < 84)
            {
                return 70;
            }
            else if (printHeadPercent >= 84 && printHeadPercent < 91)
            {
                return 80;
            }
            else if (printHeadPercent >= 91 && printHeadPercent < 97)
            {
                return 90;
            }
            return 100;
        }

        /// <summary>
        /// Reapplies every localized text on this form and its three child controls. Called at load
        /// and when the settings dialog reports a language change.
        /// </summary>
        private void UpdateStrings()
        {
            labelXChangingPrinter.Text = _myString.Get("ChangingPrinter");

            // Order ink title
            expandablePanelOrderInk.TitlePanel.Text = _myString.Get("OrderInk");

            // The session's count, once pages were counted, else the saved one.
            labelXPrintCountValue.Text = string.Format("{0}", _currentPrintCounter != 0 ? _currentPrintCounter : _appSettings.PrintCounter);

            #region Tooltips

            superTooltip1.ShowTooltipImmediately = true;
            superTooltip1.PositionBelowControl = true;
            superTooltip1.SetSuperTooltip(panelExPrintHead, new SuperTooltipInfo("", "", _myString.Get("PrintHeadTT") + " <b>53467</b>", null, null, eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(panelExCyanInk, new SuperTooltipInfo("", "", _myString.Get("CartridgeCyanTT") + " <b>53461</b>", null, null, eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(panelExMagentaInk, new SuperTooltipInfo("", "", _myString.Get("CartridgeMagentaTT") + " <b>53462</b>", null, null, eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(panelExYellowInk, new SuperTooltipInfo("", "", _myString.Get("CartridgeYellowTT") + " <b>53463</b>", null, null, eTooltipColor.Office2003));
            superTooltip1.SetSuperTooltip(panelExBlackInk, new SuperTooltipInfo("", "", _myString.Get("CartridgeBlackTT") + " <b>53464</b>", null, null, eTooltipColor.Office2003));
            // The href names are only markup; each label's click handler opens its URL from
            // settings.
            labelXOrderInkLinkUS.Text = "<a href=\"OrderInkUSA\">" + _myString.Get("US_Countries_Oneline") + "</a>";
            labelXOrderInkLinkEU.Text = "<a href=\"OrderInkEU\">" + _myString.Get("EU_Countries_OneLine") + "</a>";
            labelXOrderInkLinkAP.Text = "<a href=\"OrderInkAP\">" + _myString.Get("AP_Countries_OneLine") + "</a>";

            #endregion

            cartridgeControl.UpdateStrings();
            costControl.UpdateStrings();
            offsetsControl.UpdateStrings();
        }

        /// <summary>
        /// Clamps the saved position to the primary screen. For example, a 700 px wide form saved
        /// at x 1500 on a 1920 px screen moves to x 1220. Horizontal overflow uses the screen
        /// bounds; vertical overflow uses the working-area height.
        /// </summary>
        private void RestoreWindowLocation()
        {
            int x, y;
            x = _appSettings.LocationX;
            y = _appSettings.LocationY;

            if (x + this.Size.Width > Screen.PrimaryScreen.Bounds.Width)
            {
                x = Screen.PrimaryScreen.Bounds.Width - this.Size.Width;
            }
            else if (x < 0)
            {
                x = 0;
            }

            if (y + this.Size.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                y = Screen.PrimaryScreen.WorkingArea.Height - this.Size.Height;
            }
            else if (y < 0)
            {
                y = 0;
            }
            this.Location = new System.Drawing.Point(x,y);
        }

        /// <summary>
        /// A minimized or maximized window does not report its normal position, so only the Normal
        /// state is saved.
        /// </summary>
        private void SaveWindowLocation()
        {
            if(WindowState != FormWindowState.Normal)
            {
                return;
            }

            _appSettings.LocationX = Location.X;
            _appSettings.LocationY = Location.Y;
            _appSettings.Save();
        }

        /// <summary>
        /// First pass: saves the window position and print counter, may check for updates, then
        /// cancels this close, asks the worker to stop and hides the form. RunWorkerCompleted calls
        /// Close again, and with _workerCompleted set this handler lets that close through.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
            if (!_workerCompleted)
            {
                _trace.LogMsg("Form Closing");
                SaveWindowLocation();
                if (_currentPrintCounter != 0)
                {
                    _appSettings.PrintCounter = _currentPrintCounter;
                    _appSettings.Save();
                }

                // Skipped when CheckForUpdates itself started the close for an update.
                if (!_fAppUpdateStarted)
                {
                    CheckForUpdates(true);
                }
                backgroundWorker1.CancelAsync();
                e.Cancel = true;
                _closePending = true;
                Hide();
            }
		}

        /// <summary>
        /// Opening the offsets tab pauses polling until the status tab is clicked again.
        /// </summary>
        private void tabItemOffsets_Click(object sender, EventArgs e)
        {
            // Check for visibility change, in case device type toggle.
            if (tabControl1.SelectedTab == tabItemOffsets)
            {
                _fGetStatus = false;
                cartridgeControl.VisibilityChanged();
            }
        }

        /// <summary>
        /// Polling stays paused while the carts tab is open; clicking the status tab resumes it.
        /// </summary>
        private void tabItemCarts_Click(object sender, EventArgs e)
        {
            // Check for visibility change, in case device type toggle.
            if (tabControl1.SelectedTab == tabItemCarts)
            {
                _fGetStatus = false;
            }
        }

        private void tabItemStatus_Click(object sender, EventArgs e)
        {
            // Check for visibility change, incase device type toggle.
            if (tabControl1.SelectedTab == tabItemStatus)
            {
                _fGetStatus = true;
                cartridgeControl.VisibilityChanged();
            }
        }

        /// <summary>
        /// The cost tab leaves polling as it was and logs the print-head gap.
        /// </summary>
        private void tabItemCost_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabItemCost)
            {
                _trace.LogMsg("Print Head Gap: " + _lxX000.TorlafenStatus.PrintHeadGap.ToString());
                cartridgeControl.VisibilityChanged();
            }
        }

        /// <summary>
        /// Start the check for updates Async.
        /// </summary>
        private async void CheckForUpdates(bool fShuttingDown)
        {
            // Runs only when UpdateCheckSpan has passed since the last check and nothing is queued
            // for the printer. Called once from the worker loop and again on closing.
            if (DateTime.Now - _appSettings.LastUpdateCheck > _appSettings.UpdateCheckSpan && !PrintHelper.IsJobsInQueue(_printerName))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                _fGetStatus = false;

                // Check for appcast then perform this on the UI thread...
                if (_lxX000.GetState(_printerName) == PrinterState.Ready)
                {
                    CheckingForUpdates check = new CheckingForUpdates(fShuttingDown, _lxX000.PrinterType);
                    check.StartPosition = FormStartPosition.CenterParent;

                    // Normally shown as a modal dialog; in minimized mode the check runs without a
                    // window and is awaited.
                    if (ApplicationRunMode != ApplicationRunMode.RunModeMinimized)
                    {
                        check.ShowDialog(this);
                    }
                    else
                    {
                        await check.CheckForUpdatesAsync();
                    }


                    if (check.checkSucceeded)
                    {
                        _appSettings.LastUpdateCheck = DateTime.Now;
                        _appSettings.Save();
                        // On close, a successful check only records the time; the update itself is
                        // not started.
                        if (fShuttingDown)
                        {
                            check.Close();
                            return;
                        }
                        else if (check.updateAvailable && !check.updateRejected)
                        {
                            check.Close();
                            _trace.LogMsg("Updates to start - shutdown now.");
                            // Marks the close as caused by the update, so FormClosing skips its
                            // own check.
                            _fAppUpdateStarted = true;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        // A failed check still counts, so the next try waits a full
                        // UpdateCheckSpan.
                        _appSettings.LastUpdateCheck = DateTime.Now;
                        _appSettings.Save();
                        _trace.LogMsg("Check for updates failed, updating LastUpdateCheck to current time anyway.");
                    }
                    check.Close();
                }
                else
                {
                    // Without a Ready printer the time is not recorded, so the next call tries
                    // again.
                    _trace.LogMsg("Printer maybe offline. Did not check for updates.");
                }
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                _fGetStatus = true;
            }
        }

        /// <summary>
        /// Restores the window from minimized mode on the first error only; later errors in the
        /// same run leave it as it is.
        /// </summary>
        private bool _fRestoreAppOnError = true;
        /// <summary>
        /// Torlafen errors take precedence over HP errors. Cutter, roll and missing-print-head
        /// errors are checked first, then the device's current Torlafen error. Any of them clears
        /// hpErrorFlag, so HP errors are then ignored.
        /// </summary>
        private void UpdateUIForError(LXX000 lxX000)
        {
            _currentHpErrorList = lxX000.CurrentHpErrorList;
            _currentTorlafenErrorList = lxX000.CurrentTorlafenErrorList;

            _currentTorlafenError = TorlafenError.None;
            _currentHPError = HpError.None;
            _currentTorlafenError2 = TorlafenError2.None;

            string errorTitle = "";
            string errorMessage = "";
            bool displayError = false;
            // Stays true unless a Torlafen error is found, and a false value blocks the HP checks
            // below.
            bool hpErrorFlag = true;

            if (lxX000.CurrentTorlafenError2 != TorlafenError2.None)
            {
                // This title is overwritten if a Torlafen or HP error below also matches.
                errorTitle = GetStringForTorlafenError2(_lxX000.CurrentTorlafenError2, out errorMessage, out displayError);

                _trace.LogError(string.Format("Printer Status: {0} Torlafen Status: 0x{1:X4} Torlafen Status2: 0x{2:X2} Torlafen SystemFlag: {3}", 
                    lxX000.PrinterStatus, lxX000.TorlafenStatus.ErrorFlag, _lxX000.TorlafenStatus.ErrFlagTwo, lxX000.TorlafenStatus.SystemStatus.ToString()));
            }

            if (_currentTorlafenErrorList.Contains(TorlafenError.CutterMoveError))
            {
                hpErrorFlag = false;
                _currentTorlafenError = TorlafenError.CutterMoveError;
                errorTitle = GetStringForTorlafenError(TorlafenError.CutterMoveError, out errorMessage, out displayError);
            }
            else if (_currentTorlafenErrorList.Contains(TorlafenError.RollError))
            {
                hpErrorFlag = false;
                _currentTorlafenError = TorlafenError.RollError;
                errorTitle = GetStringForTorlafenError(TorlafenError.RollError, out errorMessage, out displayError);
            }
            else if (_currentTorlafenErrorList.Contains(TorlafenError.PrintHeadMissing))
            {
                hpErrorFlag = false;
                _currentTorlafenError = TorlafenError.PrintHeadMissing;
                errorTitle = GetStringForTorlafenError(TorlafenError.PrintHeadMissing, out errorMessage, out displayError);
            }
            else if (lxX000.CurrentTorlafenError != TorlafenError.None)
            {
                hpErrorFlag = false;
                _currentTorlafenError = lxX000.CurrentTorlafenError;
                errorTitle = GetStringForTorlafenError(lxX000.CurrentTorlafenError, out errorMessage, out displayError);
            }
            

            if(hpErrorFlag)
            {
                // CartridgeLow anywhere in the list wins over every other HP error.
                if (_currentHpErrorList.Contains(HpError.CartridgeLow))
                {
                    _currentHPError = HpError.CartridgeLow;
                    errorTitle = GetStringForHpError(HpError.CartridgeLow, out errorMessage, out displayError);
                }
                else if (_currentHpErrorList.Contains(HpError.CoverOpen) && _currentHpErrorList.Count > 1 && _currentHpErrorList[1] != HpError.ImproperShutdown)
                {
                    // Cover open plus a second error: the title joins the titles of items 0 and 1
                    // with " && ". Both calls write the same out parameters, so the message and
                    // display flag come from item 1.
                    _currentHPError = _currentHpErrorList[1];
                    errorTitle = GetStringForHpError(_currentHpErrorList[0], out errorMessage, out displayError);
                    errorTitle = errorTitle + " && " + GetStringForHpError(_currentHpErrorList[1], out errorMessage, out displayError);
                }
                else if (_currentHpErrorList.Count > 1)
                {
                    // With several errors and no cover-open case, only the first one is shown.
                    _currentHPError = _currentHpErrorList[0];
                    errorTitle = GetStringForHpError(_currentHpErrorList[0], out errorMessage, out displayError);
                }
                else if (lxX000.CurrentHpError != HpError.None && lxX000.CurrentHpError != HpError.ImproperShutdown)
                {
                    // A single error uses the device's current HP error; ImproperShutdown on its
                    // own is not shown.
                    _currentHPError = lxX000.CurrentHpError;
                    errorTitle = GetStringForHpError(lxX000.CurrentHpError, out errorMessage, out displayError);
                }
            }

            // Debugging purposes.
            if (_lastTorlafenError != _currentTorlafenError && lxX000.TorlafenStatus.SystemStatus != TorlafenStatus.SystemStatuses.NORMAL)
            {
                _lastTorlafenError = _currentTorlafenError;
                _trace.LogError(string.Format("Printer Status: {0} Torlafen Status: 0x{1:X4} Torlafen SystemFlag: {2}", lxX000.PrinterStatus, lxX000.TorlafenStatus.ErrorFlag, lxX000.TorlafenStatus.SystemStatus.ToString()));
            }
            // Debugging purposes.
            if (_lastHPError != _currentHPError)
            {
                _lastHPError = _currentHPError;
                _trace.LogError(string.Format("Printer Status: {0} Torlafen Status: 0x{1:X4} Torlafen SystemFlag: {2}", lxX000.PrinterStatus, lxX000.TorlafenStatus.ErrorFlag, lxX000.TorlafenStatus.SystemStatus.ToString()));
            }

            // The non-short-circuit | means either condition is enough. An unlisted error value
            // returns an empty title with showError true, so the status line falls back to the raw
            // PrinterStatus and the error panel opens with empty texts.
            if (!string.IsNullOrEmpty(errorTitle) | displayError)
            {
                if (_applicationRunMode == ApplicationRunMode.RunModeMinimized && _fRestoreAppOnError)
                {
                    WindowState = FormWindowState.Normal;
                    ShowInTaskbar = true;
                    // Switching TopMost on and then off brings the restored window to the front
                    // without keeping it on top.
                    TopMost = true;
                    TopMost = false;
                    Show();
                    _fRestoreAppOnError = false;
                }

                labelXStatus.Text = !string.IsNullOrEmpty(errorTitle) ? errorTitle : lxX000.PrinterStatus;
                
                if (displayError)
                {
                    // Hiding the status panel uncovers the error panel beneath it at the same
                    // spot; UpdateUI shows the status panel again on the next online update.
                    panelExStatus.Visible = false;
                    labelXErrorTitle.Text = errorTitle;
                    labelXErrorMsg.Text = errorMessage;
                }
            }

            // CartridgeOut starts the change prompt only from state None; after Canceled or
            // Changing it waits until the error clears.
            if (_currentHpErrorList.Contains(HpError.CartridgeOut) && _changeCartState == ChangeCartState.None)
            {
                UpdateUIForChangeCartridge(lxX000);
            }
            if (_changeCartState != ChangeCartState.None && !_currentHpErrorList.Contains(HpError.CartridgeOut))
            {
                _trace.LogMsg("Low Ink: !CartridgeOut: clearing cartridge change state.");
                _changeCartState = ChangeCartState.None;
            }
        }

        /// <summary>
        /// Maps a Torlafen error to a localized title and message. showError false means the title
        /// is shown in the status line only. Unlisted values return empty strings.
        /// </summary>
        private string GetStringForTorlafenError(TorlafenError error, out string errorMsg, out bool showError)
        {
            string resultString = "";
            errorMsg = "";
            showError = true;

            switch (error)
            {
                case TorlafenError.PaperOut:
                    errorMsg = _myString.Get("ErrorPrimPaperOutMsg");
                    return resultString = _myString.Get("ErrorPrimPaperOutTitle");

                case TorlafenError.FeedMoveError:
                    errorMsg = _myString.Get("ErrorPrimFeedMoveMsg");
                    return resultString = _myString.Get("ErrorPrimFeedMoveTitle");

                case TorlafenError.TofEdgeError:
                    errorMsg = _myString.Get("ErrorPrimTOFEdgeMsg");
                    return resultString = _myString.Get("ErrorPrimTOFEdgeTitle");

                case TorlafenError.HpCommError:
                    errorMsg = _myString.Get("ErrorPrimCommMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    return resultString = _myString.Get("ErrorPrimCommTitle");
                    
                case TorlafenError.ModelError:
                    errorMsg = _myString.Get("ErrorPrimModelMsg");
                    return resultString = _myString.Get("ErrorPrimModelTitle");

                case TorlafenError.RollError:
                    errorMsg = _myString.Get("ErrorPrimEndRollMsg");
                    return resultString = _myString.Get("ErrorPrimEndRollTitle");

                case TorlafenError.CutterMoveError:
                    errorMsg = _myString.Get("ErrorPrimCutterMoveMsg");
                    return resultString = _myString.Get("ErrorPrimCutterMoveTitle");
                    
                case TorlafenError.PaperTypeError:
                    errorMsg = _myString.Get("ErrorPrimPaperTypeMsg");
                    return resultString = _myString.Get("ErrorPrimPaperTypeTitle");
                    
                case TorlafenError.CarriageServoError:
                    errorMsg = _myString.Get("ErrorPrimCarriageServoMsg");
                    return resultString = _myString.Get("ErrorPrimCarriageServoTitle");

                case TorlafenError.PaperServoError:
                    errorMsg = _myString.Get("ErrorPrimPaperServoMsg");
                    return resultString = _myString.Get("ErrorPrimPaperServoTitle");
                    
                case TorlafenError.LowOnInk:
                    // Low ink and a missing ink supply go only to the status line and do not open
                    // the error panel.
                    showError = false;
                    errorMsg = _myString.Get("ErrorPrimLowOnInkMsg");
                    return resultString = _myString.Get("ErrorPrimLowOnInkTitle");
                    
                case TorlafenError.InvalidInkSupply:
                    errorMsg = _myString.Get("ErrorPrimInvalidInkMsg");
                    return resultString = _myString.Get("ErrorPrimInvalidInkTitle");

                case TorlafenError.OutOfInk:
                    errorMsg = _myString.Get("ErrorPrimInkOutMsg");
                    return resultString = _myString.Get("ErrorPrimInkOutTitle");

                case TorlafenError.PrintHeadOverTemp:
                    errorMsg = _myString.Get("ErrorPrimPrintHeadTempMsg");
                    return resultString = _myString.Get("ErrorPrimPrintHeadTempTitle");

                case TorlafenError.InkSupplyMissing:
                    showError = false;
                    errorMsg = _myString.Get("ErrorPrimInkMissingMsg");
                    return resultString = _myString.Get("ErrorPrimInkMissingTitle");

                case TorlafenError.PrintHeadMissing:
                    errorMsg = _myString.Get("ErrorPrimPrintHeadMissingMsg");
                    return resultString = _myString.Get("ErrorPrimPrintHeadMissingTitle");
                    
            }
            return resultString;
        }

        /// <summary>
        /// Same contract as GetStringForTorlafenError, for the second set of Torlafen errors; each
        /// of the four listed errors opens the error panel.
        /// </summary>
        private string GetStringForTorlafenError2(TorlafenError2 error, out string errorMsg, out bool showError)
        {
            string resultString = "";
            errorMsg = "";
            showError = true;

            switch (error)
            {
                case TorlafenError2.HPPowerSupply:
                    errorMsg = _myString.Get("ErrorPowerSupplyMsg");
                    return resultString = _myString.Get("ErrorPowerSupplyTitle");

                case TorlafenError2.UnrecoverableHPError:
                    errorMsg = _myString.Get("ErrorUnrecoverableMsg");
                    return resultString = _myString.Get("ErrorUnrecoverableTitle");

                case TorlafenError2.InvalidHPHeadData:
                    errorMsg = _myString.Get("ErrorInvalidHeadDataMsg");
                    return resultString = _myString.Get("ErrorInvalidHeadDataTitle");

                case TorlafenError2.FeedCableError:
                    errorMsg = _myString.Get("ErrorFeedCableMsg");
                    return resultString = _myString.Get("ErrorFeedCableTitle");
            }
            return resultString;
        }


        /// <summary>
        /// Same contract as GetStringForTorlafenError, for HP errors.
        /// </summary>
        private string GetStringForHpError(HpError error, out string errorMsg, out bool showError)
        {
            string resultString = "";
            errorMsg = "";
            showError = true;

            switch (error)
            {
                case HpError.MissingPrintHead:
                    showError = false;
                    errorMsg = _myString.Get("ErrorPrintHeadMissingMsg");
                    return resultString = _myString.Get("ErrorPrintHeadMissingTitle");

                case HpError.CartridgeOut:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCartridgeOutMsg");
                    return resultString = _myString.Get("ErrorCartridgeOutTitle");

                case HpError.PrinterFailure:
                    errorMsg = _myString.Get("ErrorPrinterFailureMsg");
                    return resultString = _myString.Get("ErrorPrinterFailureTitle");

                case HpError.InkCartridgeFailure:
                    errorMsg = _myString.Get("ErrorInkFailureMsg");
                    return resultString = _myString.Get("ErrorInkFailureTitle");

                case HpError.IncompatibleInk:
                    errorMsg = _myString.Get("ErrorIncompatibleInkMsg");
                    return resultString = _myString.Get("ErrorIncompatibleInkTitle");

                case HpError.SetupCartridgesNeeded:
                    errorMsg = _myString.Get("ErrorSetupCartsNeededMsg");
                    return resultString = _myString.Get("ErrorSetupCartsNeededTitle");

                case HpError.NonSetupCartridgesNeeded:
                    errorMsg = _myString.Get("ErrorNonSetupCartsNeededMsg");
                    return resultString = _myString.Get("ErrorNonSetupCartsNeededTitle");

                case HpError.CartridgeMissing:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCartridgeMissingMsg");
                    return resultString = _myString.Get("ErrorCartridgeMissingTitle");

                case HpError.StartupFailed:
                    // %PRINTER% in the message is replaced with the printer type name.
                    errorMsg = _myString.Get("ErrorStartupFailedMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    return resultString = _myString.Get("ErrorStartupFailedTitle");

                case HpError.InkTooLowToPrime:
                    errorMsg = _myString.Get("ErrorInkLowPrimeMsg");
                    return resultString = _myString.Get("ErrorInkLowPrimeTitle");

                case HpError.AntiTheft:
                    showError = false;
                    errorMsg = _myString.Get("ErrorAntiTheftMsg");
                    return resultString = _myString.Get("ErrorAntiTheftTitle");

                case HpError.PrimeMotorFailure:
                    errorMsg = _myString.Get("ErrorPrimeMotorFailMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName);
                    return resultString = _myString.Get("ErrorPrimeMotorFailTitle");

                case HpError.PrinterJam:
                    errorMsg = _myString.Get("ErrorPrinterJamMsg");
                    return resultString = _myString.Get("ErrorPrinterJamTitle");

                case HpError.CarriageJam:
                    errorMsg = _myString.Get("ErrorCarriageJamMsg");
                    return resultString = _myString.Get("ErrorCarriageJamTitle");

                case HpError.CoverOpen:
                    errorMsg = _myString.Get("ErrorCoverOpenMsg");
                    return resultString = _myString.Get("ErrorCoverOpenTitle");

                case HpError.CalibrationRequired:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCalibrationRequiredMsg");
                    return resultString = _myString.Get("ErrorCalibrationRequiredTitle");

                case HpError.Calibrating:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCalibratingMsg");
                    return resultString = _myString.Get("ErrorCalibratingTitle");

                case HpError.MaintenanceInProgress:
                    showError = false;
                    // Maintenance ends any cartridge-change episode, so a later CartridgeOut can
                    // prompt again.
                    _changeCartState = ChangeCartState.None;
                    errorMsg = _myString.Get("ErrorMaintenanceInProgressMsg");
                    return resultString = _myString.Get("ErrorMaintenanceInProgressTitle");

                case HpError.CartridgeLow:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCartridgeLowMsg");
                    return resultString = _myString.Get("ErrorCartridgeLowTitle");

                case HpError.InReserveMode:
                    showError = false;
                    errorMsg = _myString.Get("ErrorCartridgeReserveModeMsg");
                    return resultString = _myString.Get("ErrorCartridgeReserveModeTitle");

                case HpError.ImproperShutdown:
                    showError = false;
                    errorMsg = _myString.Get("ErrorImproperShutdownMsg");
                    return resultString = _myString.Get("ErrorImproperShutdownTitle");

                case HpError.RealTimeClock:
                    // The clock error returns an empty title with showError false, so
                    // UpdateUIForError displays nothing for it.
                    showError = false;
                    errorMsg = "";
                    return "";
            }
            return resultString;
        }

        /// <summary>
        /// Callback from the cartridge control when alignment finishes. It clears the prompt state
        /// so a new alignment need can prompt again, returns to the status tab and resumes polling.
        /// </summary>
        private void AlignmentComplete()
        {
            _alignMsg = null;
            _alignCanceled = false;
            // Reset the tab to show the Status.
            tabControl1.SelectedTab = tabItemStatus;
            _fGetStatus = true;
        }

        /// <summary>
        /// Callback when the cartridge change finishes. The state becomes WaitingForCartMaintenance
        /// rather than None, so a CartridgeOut that is still reported does not prompt again;
        /// UpdateUIForError returns the state to None once CartridgeOut is gone.
        /// </summary>
        private void CartridgeChangeComplete()
        {
            _changeCartMsg = null;
            _changeCartState = ChangeCartState.WaitingForCartMaintenance;
            // Reset the tab to show the Status.
            tabControl1.SelectedTab = tabItemStatus;
            _fGetStatus = true;
        }

        /// <summary>
        /// Only leaving the carts tab is blocked, and only while the state is Changing.
        /// </summary>
        private void tabControl1_SelectedTabChanging(object sender, TabStripTabChangingEventArgs e)
        {
            // Prevent the user from exiting the Cartridge Change
            if (e.OldTab == tabItemCarts && e.NewTab != tabItemCarts && _changeCartState == ChangeCartState.Changing)
            {
                e.Cancel = true;
            }
        }

        private void tabControl1_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("tabcontrolclicked!");
        }

        /// <summary>
        /// Zeroes the saved and session counters and drops the baseline, so the next
        /// UpdatePrintCounter rebases on the current total. Example: at a total of 1005, after a
        /// reset a later total of 1008 shows 0 + 3 = 3.
        /// </summary>
        private void buttonXResetPrintCount_Click(object sender, EventArgs e)
        {
            labelXPrintCountValue.Text = "0";
            _appSettings.PrintCounter = 0;
            _appSettings.Save();

            _currentPrintCounter = 0;
            _totalPrintsOnPrinter = 0;
        }

        /// <summary>
        /// After confirmation, all jobs for the printer are canceled; the printer reset waits until
        /// UpdateUI sees the queue empty.
        /// </summary>
        private void buttonXCancel_Click(object sender, EventArgs e)
        {
            FormMessageBox msgboxCancel = new FormMessageBox(_myString.Get(
                "CancelAllPrintJobs"), _myString.Get("CancelAllPrintJobsTitle"),
                _myString.Get("OK"), DialogResult.OK, _myString.Get("Cancel"), DialogResult.Cancel);

            if (msgboxCancel.ShowDialog(this) == DialogResult.OK)
            {
                _trace.LogMsg("User clicked cancel all print jobs.");
                PrintHelper.CancelAllPrintJobs(_printerName);
                _cancelJobsState = CancelJobsState.CanceledWaitingForEmptyQueue;
            }
        }

        private void tabItemStatus_MouseEnter(object sender, EventArgs e)
        {
            SetTabToolTip(_myString.Get("CartridgeStatusTT"), labelXCartStatusTT);
        }

        private void tabItemCarts_MouseEnter(object sender, EventArgs e)
        {
            SetTabToolTip(_myString.Get("CartridgeMaintenanceTT"), labelXCartMaintenanceTT);
        }

        private void tabItemOffsets_MouseEnter(object sender, EventArgs e)
        {
            SetTabToolTip(_myString.Get("Settings"), labelXSettingsTT);
        }

        private void tabItemCost_MouseEnter(object sender, EventArgs e)
        {
            SetTabToolTip(_myString.Get("CostTT"), labelXCostTT);
        }

        /// <summary>
        /// The tab hints are anchored on the narrow labels at the left edge of the status panel,
        /// whose heights line up with the four tabs.
        /// </summary>
        private void SetTabToolTip(string toolTip, IComponent c)
        {
            SuperTooltipInfo tabToolTipInfo = new SuperTooltipInfo();
            tabToolTipInfo.BodyText = toolTip;
            _tabToolTip.TooltipDuration = 2;
            // Assigned anew on each hover and then shown at once with ShowTooltip.
            _tabToolTip.SetSuperTooltip(c, tabToolTipInfo);
            _tabToolTip.PositionBelowControl = false;
            _tabToolTip.ShowTooltip(c);
        }

        private void labelXOrderInkLinkUS_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            OpenWebPage(_appSettings.OrderInkLink_US);
        }

        private void labelXOrderInkLinkEU_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            OpenWebPage(_appSettings.OrderInkLink_EU);
        }

        private void labelXOrderInkLinkAP_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            OpenWebPage(_appSettings.OrderInkLink_AP);
        }

        /// <summary>
        /// Opens the URL from settings with Process.Start. A Win32Exception shows its message only
        /// for the one error code tested, and other Win32Exception codes are ignored. Any other
        /// exception shows its message.
        /// </summary>
        private void OpenWebPage(string webPage)
        {
            try
            {
                System.Diagnostics.Process.Start(webPage);
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                if (noBrowser.ErrorCode == -2147467259)
                {
                    FormMessageBox msg = new FormMessageBox(noBrowser.Message, "", _myString.Get("OK"), DialogResult.OK);
                    msg.ShowDialog();
                }
            }
            catch (System.Exception other)
            {
                FormMessageBox msg = new FormMessageBox(other.Message, "", _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog();
            }
        }
    }
}
