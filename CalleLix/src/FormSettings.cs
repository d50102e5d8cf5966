/*
 * Shows and applies settings for a printer and for the app. On load it polls printer status
 * through the shared LXX000 instance, then fills the tabs from the returned TorlafenStatus and
 * from Settings.Default, and translates each caption through StringHandlerST. Printer settings are
 * changed by writing a few bytes into reusable eight-byte command buffers and sending them with
 * CommandToPrinter. The form then polls status again, compares the value the printer reports with
 * the one chosen, and shows an error dialog if they differ. _loadingUI stays true from Load until
 * Shown, so the handlers that check it ignore values the form sets while filling its controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using CalleLix.Properties;
using Tracing;
using Utils;

namespace CalleLix
{
    public partial class FormSettings : Form
    {
        /// <summary>
        /// Shared printer object. Every printer command and status read on this form goes through
        /// it, and UpdateUI and the verify methods read TorlafenStatus from it after each
        /// GetStatusWithRetry.
        /// </summary>
        private LXX000 _lxX000;
        /// <summary>
        /// Same object as Settings.Default. A Save through either name persists every pending
        /// change, including ones the checkbox handlers set without saving.
        /// </summary>
        private Settings _appSettings;
        private StringHandlerST _myString;
        private string _printerName;
        private TracerST _trace;
        private TorlafenSupportReportST _torlafenReport;
        /// <summary>
        /// Invoked directly, with no null check, after an update reports that the app must shut
        /// down, so the owner must assign it before the user can press Check for updates.
        /// </summary>
        public CloseApplication CloseApp;
        /// <summary>
        /// Invoked directly after each language change, including the one raised while Load selects
        /// the stored language, so the owner must assign it before the form loads.
        /// </summary>
        public UpdateStringsDelegate LanguageChanged;
        private LanguagesST _language;
        /// <summary>
        /// Reused by the print head gap, no-activity timeout, fan and maintenance setters. Each
        /// setter overwrites bytes 3 to 5 before sending, and bytes 6 and 7 are never written, so
        /// they keep their initial zero.
        /// </summary>
        private byte[] _updateValueCommand = new byte[] { 0x1B, 0x04, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private byte[] _calibratePaperOutCommand = new byte[] { 0x1B, 0x04, 0x0A, 0x00, 0x00, 0x00, 0x00, 0x00 };
        private byte[] _calibrateLoopSensorCommand = new byte[] { 0x1B, 0x04, 0x0D, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Only bytes 2 to 6 are rewritten, by switchButton1_ValueChanged, from the current status
        /// and the switch position.
        /// </summary>
        private byte[] _updatePrintModeCommand = new byte[] { 0x1B, 0x04, 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// True from the start of Load until Shown. While it is true, the launch-minimized,
        /// monitor-shutdown and timeout handlers ignore changes that come from filling controls.
        /// </summary>
        private bool _loadingUI;
        /// <summary>
        /// Timeout in seconds last read from or sent to the printer. The timeout editor's
        /// ValueChanged compares against it to decide whether the Set button shows.
        /// </summary>
        private double _noActivityTimeout;
        
        /// <summary>
        /// printerName is used only by the update check's GetState call. Status polling elsewhere
        /// uses _lxX000.PrinterName.
        /// </summary>
        public FormSettings(string printerName)
        {
            _printerName = printerName;
            _lxX000 = LXX000.Instance;
            _appSettings = Settings.Default;
            _myString = StringHandlerST.Instance;
            _trace = TracerST.Instance;
            _torlafenReport = TorlafenSupportReportST.Instance;
            _language = LanguagesST.Instance;
            InitializeComponent();
        }

        /// <summary>
        /// Enabling beta updates asks for confirmation only when the saved setting is still false.
        /// When UpdateUI copies an already-true setting into the box, no dialog appears. A Cancel
        /// unchecks the box, which re-enters this handler with Checked false, and the final value
        /// is saved either way.
        /// </summary>
        private void checkBoxXBetaUpdates_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxXBetaUpdates.Checked == true)
            {
                if (_appSettings.BetaUpdates == false)
                {
                    var formMessageBoxOkCancel = new FormMessageBox(_myString.Get("BetaMessage"), _myString.Get("BetaTitle"), _myString.Get("OK"), DialogResult.OK, _myString.Get("Cancel"), DialogResult.Cancel);
                    var result = formMessageBoxOkCancel.ShowDialog();

                    if (result != DialogResult.OK)
                    {
                        checkBoxXBetaUpdates.Checked = false; 
                    }
                }
            }     
            _appSettings.BetaUpdates = checkBoxXBetaUpdates.Checked;
            _appSettings.Save();
        }

        /// <summary>
        /// Status is fetched once here. If that fails, only an error box is shown and UpdateUI is
        /// skipped, so the version, printer and update controls keep their designer defaults.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            _loadingUI = true;

            if (_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
            {
                UpdateUI();
            }
            else
            {
                Cursor = Cursors.Default;

                var msg = new FormMessageBox(_myString.Get("NoStatus"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);
            }

            // Languages are listed in enum order, so a combo index maps to enum value index + 1,
            // as comboBoxExLanguage_SelectedIndexChanged assumes.
            foreach (Languages l in EnumUtil.EnumToList<Languages>())
            {
                comboBoxExLanguage.Items.Add(EnumUtil.GetEnumDescription(l));
            }

            // A stored Language of 1 selects index 0. The change raises SelectedIndexChanged,
            // which saves the setting, reapplies the language and calls LanguageChanged during
            // load.
            comboBoxExLanguage.SelectedIndex = Settings.Default.Language - 1;

            // These assignments run while _loadingUI is true, so their CheckedChanged handlers
            // leave the settings untouched.
            checkBoxXLaunchMinimizedDuringPrint.Checked = _appSettings.LaunchMinimizedDuringPrint;
            checkBoxXShutDownMonitorAfterPrinting.Checked = _appSettings.ShutDownMonitorAfterPrinting;

            textBoxXPrinterStatusFile.Text = _appSettings.PrinterStatusFilePath;
        }

        /// <summary>
        /// Must run only after a successful status poll, because every printer field it shows comes
        /// from _lxX000.TorlafenStatus.
        /// </summary>
        private void UpdateUI()
        {
            var status = _lxX000.TorlafenStatus;
            // The firmware label is filled only when a status string was received.
            // Substring(13,12) needs HpFwVersion to hold at least 25 characters, or it throws.
            if (_lxX000.TorlafenStatusString.Length > 0)
            {
                var date = (new string(status.VersionDate));
                labelXFirmwareVersion.Text = string.Format("{0} {1} ({2}) ({3})",                                                           
                                                           _lxX000.HpFwVersion.Substring(13,12),
                                                           date,
                                                           new String(status.ChecksumFW),
                                                           status.VersionPGA);
            }

            labelXAppVersion.Text = Application.ProductVersion;
            checkBoxXBetaUpdates.Checked = _appSettings.BetaUpdates;
            // UpdateCheckSpan is stored as days plus one minute; Days drops the minute, so 7 days
            // 00:01 shows as 7.
            integerInputNumerOfDays.Value      = _appSettings.UpdateCheckSpan.Days;

            tabControlSettings.SelectedTab     = tabItemUpdateSettings;

            // PresentDelay counts tenths of a second: 25 becomes 2.5 seconds. Setting the editor
            // raises ValueChanged while _loadingUI is true, which keeps the Set button hidden.
            _noActivityTimeout = _lxX000.TorlafenStatus.PresentDelay / 10.0;
            doubleInputNoActivityTimeout.Value = _noActivityTimeout;

            UpdatePrintHeadGapCombo();

            // MediaType 1 means the switch shows On; any other value shows Off.
            // CheckExternalFeedModeUpdate uses the same field to verify a change.
            switchButtonExternalStock.Value = _lxX000.TorlafenStatus.MediaType == 1;

            // Fan power and maintenance interval are filled only above firmware 1.24. Otherwise
            // the whole Speed/Quality tab is hidden and its combos stay empty.
            if (_lxX000.FirmwareVersion > 1.24)
            {
                UpdateFanPowerCombo();
                UpdateSpitIntervalCombo();
            }
            else
            {
                tabItemSpeedQuality.Visible = false;
            }

            // UpdateStrings rebuilds the print head gap list again with translated text, so the
            // list is built twice on load.
            UpdateStrings();
        }

        /// <summary>
        /// Items are "Default" followed by 1 to 20, so the combo index equals the interval value
        /// sent to the printer, and index 0 stands for the default. Items are appended on every
        /// call, so it expects an empty combo.
        /// </summary>
        public void UpdateSpitIntervalCombo()
        {
            try
            {
                comboBoxExSpitInterval.Items.Add("Default");
                var length = 20;

                for (int i = 1; i <= length; i++)
                {
                    comboBoxExSpitInterval.Items.Add(i);
                }

                // Both 0xFF and 0 are shown as Default. A stored 7 selects index 7, that is, item
                // 7.
                if(_lxX000.TorlafenStatus.PHFLOv2 == 0xFF || _lxX000.TorlafenStatus.PHFLOv2 == 0)
                {
                    comboBoxExSpitInterval.SelectedIndex = 0;
                }
                else
                {
                    // A value above 20 has no matching item among the 21. The assignment then
                    // throws, and the catch falls back to index 0 and logs the exception.
                    comboBoxExSpitInterval.SelectedIndex = (int)_lxX000.TorlafenStatus.PHFLOv2;
                }

                _trace.LogMsg(String.Format("SpitMaintenanceValues: {0}, {1}, {2}", _lxX000.TorlafenStatus.PHFLOv2,
                                                                                        _lxX000.TorlafenStatus.PHFLOv3,
                                                                                        _lxX000.TorlafenStatus.PHFLOv4));
            }
            catch (Exception ex)
            {
                comboBoxExSpitInterval.SelectedIndex = 0;
                _trace.LogException(ex, false);
            }
        }

        /// <summary>
        /// Binds a fixed table of labels to the raw levels the printer stores, 255 for 100% down to
        /// 140 for 30%. The selection is then made by value rather than by index.
        /// </summary>
        private void UpdateFanPowerCombo()
        {
            List<FanPower> fan = new List<FanPower>
                {
                    new FanPower {Percentage = "100% (Default)", PowerLevel = 255},
                    new FanPower {Percentage = "90%"           , PowerLevel = 242},
                    new FanPower {Percentage = "80%"           , PowerLevel = 228},
                    new FanPower {Percentage = "70%"           , PowerLevel = 213},
                    new FanPower {Percentage = "60%"           , PowerLevel = 198},
                    new FanPower {Percentage = "50%"           , PowerLevel = 180},
                    new FanPower {Percentage = "40%"           , PowerLevel = 161},
                    new FanPower {Percentage = "30%"           , PowerLevel = 140}
                };

            comboBoxExFanPower.DataSource = fan;
            comboBoxExFanPower.DisplayMember = "Percentage";
            comboBoxExFanPower.ValueMember = "PowerLevel";

            int selectedValue = _lxX000.TorlafenStatus.FanPWMOverride;
            // Selects the entry whose PowerLevel equals the printer's FanPWMOverride. For example,
            // 213 selects "70%".
            comboBoxExFanPower.SelectedValue = selectedValue;
        }

        /// <summary>
        /// Re-reads every caption, tooltip and link text for the current language. It runs at the
        /// end of UpdateUI and again after each language change.
        /// </summary>
        private void UpdateStrings()
        {
            buttonXCheckForUpdates.Text = _myString.Get("CheckForUpdatesNow");
            buttonXGenerateReport.Text = _myString.Get("SaveLogFiles");
            buttonXSetNoActivityTimeout.Text = _myString.Get("Set");
            buttonXFanSet.Text = _myString.Get("Set");
            buttonXSetSpitInterval.Text = _myString.Get("Set");
            buttonXCalibrateLoopSensor.Text = _myString.Get("CalibrateLoopTitle");
            buttonXCalibratePaperOut.Text = _myString.Get("CalibratePaperOutTitle");

            Text                               = _myString.Get("Settings");
            labelXNumberOfDays.Text            = _myString.Get("DaysBetweenUpdates");
            labelXApp.Text                     = _myString.Get("AppVersion");
            labelXFirmware.Text                = _myString.Get("FirmwareVersion");
            labelXMoreDetails.Text             = _myString.Get("MoreDetails");
            labelXExternalStock.Text           = _myString.Get("ExternalStock");
            labelXNoActivityTimeout.Text       = _myString.Get("NoActivityTimeout");
            labelXPrintHeadGap.Text            = _myString.Get("PrintHeadGap");
            labelXFanPower.Text                = _myString.Get("FanPower");
            labelXSpitInterval.Text            = _myString.Get("SpitInterval");
            labelXPrinterStatusFile.Text       = _myString.Get("PrinterStatusFile");
            switchButtonExternalStock.OnText   = _myString.Get("On");
            switchButtonExternalStock.OffText  = _myString.Get("Off");
            checkBoxXBetaUpdates.Text          = _myString.Get("CheckBetaUpdates");
            checkBoxXLaunchMinimizedDuringPrint.Text = _myString.Get("LaunchMinimizedDuringPrint");
            checkBoxXShutDownMonitorAfterPrinting.Text = _myString.Get("ShutdownMonitorAfterPrinting");

            tabItemUpdateSettings.Text         = _myString.Get("UpdateSettings");
            tabItemAdvancedPrinterSettings.Text = _myString.Get("AdvancedPrinter");
            tabItemPrinterSetupUtilities.Text  = _myString.Get("PrinterSetupUtility");
            tabItemSpeedQuality.Text           = _myString.Get("SpeedQuality");

            superTooltip1.SetSuperTooltip(labelXPrintHeadGap,   new SuperTooltipInfo("", "", _myString.Get("PrintHeadGapTT")   , null, null, eTooltipColor.Gray));
            // This tooltip puts its text in the first SuperTooltipInfo argument. The other
            // tooltips put theirs in the third.
            superTooltip1.SetSuperTooltip(labelXExternalStock,  new SuperTooltipInfo(_myString.Get("ExternalStockTT"),"","", null, null, eTooltipColor.Gray));
            superTooltip1.SetSuperTooltip(labelXFanPower,       new SuperTooltipInfo("", "", _myString.Get("FanPowerTT")       , null, null, eTooltipColor.Gray));
            superTooltip1.SetSuperTooltip(labelXSpitInterval,   new SuperTooltipInfo("", "", _myString.Get("SpitIntervalTT")   , null, null, eTooltipColor.Gray));
            superTooltip1.SetSuperTooltip(comboBoxExFanPower,   new SuperTooltipInfo("", "", _myString.Get("FanPowerTT")       , null, null, eTooltipColor.Gray));
            superTooltip1.SetSuperTooltip(comboBoxExSpitInterval,   new SuperTooltipInfo("", "", _myString.Get("SpitIntervalTT")   , null, null, eTooltipColor.Gray));

            // Both links carry the same href. Each label's MarkupLinkClick handler decides which
            // program opens, so the href value itself is not read here.
            labelXPrinterSetupSoftware.Text    =  "<a href=\"OpenUtility\">" + _myString.Get("ConnectionUtility") + "</a>";
            labelXUpdateIP.Text                =  "<a href=\"OpenUtility\">" + _myString.Get("UpdateIPAddress")   + "</a>";
            
            // Rebuilding the list reselects the entry from the current status, so a language
            // change also discards any uncommitted gap selection.
            UpdatePrintHeadGapCombo();
        }

        /// <summary>
        /// A new DataSource replaces the items each time. The selected index is derived from the
        /// status letter: 'L' is 1, 'M' is 2, 'H' is 3, and any other character falls back to 0
        /// (Default).
        /// </summary>
        private void UpdatePrintHeadGapCombo()
        {
            var comboSource                          = new List<string>();
            comboSource.Add(_myString.Get("Default"));
            comboSource.Add(_myString.Get("Low"));
            comboSource.Add(_myString.Get("Medium"));
            comboSource.Add(_myString.Get("High"));
            comboBoxExPrintHeadGap.DataSource        = comboSource;

            switch (_lxX000.TorlafenStatus.PrintHeadGap)
            {
                case 'L':
                    comboBoxExPrintHeadGap.SelectedIndex = 1;
                    break;
                case 'M':
                    comboBoxExPrintHeadGap.SelectedIndex = 2;
                    break;
                case 'H':
                    comboBoxExPrintHeadGap.SelectedIndex = 3;
                    break;
                default:
                    comboBoxExPrintHeadGap.SelectedIndex = 0;
                    break;
            }
        }

        /// <summary>
        /// Holding Alt and Shift together while clicking sets testUpdate and logs an alpha check.
        /// Any other modifier combination leaves it false.
        /// </summary>
        private void buttonXCheckForUpdates_Click(object sender, EventArgs e)
        {
            var testUpdate = false;

            if (Control.ModifierKeys == (Keys.Alt | Keys.Shift))
            {
                testUpdate = true;
                _trace.LogMsg("Checking for Alpha updates");    
            }

            Cursor.Current = Cursors.WaitCursor;
            // The check runs only when the printer reports IDLE. Any other state shows
            // UpdateNoStatus and skips the update.
            if (_lxX000.GetState(_printerName) == PrinterState.IDLE)
            {
                bool abort;
                bool updateFailed;
                // The last-check time is recorded only when CheckUpdates returns true, so a false
                // result leaves LastUpdateCheck unchanged and shows no message here.
                if (Updates.CheckUpdates(false, out abort, out updateFailed, this, testUpdate,_lxX000.PrinterType))
                {
                    _appSettings.LastUpdateCheck = DateTime.Now;
                    _appSettings.Save();

                    // abort without updateFailed means an update is starting. The form calls
                    // CloseApp and returns before resetting the cursor. With updateFailed set, no
                    // message is shown here.
                    if (abort && !updateFailed)
                    {
                        _trace.LogMsg("Updates to start - shutdown now.");
                        CloseApp();
                        return;
                    }
                    else
                    {
                        if (!updateFailed)
                        {
                            var msg = new FormMessageBox(_myString.Get("UpdateNotNeeded"), _myString.Get("Update"), _myString.Get("OK"), DialogResult.OK);
                            msg.ShowDialog(this);
                        }
                    }
                }
            }
            else
            {
                var msg = new FormMessageBox(_myString.Get("UpdateNoStatus"), _myString.Get("Update"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);

                _trace.LogMsg("Printer maybe offline. Did not check for updates.");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stores the chosen days plus one minute. For example, 30 becomes 30 days 00:01:00, and it
        /// is saved on each change of the editor.
        /// </summary>
        private void integerInputNumerOfDays_ValueChanged(object sender, EventArgs e)
        {
            var timeSpan = new TimeSpan(integerInputNumerOfDays.Value, 0,1 ,0);
            _appSettings.UpdateCheckSpan = timeSpan;
            _appSettings.Save();
        }

        private void buttonXGenerateReport_Click(object sender, EventArgs e)
        {
            _trace.LogMsg("Saving Log Files");

            // Reports go to TorlafenReports\LX2000 on the user's desktop. CreateDirectory also
            // builds any missing parent folders.
            var folderName = Environment.GetFolderPath(
                Environment.SpecialFolder.Desktop, 
                Environment.SpecialFolderOption.None) + "\\TorlafenReports\\LX2000\\";
            // hh is a 12-hour clock with no AM/PM marker, so a report made at 1:05:09 PM ends in
            // "_010509".
            var filename = folderName + Application.ProductName + "_" +
                           DateTime.Now.ToString("MMddyyyy_hhmmss");
            string errors;
            string userReport = _myString.Get("UserReport");

            try
            {

                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }

                Cursor = Cursors.WaitCursor;

                // GenerateReport fills errors with the text that the following dialog shows as its
                // message.
                _torlafenReport.GenerateReport(filename, userReport, out errors, true);

                Cursor = Cursors.Default;
                var msg = new FormMessageBox(errors, _myString.Get("SavingReport"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog();
            }
            catch(UnauthorizedAccessException oex)
            {
                Cursor = Cursors.Default;
                _trace.LogException(oex, false);
                new FormMessageBox(oex.Message, _myString.Get("SavingReport"), _myString.Get("OK"), DialogResult.OK).ShowDialog();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                _trace.LogError("Unable to create report on the Desktop: " + ex);
                new FormMessageBox(ex.Message, _myString.Get("SavingReport"), _myString.Get("OK"), DialogResult.OK).ShowDialog();
            }
        }

        /// <summary>
        /// Clearing _loadingUI here, after Load, means only later control changes count as user
        /// edits.
        /// </summary>
        private void FormSettings_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            _loadingUI = false;
        }

        private void labelXMoreDetails_Click(object sender, EventArgs e)
        {
            FormPrinterDetails f;

            // Only Shift alone passes true to FormPrinterDetails. Shift with any other modifier,
            // or no modifier, passes false.
            if (Control.ModifierKeys == Keys.Shift) 
            {
               f = new FormPrinterDetails(true);
            }
            else
            {
               f = new FormPrinterDetails(false);
            }

            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowDialog(this);
        }

        private void comboBoxExPrintHeadGap_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _trace.LogMsg(String.Format("{0}",comboBoxExPrintHeadGap.SelectedValue));

            // Index 0 and any unexpected index both send 'D'. This matches
            // UpdatePrintHeadGapCombo, which maps every unknown letter back to index 0.
            switch(comboBoxExPrintHeadGap.SelectedIndex)
            {
                case 1:
                    _trace.LogMsg("Setting print head gap to low");
                    SetPrintHeadGap('L');
                    break;

                case 2:
                    _trace.LogMsg("Setting print head gap to medium");
                    SetPrintHeadGap('M');
                    break;

                case 3:
                    _trace.LogMsg("Setting print head gap to high");
                    SetPrintHeadGap('H');
                    break;
    
                case 0:
                default:
                    _trace.LogMsg("Setting print head gap to default");
                    SetPrintHeadGap('D');
                    break;
            }
        }

        /// <summary>
        /// Writes setting 0x0C with one data byte, the gap letter as its character code, then
        /// sends. It returns false only when CommandToPrinter reports failure, and the printer's
        /// new value is not re-read here.
        /// </summary>
        private bool SetPrintHeadGap(char gapValue)
        {
            _trace.LogMsg(" Print head gap before: " + _lxX000.TorlafenStatus.PrintHeadGap);

            _updateValueCommand[3] = 0x0C;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte) gapValue;
            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending print head gap value");
                return false;
            }
            return true;
        }

        private bool SetNoActivityTimeout(double seconds)
        {
            _trace.LogMsg("Setting no activity timeout to: " + seconds);
            // Converts seconds to tenths and truncates toward zero. The editor's 0.1 to 25.5 range
            // becomes 1 to 255, which fits the single byte.
            var value = (int)(seconds * 10);

            _updateValueCommand[3] = 0x0A;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte) value;

            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending no activity timeout");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The print mode command resends the current TofSensorMode and PresentMode from the last
        /// status read, changing only byte 6. The status must be current, or those modes would be
        /// overwritten with stale values.
        /// </summary>
        private void switchButton1_ValueChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            _updatePrintModeCommand[2] = 0x0F;
            _updatePrintModeCommand[3] = _lxX000.TorlafenStatus.TofSensorMode;
            _updatePrintModeCommand[4] = 0x00;
            _updatePrintModeCommand[5] = _lxX000.TorlafenStatus.PresentMode;
            _updatePrintModeCommand[6] = switchButtonExternalStock.Value ? (byte) 0x01 : (byte) 0x00;

            // The send result is ignored here. The following status poll compares MediaType with
            // byte 6 instead.
            _lxX000.CommandToPrinter(_updatePrintModeCommand);
            CheckExternalFeedModeUpdate(_updatePrintModeCommand[6]);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Re-polls status and reports a mismatch if MediaType differs from the byte just sent. If
        /// the poll fails, only a plain MessageBox is shown, not the styled dialog used elsewhere.
        /// </summary>
        private void CheckExternalFeedModeUpdate(byte externalFeed)
        {
            _trace.LogMsg("Checking if external feed mode value updated");

            if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
            {
                _trace.LogMsg("Unable to get current status from the printer.");
                MessageBox.Show(_myString.Get("NoStatus"));                
                return;
            }

            if (externalFeed != _lxX000.TorlafenStatus.MediaType)
            {
                _trace.LogError("External feed mode value doesn't match");
                var msg = new FormMessageBox(_myString.Get("ErrorSettingExternalFeedMode"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog();                
            }
        }

        private void doubleInputNoActivityTimeout_ValueChanged(object sender, EventArgs e)
        {
            // The Set button appears only after load, and only while the editor differs from
            // _noActivityTimeout. Returning the editor to the stored value hides the button again.
            if (!_loadingUI && (_noActivityTimeout != doubleInputNoActivityTimeout.Value))
            {
                buttonXSetNoActivityTimeout.Visible = true;
            }
            else
            {
                buttonXSetNoActivityTimeout.Visible = false;   
            }
        }

        private void buttonXSetNoActivityTimeout_Click(object sender, EventArgs e)
        {
            // _noActivityTimeout is updated before sending, so the button stays hidden even when
            // the send fails.
            _noActivityTimeout = doubleInputNoActivityTimeout.Value;
            buttonXSetNoActivityTimeout.Visible = false;

            if (!SetNoActivityTimeout(doubleInputNoActivityTimeout.Value))
            {
                var msg = new FormMessageBox(_myString.Get("ErrorSettingNoActivityTimeout"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog();
            }
            else
            {
                CheckNoActivityTimeout();
            }
        }

        /// <summary>
        /// The result of the status poll is ignored, so the comparison uses whatever TorlafenStatus
        /// holds. The comparison is exact double equality of PresentDelay / 10.0 with the editor's
        /// value.
        /// </summary>
        private void CheckNoActivityTimeout()
        {
            _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
            var actual = _lxX000.TorlafenStatus.PresentDelay / 10.0;
            if (actual != doubleInputNoActivityTimeout.Value)
            {
                var msg = new FormMessageBox(_myString.Get("ErrorSettingNoActivityTimeout"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog();

                // On mismatch the editor is reset to the printer's value. This raises
                // ValueChanged, and the Set button reappears when that value differs from
                // _noActivityTimeout.
                doubleInputNoActivityTimeout.Value = actual;
            }
            else
            {
                _trace.LogMsg("No activity timeout update successful");
            }
        }

        private void comboBoxExLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to enum value 1, the inverse of the lookup in FormSettings_Load.
            var lang = (Languages)(comboBoxExLanguage.SelectedIndex + 1);
            Settings.Default.Language = (int) lang;
            Settings.Default.Save();
            _language.SetLanguage(lang);

            UpdateStrings();
            LanguageChanged();
        }

        /// <summary>
        /// Returns false when the file does not exist, without starting anything. Each argument is
        /// wrapped as a quoted "/arg" and appended with no separator, so {"changeip"} becomes
        /// "/changeip" in quotes.
        /// </summary>
        private bool LaunchSetupApplication(string filePath, string[] args)
        {
            if (!File.Exists(filePath))
            {
                return false;
            }

            // The using declaration disposes the Process object when the method returns. The
            // started program keeps running.
            using var process = new Process();
            process.StartInfo.FileName = filePath;

            if (args != null)
            {
                foreach (var arg in args)
                {
                    process.StartInfo.Arguments += string.Format("\"/{0}\"", arg);
                }
            }
            process.Start();
            return true;
        }
        
        private void labelXPrinterSetupSoftware_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            var filePath = _appSettings.PrinterSetupUtilityPath;

            LaunchSetupApplication(filePath, null);
        }

        private void labelXUpdateIP_MarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
        {
            var filePath = _appSettings.UpdateIPUtilityPath;
            var args = new[] {"changeip"};
            
            LaunchSetupApplication(filePath, args);
        }

        /// <summary>
        /// Choosing a level only reveals the Set button. Nothing is sent until buttonXFanSet_Click.
        /// </summary>
        private void comboBoxExFanPower_SelectionChangeCommitted(object sender, EventArgs e)
        {
            buttonXFanSet.Visible = true;
        }

        /// <summary>
        /// Passes only if FanPWMOverride in a fresh status equals the selected PowerLevel. For
        /// example, after sending 180, the printer must report 180.
        /// </summary>
        private void CheckFanValueUpdated()
        {
            if (_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
            {

                if( _lxX000.TorlafenStatus.FanPWMOverride != (int) comboBoxExFanPower.SelectedValue)
                {
                    var msg = new FormMessageBox(_myString.Get("FanPowerLevelFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                    msg.ShowDialog(this);
                }
            }
            else
            {
                var msg = new FormMessageBox(_myString.Get("NoStatus"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);
            }
        }

        private void buttonXFanSet_Click(object sender, EventArgs e)
        {
            buttonXFanSet.Visible = false;
            Cursor = Cursors.WaitCursor;

            // SelectedValue is the bound PowerLevel, 140 to 255, so the byte cast keeps the value
            // unchanged.
            var selectedValue = (int) comboBoxExFanPower.SelectedValue;

            _trace.LogMsg("FanSpeedValue: " + selectedValue);
            _updateValueCommand[3] = 0x13;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte)selectedValue;
            
            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending new fan value");
            }

            // The status is re-read whether or not the send succeeded, so a failed send surfaces
            // as a mismatch dialog.
            CheckFanValueUpdated();

            Cursor = DefaultCursor;
        }

        private void comboBoxExSpitInterval_SelectionChangeCommitted(object sender, EventArgs e)
        {
           buttonXSetSpitInterval.Visible = true;         
        }

        private void buttonXSetSpitInterval_Click(object sender, EventArgs e)
        {
            buttonXSetSpitInterval.Visible = false;
            Cursor = Cursors.WaitCursor;

            // The index is the interval value itself: 0 for Default, otherwise 1 to 20 seconds.
            var selectedValue = comboBoxExSpitInterval.SelectedIndex;

            _trace.LogMsg("SpitMaintenanceValue: " + selectedValue);
            // The same value goes to settings 0x1D, 0x1E and 0x1F in turn. A failure on one is
            // only logged, and the next is still sent.
            _updateValueCommand[3] = 0x1D;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte) selectedValue;
            
            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending new spit value v2");
            }

            _updateValueCommand[3] = 0x1E;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte) selectedValue;

            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending new spit value v3");
            }

            _updateValueCommand[3] = 0x1F;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte) selectedValue;

            if (_lxX000.CommandToPrinter(_updateValueCommand) == false)
            {
                _trace.LogError("Problem sending new spit value v4");
            }

            // Verification runs before the reset below, so it compares against the values as the
            // printer reports them right after the three sends.
            CheckSpitValueUpdated();

            byte[] resetCommand = LXX000.ResetSystem;

            // Only a return to Default (index 0) is followed by LXX000.ResetSystem.
            if (comboBoxExSpitInterval.SelectedIndex == 0)
            {
                _lxX000.CommandToPrinter(resetCommand);
            }

            Cursor = DefaultCursor;
        }

        /// <summary>
        /// Each of the three values is checked separately, so a failure can show up to three
        /// identical dialogs.
        /// </summary>
        private void CheckSpitValueUpdated()
        {
            if (_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
            {
                if (_lxX000.TorlafenStatus.PHFLOv2 != comboBoxExSpitInterval.SelectedIndex)
                {
                    var msg_v2 = new FormMessageBox(_myString.Get("MaintenanceIntervalFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                    msg_v2.ShowDialog(this);
                }

                if (_lxX000.TorlafenStatus.PHFLOv3 != comboBoxExSpitInterval.SelectedIndex)
                {
                    var msg_v3 = new FormMessageBox(_myString.Get("MaintenanceIntervalFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                    msg_v3.ShowDialog(this);
                }

                if (_lxX000.TorlafenStatus.PHFLOv4 != comboBoxExSpitInterval.SelectedIndex)
                {
                    var msg_v4 = new FormMessageBox(_myString.Get("MaintenanceIntervalFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                    msg_v4.ShowDialog(this);
                }
            }
            else
            {
                var msg = new FormMessageBox(_myString.Get("NoStatus"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);
            }
        }

        private void buttonXCalibratePaperOut_Click(object sender, EventArgs e)
        {
            _lxX000.GetStatusWithRetry(_lxX000.PrinterName);

            // Repeats the prompt until a status poll reports no paper. The poll's own result is
            // ignored, so the loop depends only on PaperInPrinter.
            while (_lxX000.PaperInPrinter)
            {
                var msg = new FormMessageBox(_myString.Get("CalibratePaperOutMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName), _myString.Get("CalibratePaperOutTitle"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);

                _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
            }

            if (_lxX000.CommandToPrinter(_calibratePaperOutCommand) == false)
            {
                _trace.LogError("Problem sending new spit value");
                var formError = new FormMessageBox(_myString.Get("CalibratePaperOutFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                formError.ShowDialog(this);
                return;
            }

            // The success text is used as both the message and the title.
            var formSuccess = new FormMessageBox(_myString.Get("CalibratePaperOutSuccess"), _myString.Get("CalibratePaperOutSuccess"), 
                                                 _myString.Get("OK"), DialogResult.OK);
            formSuccess.ShowDialog(this);
        }

        private void buttonXCalibrateLoopSensor_Click(object sender, EventArgs e)
        {
            _lxX000.GetStatusWithRetry(_lxX000.PrinterName);

            // Same wait as the paper-out calibration: the prompt repeats, with %PRINTER% replaced
            // by the printer type name, until no paper is reported.
            while (_lxX000.PaperInPrinter)
            {
                var msg = new FormMessageBox(
                    _myString.Get("CalibrateLoopMsg").Replace("%PRINTER%", _lxX000.PrinterTypeName), 
                    _myString.Get("CalibrateLoopTitle"), _myString.Get("OK"), DialogResult.OK);
                msg.ShowDialog(this);

                _lxX000.GetStatusWithRetry(_lxX000.PrinterName);
            }

            if (_lxX000.CommandToPrinter(_calibrateLoopSensorCommand) == false)
            {
                _trace.LogError("Problem sending new spit value");
                var formError = new FormMessageBox(_myString.Get("CalibrateLoopFailure"), _myString.Get("Error"), _myString.Get("OK"), DialogResult.OK);
                formError.ShowDialog(this);
                return;
            }

            var formSuccess = new FormMessageBox(_myString.Get("CalibrateLoopSuccess"), _myString.Get("CalibrateLoopSuccess"), _myString.Get("OK"), DialogResult.OK);
            formSuccess.ShowDialog(this);
        }

        /// <summary>
        /// The setting is only assigned here, not saved. It persists when Settings.Default is next
        /// saved, for example by another handler on this form.
        /// </summary>
        private void checkBoxXLaunchMinimizedDuringPrint_CheckedChanged(object sender, EventArgs e)
        {
            if(!_loadingUI)
            {
                _appSettings.LaunchMinimizedDuringPrint = checkBoxXLaunchMinimizedDuringPrint.Checked;
            }
        }

        private void checkBoxXShutDownMonitorAfterPrinting_CheckedChanged(object sender, EventArgs e)
        {
            if (!_loadingUI)
            {
                _appSettings.ShutDownMonitorAfterPrinting = checkBoxXShutDownMonitorAfterPrinting.Checked;
            }            
        }

        /// <summary>
        /// Copies the text box as typed, with no check that the path exists. Like the checkboxes,
        /// it is stored without calling Save.
        /// </summary>
        private void buttonXSetPrinterStatusFile_Click(object sender, EventArgs e)
        {
            _appSettings.PrinterStatusFilePath = textBoxXPrinterStatusFile.Text;
        }

        /// <summary>
        /// Row type for the fan power combo. DisplayMember and ValueMember bind by name to
        /// Percentage and PowerLevel, so renaming either property breaks the binding.
        /// </summary>
        public class FanPower
        {
            public string Percentage{ get; set; }
            public int PowerLevel{ get; set; }
        }
    }
}
