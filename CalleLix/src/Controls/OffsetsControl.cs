/*
 * Shows and changes a label printer's image offsets, sensor mode and output (present and cut) mode
 * in three stacked panels switched by tab buttons, reading status from and sending commands
 * through the shared _lxX000 instance. Reloads check for zero offsets first, then fill the
 * controls from status while _startup is set, so the change events that raises send nothing. Each
 * user change sends a command, fetches status again, compares it with what was sent and sets a
 * flag per setting; CheckForError then shows one message and reloads the panel. The inputs hold
 * tenths of a millimetre; before firmware 1.24 offsets go as two-byte 2400-dpi counts (1800 for
 * the left margin), and from 1.24 on as one-byte 1/300-inch user offsets.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalleLix.Properties;
using Tracing;
using System.Threading.Tasks;

#pragma warning disable 1591    //  missing doc comments
namespace CalleLix.Controls
{
    /// <summary>
    /// One control holding the offsets, sensor and output panels. GetStatus must be assigned before
    /// the control first becomes visible, because the VisibleChanged handler calls it without a
    /// null check.
    /// </summary>
    public class OffsetsControl : System.Windows.Forms.UserControl
    {
        private readonly TracerST _trace;
        private readonly StringHandlerST _myString;
        private readonly LXX000 _lxX000;
        private readonly Settings _appSettings;

        /// <summary>
        /// Values of the low seven bits of the status PresentMode byte; the code treats bit 0x80
        /// separately as the cutter switch. CutAfterButton and PresentFeedButton share 0x10, so a
        /// comparison with either name matches that value.
        /// </summary>
        private enum PresentMode
        {
            DoNotPresent          = 0,
            PresentCutAfterNoActivity     = 0x01,
            PresentCutEvery       = 0x02,
            WaitCutFeedButton     = 0x08,
            CutAfterButton        = 0x10,
            PresentEveryLabel     = 0x0A, //10
            PresentFeedButton     = 0x10, //16
            PresentEveryJob       = 0x20,
            CutNumLabels          = 0x40,
            PresentNumLabels      = 0x48,
            PresentToCutTearBar   = 0x80
        }

        /// <summary>
        /// Cast directly from the status TofSensorMode byte in UpdateSensorModeUI and written into
        /// byte 3 of the print mode command by the sensor buttons.
        /// </summary>
        private enum SensorMode
        {
            DieCut                = 0,
            Reflective            = 1,
            Continuous            = 2
        }

        /// <summary>
        /// True while the panel reloads from status: after becoming visible, after restoring
        /// defaults and after an error. Setting switches, checkboxes and inputs during that reload
        /// raises their change events, and every handler tests this flag, so the reload sends
        /// nothing to the printer and runs no readback checks.
        /// </summary>
        private bool _startup;
        /// <summary>
        /// Read only by UpdateUI: while it is set, status is fetched again before the controls are
        /// filled.
        /// </summary>
        private bool _restoreDefaults;
        /// <summary>
        /// Sensor mode from the latest status read in UpdateSensorModeUI; the sensor buttons
        /// compare it with the mode they asked for.
        /// </summary>
        private SensorMode _currentMode;
        /// <summary>
        /// Called with false each time the control becomes visible, before the reload starts.
        /// </summary>
        public GetStatusDelegate GetStatus;
        
        /// <summary>
        /// These command arrays are reused and changed in place, so any byte that a send does not
        /// set carries over from the last send through the same array.
        /// </summary>
        private byte[] _updateValueCommand = new byte[]{0x1B, 0x04, 0x02, 0x00, 0x00, 0x00, 0x00, 0x00};
        private byte[] _updatePrintModeCommand = new byte[]{0x1B, 0x04, 0x0F, 0x00, 0x00, 0x00, 0x00, 0x00};
        private byte[] _restoreFactoryDefaults = new byte[]{0x1B, 0x04, 0x15, 0x00, 0x00, 0x00, 0x00, 0x00};
        private byte[] _resetSystem = new byte[]{0x1B, 0x04, 0x05, 0x00, 0x00, 0x00, 0x00, 0x00};
        /// <summary>
        /// Last output mode read from status, without the cutter bit.
        /// </summary>
        private PresentMode _currentPresentMode;
        /// <summary>
        /// The four offset fields hold the last values written, in the units sent to the printer,
        /// so the readback checks can compare them with status.
        /// </summary>
        private int _tofValue;
        private int _presentValue;
        private int _cutterValue;
        private int _horizontalValue;
        /// <summary>
        /// Checkbox that raised the latest CheckedChanged handled by checkBoxXAll_CheckedChanged.
        /// </summary>
        private CheckBoxX _checkBox;
        /// <summary>
        /// The seven flags below are cleared by ResetErroFlags at the start of each user action,
        /// set by the Check methods, and read by CheckForError.
        /// </summary>
        private bool _noStatus;
        private bool _cutModeNotUpdated;
        private bool _offsetsNotUpdated;
        private bool _outputModeNotUpdated;
        private bool _sensorModeNotUpdated;
        private bool _externalFeedModeNotUpdated;
        private bool _labelQtyNotUpdated;
        /// <summary>
        /// Quantity last loaded from status or last sent; the Set button appears only while the
        /// input differs from it.
        /// </summary>
        private int _labelQty;

        private System.ComponentModel.IContainer components = null;
        private LabelX labelXTOF;
        private LabelX labelXTearOffset;
        private LabelX labelXCutterOffset;
        private LabelX labelXHOffset;
        private DevComponents.Editors.IntegerInput integerInputTOF;
        private DevComponents.Editors.IntegerInput integerInputTear;
        private DevComponents.Editors.IntegerInput integerInputCut;
        private DevComponents.Editors.IntegerInput integerInputHorizontal;
        private ButtonX buttonXUpdateOffsets;
        private ButtonX buttonXLabelOffsets;
        private ButtonX buttonXSensorMode;
        private ButtonX buttonXOutputMode;
        private PanelEx panelExLabelOffsets;
        private PanelEx panelExOffsetsImage;
        private PanelEx panelExSensorModes;
        private ButtonX buttonXReflective;
        private ButtonX buttonXDieCut;
        private ButtonX buttonXContinuous;
        private PanelEx panelExOutputMode;
        private LabelX labelXEnableCutter;
        private SwitchButton switchButtonEnableCutter;
        private CheckBoxX checkBoxXCutAfterButton;
        private CheckBoxX checkBoxXCutEvery;
        private CheckBoxX checkBoxXCutAfter;
        private CheckBoxX checkBoxXCutNoActivity;
        private LabelX labelXSensorModeMsg;
        private SuperTooltip superTooltip1;
        private LabelX labelX4;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private PanelEx panelExUpdatingOffsets;
        private CircularProgress circularProgressUpdatingOffsets;
        private LabelX labelXUpdatingOffsets;
        private CheckBoxX checkBoxXPresentNoActivity;
        private CheckBoxX checkBoxXNoPresent;
        private DevComponents.Editors.IntegerInput integerInputLabelQty;
        private LabelX labelXLabels;
        private ButtonX buttonXSetQty;
        private LabelX labelXCutPresentAfter;
        private SwitchButton switchButtonExternalStock;
        private ButtonX buttonXRestoreFactoryDefaults;

        /// <summary>
        /// Takes the singletons before InitializeComponent, so handlers fired during layout find
        /// them set.
        /// </summary>
        public OffsetsControl()
        {
            _trace = TracerST.Instance;
            _myString = StringHandlerST.Instance;
            _appSettings = Settings.Default;
            _lxX000 = LXX000.Instance;
            InitializeComponent();
        }

        /// <summary>
        /// Pulls every visible text from the string handler. UpdateNumberOfLabelsFont is called
        /// here because the quantity text must be built with the %QTY% substitution, and the
        /// tooltips are rebuilt so they follow the current language.
        /// </summary>
        public void UpdateStrings()
        {
            buttonXUpdateOffsets.Text = _myString.Get("Set");
            buttonXLabelOffsets.Text = _myString.Get("LabelOffsets");
            buttonXSensorMode.Text = _myString.Get("SensorMode");
            buttonXOutputMode.Text = _myString.Get("OutputMode");
            buttonXReflective.Text = _myString.Get("Reflective");
            buttonXDieCut.Text = _myString.Get("DieCut");
            buttonXContinuous.Text = _myString.Get("Continuous");
            buttonXSetQty.Text = _myString.Get("Set");
            buttonXRestoreFactoryDefaults.Text = _myString.Get("RestoreFacDefaults");
            checkBoxXNoPresent.Text = _myString.Get("NoPresent");
            checkBoxXPresentNoActivity.Text = _myString.Get("PresentNoActivity");
            checkBoxXCutNoActivity.Text = _myString.Get("CutNoActivity");
            checkBoxXCutEvery.Text = _myString.Get("CutEvery");
            checkBoxXCutAfterButton.Text = _myString.Get("CutAfterButton");
            switchButtonEnableCutter.OnText = _myString.Get("On");
            switchButtonEnableCutter.OffText = _myString.Get("Off");

            labelXTOF.Text = _myString.Get("TOFLabel");
            labelXTearOffset.Text = _myString.Get("TearLabel");
            labelXCutterOffset.Text = _myString.Get("CutLabel");
            labelXHOffset.Text = _myString.Get("HOffsetLabel");

            labelXSensorModeMsg.Text = _myString.Get("SensorModeMsg");
            labelX1.Text = _myString.Get("OffsetUnits");
            labelX2.Text = _myString.Get("OffsetUnits");
            labelX3.Text = _myString.Get("OffsetUnits");
            labelX4.Text = _myString.Get("OffsetUnits");

            labelXLabels.Text = _myString.Get("Labels");
            labelXCutPresentAfter.Text = _myString.Get("CutPresentAfter");
            labelXEnableCutter.Text = _myString.Get("EnableCutter");
            UpdateNumberOfLabelsFont();

            superTooltip1.SetSuperTooltip(checkBoxXCutNoActivity, new SuperTooltipInfo(_myString.Get("CutNoActivity"), "", "", null, null, eTooltipColor.System));
            superTooltip1.SetSuperTooltip(checkBoxXCutAfter, new SuperTooltipInfo(_myString.Get("CutAfterNumberLabels").Replace("%QTY%", "<b><font color=\"#0A11FF\">" + integerInputLabelQty.Value.ToString() + "</font></b>"), "", "", null, null, eTooltipColor.System));
            superTooltip1.SetSuperTooltip(checkBoxXCutEvery, new SuperTooltipInfo(_myString.Get("CutEvery"), "", "", null, null, eTooltipColor.System));
            superTooltip1.SetSuperTooltip(checkBoxXCutAfterButton, new SuperTooltipInfo(_myString.Get("CutAfterButton"), "", "", null, null, eTooltipColor.System));
            superTooltip1.SetSuperTooltip(checkBoxXNoPresent, new SuperTooltipInfo(_myString.Get("NoPresent"), "", "", null, null, eTooltipColor.System));
            superTooltip1.SetSuperTooltip(checkBoxXPresentNoActivity, new SuperTooltipInfo(_myString.Get("PresentNoActivity"), "", "", null, null, eTooltipColor.System));

        }

        //  Generic MethodInvoker invocation delegate
        private void RunOnUIThread(MethodInvoker d) 
            {
            // Invoke blocks until the delegate has run on the UI thread, so a worker-thread caller
            // continues only after the controls are updated.
            if (InvokeRequired) {
                Invoke(d); 
                return;
                }
                d.Invoke();
            }

        /// <summary>
        /// The cutter controls start hidden; UpdateUI shows them again when status reports a
        /// cutter. The strings are skipped in the designer, where the singletons are not in use.
        /// </summary>
        private void OffsetsControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                UpdateStrings();

                //  we hide cutter enable until we can grab new property from PL500.dll
                labelXEnableCutter.Visible = false;
                switchButtonEnableCutter.Visible = false;
                checkBoxXCutNoActivity.Visible = false;
                checkBoxXCutAfterButton.Visible = false;
                checkBoxXCutAfter.Visible = false;
                checkBoxXCutEvery.Visible = false;
            }
        }

        /// <summary>
        /// Loads status into all three tabs. The zero-offsets check runs on the caller's thread,
        /// so its pauses do not hold up the window; the rest runs on the UI thread, and a
        /// worker-thread caller waits until it has finished.
        /// </summary>
        public void UpdateUI()
        {
            // Runs before the UI-thread part because it may sleep and block while fixing offsets;
            // its dialogs marshal to the UI thread by themselves.
            DetectAndFixZeroFactoryOffsets();

            RunOnUIThread(() =>
                {
                    // After a restore the cached status no longer matches the printer, so it is
                    // read again here; a failure shows a message and the controls are still filled
                    // from the old status.
                    if(_restoreDefaults)
                    {
                        //  if we sent restore default then NO status will have been received so we can do it again...
                        if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                        {
                            _trace.LogError("UpdateUI() Trouble getting status");
                            MessageBox.Show(_myString.Get("OffsetsStatus"));
                        }
                    }

                    // The firmware version decides the unit and the status fields: before 1.24 the
                    // absolute 2400-dpi distances, from 1.24 on the signed 1/300-inch user
                    // offsets.
                    if (_lxX000.FirmwareVersion < 1.24)
                        {
                        _trace.LogMsg("Firmware less than 1.24 use original offset values");
                        //  Current offsets
                        ushort TOF = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.TofDistance);
                        // The status distances are byte-swapped before use. Example: TOF 8787
                        // gives 8787 / 2400 * 254 = 929.96, shown as 930 tenths of a millimetre.
                        ushort Present = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.PresentDistance);
                        ushort Cutter = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.CutterDistance);
                        ushort Horizontal = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.HorizontalPosition);

                        _trace.LogMsg($"2400dpi Offsets from printer TOF: {TOF} Present: {Present} Cut: {Cutter} Horizontal: {Horizontal}");
 
                        // Math.Round rounds halves to even. The designer maxima (6935, and 9247
                        // for the left margin) turn back into at most 65528 and 65531, so they
                        // still fit the ushort used when sending.
                        integerInputTOF.Value = (int)Math.Round((TOF / 2400.0) * 254.0);
                        integerInputTear.Value = (int)Math.Round((Present / 2400.0) * 254.0);
                        integerInputCut.Value = (int)Math.Round((Cutter / 2400.0) * 254.0);
                        integerInputHorizontal.Value = (int)Math.Round((Horizontal / 1800.0) * 254.0);
                        }
                    else 
                        {
                        //  For 1222, the new max limit is 254
                        // Left Margin Offset: User adjustable, 1/300th inch units (.12”)
                        // Top of Form (TOF): User adjustable image positioning, 1/300th” units 
                        // Tear off (Present distance): User adjustable distance from cut bar, 1/300th” units
                        // Cutter Offset: User adjustable distance from cut apparatus, 1/300th” units
                        integerInputTOF.MinValue = -107;
                        // ±107 tenths of a millimetre convert to ±126 in 1/300 inch, and the extra
                        // -1 step for negatives reaches at most -127, so every value fits an
                        // sbyte.
                        integerInputTOF.MaxValue = 107;
                        integerInputTear.MinValue = -107;
                        integerInputTear.MaxValue = 107;
                        integerInputCut.MinValue = -107;
                        integerInputCut.MaxValue = 107;
                        integerInputHorizontal.MinValue = -107;
                        integerInputHorizontal.MaxValue = 107;

                        _trace.LogMsg("Firmware greater than 1.24 use User offset values");
                        //  For User Offsets in > 1.24 the received values are sbyte.  Since we are sending address 0 and 1 of the set status commands
                        //  the values we send are always sbyte. e.g. -12  0xFF  -2  0xFE   1 0x01  2 0x02
                        //  However back in the status messages it is ffset -1 so we need to convert the offsets to be double byte values e.g. -1 .. 1 = -2 .. 1
                        //  but only for negative values -12 .. 12 = -13 .. 13
                        sbyte TofOffset = _lxX000.TorlafenStatus.UserTOFOffset < 0 ? (sbyte)(_lxX000.TorlafenStatus.UserTOFOffset + 1) : _lxX000.TorlafenStatus.UserTOFOffset;
                        // Example: a status byte of -13 becomes -12, and -12 / 300 * 254 = -10.16
                        // shows as -10; positive values pass through unchanged.
                        sbyte PresentOffset = _lxX000.TorlafenStatus.UserPresentOffset < 0 ? (sbyte)(_lxX000.TorlafenStatus.UserPresentOffset + 1) : _lxX000.TorlafenStatus.UserPresentOffset;
                        sbyte CutterOffset = _lxX000.TorlafenStatus.UserCutterOffset < 0 ? (sbyte)(_lxX000.TorlafenStatus.UserCutterOffset + 1) : _lxX000.TorlafenStatus.UserCutterOffset;
                        sbyte Horizontal = _lxX000.TorlafenStatus.UserHorizontalOffset < 0 ? (sbyte)(_lxX000.TorlafenStatus.UserHorizontalOffset + 1) : _lxX000.TorlafenStatus.UserHorizontalOffset;

                        _trace.LogMsg($"300dpi Offsets from printer TOF: {TofOffset} Present: {PresentOffset} Cut: {CutterOffset} Horizontal: {Horizontal}");

                        //  300dpi
                        integerInputTOF.Value = (int)Math.Round((TofOffset / 300.0) * 254.0);
                        integerInputTear.Value = (int)Math.Round((PresentOffset / 300.0) * 254.0);
                        integerInputCut.Value = (int)Math.Round((CutterOffset / 300.0) * 254.0);
                        integerInputHorizontal.Value = (int)Math.Round((Horizontal / 300.0) * 254.0);

                        }

                // Without a cutter, every cut control is hidden and the quantity label reads as a
                // present-only setting.
                if (_lxX000.HasCutter)
                    {
                    labelXEnableCutter.Visible = true;
                    switchButtonEnableCutter.Visible = true;
                    // Bit 0x80 of the status PresentMode drives the switch. Setting it raises
                    // ValueChanged, which does nothing while _startup is set.
                    switchButtonEnableCutter.Value = ((_lxX000.TorlafenStatus.PresentMode & 0x80) > 0);
                    checkBoxXCutNoActivity.Visible = true;
                    checkBoxXCutAfterButton.Visible = true;
                    checkBoxXCutAfter.Visible = true;
                    checkBoxXCutEvery.Visible = true;
                    labelXCutPresentAfter.Text = _myString.Get("CutPresentAfter");
                    buttonXOutputMode.Text = _myString.Get("OutputCutMode");

                    // The quantity row is shown only while the cutter switch is on.
                    labelXCutPresentAfter.Visible = switchButtonEnableCutter.Value;
                    labelXLabels.Visible = switchButtonEnableCutter.Value;
                    integerInputLabelQty.Visible = switchButtonEnableCutter.Value;
                    }
                else 
                    {
                    labelXEnableCutter.Visible = false;
                    switchButtonEnableCutter.Visible = false;
                    checkBoxXCutNoActivity.Visible = false;
                    checkBoxXCutAfterButton.Visible = false;
                    checkBoxXCutAfter.Visible = false;
                    checkBoxXCutEvery.Visible = false;
                    labelXCutPresentAfter.Text = _myString.Get("PresentAfter");
                    buttonXOutputMode.Text = _myString.Get("OutputMode");

                    labelXCutPresentAfter.Visible = false;
                    labelXLabels.Visible = false;
                    integerInputLabelQty.Visible = false;
                    }

                // The switch is on only for a MediaType of exactly 1; any other value turns it
                // off.
                switchButtonExternalStock.Value = _lxX000.TorlafenStatus.MediaType == 1 ? true : false;

                // A count of 0 or 1 is shown as 1, the input's minimum.
                if(_lxX000.TorlafenStatus.PresentCount <= 1)
                    integerInputLabelQty.Value = 1;
                else
                    integerInputLabelQty.Value =  _lxX000.TorlafenStatus.PresentCount;

                // Resets the quantity baseline so the Set button stays hidden until the user edits
                // the value.
                _labelQty = integerInputLabelQty.Value;
                
                // During a reload UpdateSensorModeUI reads the cached status without fetching it
                // again.
                UpdateSensorModeUI();
                UpdateOutputModeRadioButtonUI();
                }
            );
        }

        //  I have encountered printers where offsets are loaded with values of 0 (factory defaults) and cause the jobs to output off
        //  the label media.  This will detect those scenario's and fix it....
        private void DetectAndFixZeroFactoryOffsets()
            {
            // Status is fetched only when the cached status neither starts with 0x01 nor has any
            // text; if that fetch fails, the check is skipped.
            bool CurrentStatus = true;

            //  We need to call the get status in order to determine location of this message
            if ((_lxX000.TorlafenStatus.StartChar != 0x01) && (_lxX000.TorlafenStatusString.Length <= 0))
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogError("UpdateUI() Trouble getting status");
                    MessageBox.Show(_myString.Get("OffsetsStatus"));
                    CurrentStatus = false;
                }

            // Only the cached status is used here, so FactoryOffsetsZero is called with true and
            // fetches nothing.
            if (!CurrentStatus)
                return;

            //  Note we can't detect a zero cutter offset in order to not trigger this need user must use Label offsets to detect the zero since it is always present
            if (FactoryOffsetsZero(true))
                {
                // There was a firmware condition that would force the following offsets to be reset to zero after a paper jam or mispick
                //         Reflective presenting label mode and offsets 0 TOF, 357/2400’ Configure mode for good label placement - print job right after reset of printer
                //                Cutter presentation 0TOF, 357/2400”
                //                Continuous printing 0TOF, 357/2400”
                //         The printer did a poison pill jam
                //         Stopped printing all jobs in queue
                var MsgBox = new FormMessageBox(
                                    "CalleLix has detected invalid image alignment offsets returned from the printer.  Would you like to automatically correct them now?",
                                    "Invalid offsets detected",
                                    "Yes", DialogResult.Yes,
                                    "No", DialogResult.No);

                // Since we can't show a dialog on a different thread than the UI we need to invoke the actual show 
                // trick is to catch the result and use it after the invoke completes!
                DialogResult result = DialogResult.No;
                // The dialog is shown and disposed on the UI thread with this control as owner.
                // Invoke blocks, so result already holds the answer when it is read on the next
                // line.
                Action showDlg = () => { result = MsgBox.ShowDialog(this); MsgBox.Dispose(); };
                Invoke(showDlg);

                if (result == DialogResult.Yes)
                    {
                    //  So the first action we do is send the restore factory defaults to the printer
                    //  then we need to wait approx 5 seconds for products like PT-1222 printer and 
                    //  circular progress control to complete and update user ui with it processing

                    _trace.LogMsg("Sending command to restore factory defaults");
                    // The restore command goes out only after the user answers Yes; a failed send
                    // is logged and nothing else happens.
                    if (!_lxX000.CommandToPrinter(_restoreFactoryDefaults))
                        _trace.LogError("Problem restoring factory defaults");
                    else 
                        {
                        // Blocks the calling thread for five seconds: a worker thread on a normal
                        // reload, the UI thread when CheckForError starts the reload.
                        System.Threading.Thread.Sleep(5000);
                        //  check one more time if offsets are still zero (high unlikely at this point but you never know)
                        //  so we can also verify our fix worked correctly....
                        if (FactoryOffsetsZero(false))
                            {
                            _trace.LogError("Factory offsets still zero after restoring defaults!");
                            // If the offsets are still zero after the restore, fixed values are
                            // written. The reload's flag is lifted for them so that they are read
                            // back, and success is shown only when that readback matched.
                            ResetErroFlags();
                            bool startup = _startup;
                            _startup = false;
                            SetSomeInitialFactoryValues();
                            _startup = startup;
                            // On a readback mismatch CheckForError shows the offsets error and
                            // reloads the panel from status.
                            RunOnUIThread(CheckForError);
                            if (!_offsetsNotUpdated)
                                ShowSuccess();
                            }
                        else
                            ShowSuccess();
                        }
                    }
                }
            }

        /// <summary>
        /// Marshals the dialog to the UI thread with Invoke, so it can be called from the worker
        /// thread used for reloads.
        /// </summary>
        private void ShowSuccess()
            {
            //  If we got here success!  we need to update the user...
            _trace.LogMsg("Successfully updated offsets");
            var MsgBox = new FormMessageBox("Offsets have been restored successfully.", "Success", _myString.Get("OK"), DialogResult.OK);
            Action showDlg = () => { MsgBox.ShowDialog(this); MsgBox.Dispose(); };
            Invoke(showDlg);
            }

        /// <summary>
        /// Writes fixed offsets as two-byte 2400-dpi counts through the same settings that
        /// UpdateOffsets uses before firmware 1.24, regardless of the firmware version. For example
        /// 8787 shows as 930 and 18142 as 1920 tenths of a millimetre, while 950 on the 1800 scale
        /// shows as 134.
        /// </summary>
        private void SetSomeInitialFactoryValues()
            {
            //  These should never be used since status always contains actual values unless it was going to be 0
            _tofValue = 8787;
            _presentValue = 18142;
            _cutterValue = 16970;
            _horizontalValue = 950;

            _trace.LogMsg($"Setting initial offsets TOF: {_tofValue} Present: {_presentValue} Cutter: {_cutterValue} Horizontal: {_horizontalValue}");

            // Byte 3 picks the setting (0x01 TOF, 0x05 tear, 0x07 cutter, 0x03 horizontal), byte 4
            // is 0x02 for these two-byte values, and bytes 5 and 6 carry the high and low bytes.
            // 8787 = 34 * 256 + 83, so it sends 0x22 then 0x53.
            _updateValueCommand[3] = 0x01;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(_tofValue / 256);
            _updateValueCommand[6] = (byte)(_tofValue % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value TOF");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x05;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(_presentValue / 256);
            _updateValueCommand[6] = (byte)(_presentValue % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Tear");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x07;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(_cutterValue / 256);
            _updateValueCommand[6] = (byte)(_cutterValue % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Cut");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x03;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(_horizontalValue / 256);
            _updateValueCommand[6] = (byte)(_horizontalValue % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Horizontal");

            // Reads status back and compares; the check runs only because the caller clears
            // _startup first.
            CheckOffsetValuesUpdate();
            }

        /// <summary>
        /// With true it checks the cached status; with false it fetches status first. A failed
        /// fetch returns false, the same as offsets that are not zero. A zero in any one of the
        /// four distances returns true.
        /// </summary>
        private bool FactoryOffsetsZero(bool currentStatus)
            {
            if (!currentStatus)
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                    {
                    _trace.LogError("UpdateUI() Trouble getting status");
                    MessageBox.Show(_myString.Get("OffsetsStatus"));
                    return false;
                    }

            // The same byte swap as the display code; widening to UInt32 does not change the
            // values being compared.
            UInt32 TOF = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.TofDistance);
            UInt32 Present = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.PresentDistance);
            UInt32 Cutter = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.CutterDistance);
            UInt32 Horizontal = Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.HorizontalPosition);

            //  Any 0 offset is an error condition
            if ((TOF == 0) || (Present == 0) || (Cutter == 0) || (Horizontal == 0))
                {
                _trace.LogError($"Zero offset detected! TOF: {TOF} Present: {Present} Cutter: {Cutter} Horizontal: {Horizontal} ");
                return true;
                }
            else
                _trace.LogMsg($"No zero offsets TOF: {TOF} Present: {Present} Cutter: {Cutter} Horizontal: {Horizontal} ");

            return false;
            }

        /// <summary>
        /// The progress panel is shown before the writes, which take at least three seconds of
        /// pauses, and CheckForError runs on the UI thread after the await returns.
        /// </summary>
        private async void buttonXUpdateOffsets_Click(object sender, EventArgs e)
        {
            ResetErroFlags();
            labelXUpdatingOffsets.Text = _myString.Get("UpdatingOffsets");
            circularProgressUpdatingOffsets.IsRunning = true;
            panelExUpdatingOffsets.Visible = true;
            await Task.Run(() =>
            {
                UpdateOffsets();
            });
            panelExUpdatingOffsets.Visible = false;
            circularProgressUpdatingOffsets.IsRunning = false;
            CheckForError();
        }

        /// <summary>
        /// Runs on a thread-pool thread. From firmware 1.24 on, the one-byte user offsets are
        /// written instead, and the inputs' ±107 limits apply.
        /// </summary>
        private void UpdateOffsets()
        {
            if (_lxX000.FirmwareVersion >= 1.24)
            {
                UpdateUserOffsets();
                return;
            }

            // Reverse of the display conversion: 930 / 254 * 2400 = 8787.4 is sent as 8787. The
            // input maxima keep the results within ushort.
            ushort TOF = (ushort)(Math.Round((integerInputTOF.Value / 254.0) * 2400.0));
            ushort Present = (ushort)(Math.Round((integerInputTear.Value / 254.0) * 2400.0));
            ushort Cutter = (ushort)(Math.Round((integerInputCut.Value / 254.0) * 2400.0));
            ushort Horizontal = (ushort)(Math.Round((integerInputHorizontal.Value / 254.0) * 1800.0));

            _trace.LogMsg($"2400dpi Offsets Sent to printer TOF: {TOF} Present: {Present} Cut: {Cutter} Horizontal: {Horizontal}");

            // Kept so that CheckOffsetValuesUpdate can compare them with the byte-swapped status
            // distances.
            _tofValue = TOF;
            _presentValue = Present;
            _cutterValue = Cutter;
            _horizontalValue = Horizontal;

            // Each write uses the same layout as in SetSomeInitialFactoryValues, with a one-second
            // pause between writes.
            _updateValueCommand[3] = 0x01;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(TOF / 256);
            _updateValueCommand[6] = (byte)(TOF % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value TOF");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x05;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(Present / 256);
            _updateValueCommand[6] = (byte)(Present % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Tear");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x07;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(Cutter / 256);
            _updateValueCommand[6] = (byte)(Cutter % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Cut");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x03;
            _updateValueCommand[4] = 0x02;
            _updateValueCommand[5] = (byte)(Horizontal / 256);
            _updateValueCommand[6] = (byte)(Horizontal % 256);
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Horizontal");

            // The readback runs right after the last write, with no pause after it.
            CheckOffsetValuesUpdate();
        }

        /// <summary>
        /// Converts tenths of a millimetre to 1/300 inch, applies the -1 step to negatives that
        /// UpdateUI undoes, and sends each value as a single byte.
        /// </summary>
        private void UpdateUserOffsets()
        {
            //  SDK line has been -107 to 107 up to 1.24 (before these change)
            //  For 1222, the new max limit is 254
            // Left Margin Offset: User adjustable, 1/300th inch units (.12”)
            // Top of Form (TOF): User adjustable image positioning, 1/300th” units 
            // Tear off (Present distance): User adjustable distance from cut bar, 1/300th” units
            // Cutter Offset: User adjustable distance from cut apparatus, 1/300th” units

            //  New Min Max is -107 to 107 so as not to confuse user as it maps to inches just fine
            sbyte TOF = (sbyte)(Math.Round((integerInputTOF.Value / 254.0) * 300.0));
            // Example: -10 gives -10 / 254 * 300 = -11.81, which rounds to -12.
            sbyte Present = (sbyte)(Math.Round((integerInputTear.Value / 254.0) * 300.0));
            sbyte Cutter = (sbyte)(Math.Round((integerInputCut.Value / 254.0) * 300.0));
            sbyte Horizontal = (sbyte)(Math.Round((integerInputHorizontal.Value / 254.0) * 300.0));

            _trace.LogMsg($"300dpi Offsets Sent to printer TOF: {TOF} Present: {Present} Cut: {Cutter} Horizontal: {Horizontal}");

            //  There is a gap between positive and negative value so we need to fix the value if negative only
            TOF = TOF < 0 ? (sbyte)(TOF - 1) : TOF;
            // Continuing the example, -12 becomes -13, which UpdateUI turns back into -12, shown
            // as -10. Zero and positive values are unchanged.
            Present = Present < 0 ? (sbyte)(Present - 1) : Present;
            Cutter = Cutter < 0 ? (sbyte)(Cutter - 1) : Cutter;
            Horizontal = Horizontal < 0 ? (sbyte)(Horizontal - 1) : Horizontal;

            // The shifted values are stored, because the readback compares them with the raw
            // status bytes.
            _tofValue = TOF;
            _presentValue = Present;
            _cutterValue = Cutter;
            _horizontalValue = Horizontal;

            // These are one-byte writes (byte 4 is 0x01) to settings 0x19 TOF, 0x1B tear, 0x1C
            // cutter and 0x1A horizontal. Casting sbyte to byte keeps the two's-complement bits,
            // so -13 is sent as 0xF3.
            _updateValueCommand[3] = 0x19;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte)TOF;
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value TOF");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x1B;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte)Present;
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Tear");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x1C;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte)Cutter;
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Cut");

            Thread.Sleep(1000);

            _updateValueCommand[3] = 0x1A;
            _updateValueCommand[4] = 0x01;
            _updateValueCommand[5] = (byte)Horizontal;
            if (!_lxX000.CommandToPrinter(_updateValueCommand))
                _trace.LogError("Problem sending value Horizontal");

            // Unlike the two-byte path, this one pauses after the last write too, before the
            // readback.
            Thread.Sleep(1000);

            CheckUserOffsetValuesUpdate();
        }

        /// <summary>
        /// The three panels share one location and size; each tab handler shows one panel, hides
        /// the other two and moves the checked state to its own button.
        /// </summary>
        private void buttonXLabelOffsets_Click(object sender, EventArgs e)
        {
            panelExLabelOffsets.Visible = true;
            panelExSensorModes.Visible = false;
            panelExOutputMode.Visible = false;
            buttonXSensorMode.Checked = false;
            buttonXOutputMode.Checked = false;
            buttonXLabelOffsets.Checked = true;
        }

        /// <summary>
        /// Only the first set flag, in the order tested, produces a message. Apart from the
        /// no-status case, each message is followed by a reload from status and a refresh of the
        /// cut controls, so the panel shows what the printer holds.
        /// </summary>
        private void CheckForError()
        {
            _trace.LogMsg("Checking for errors");
            if (_noStatus || _cutModeNotUpdated || _offsetsNotUpdated || _outputModeNotUpdated || _sensorModeNotUpdated || _externalFeedModeNotUpdated || _labelQtyNotUpdated)
            {
                // The reload below puts back what the printer holds without sending it again.
                bool startup = _startup;
                // Holding _startup true keeps the reload's control changes from sending commands
                // again; the caller's value is restored afterwards.
                _startup = true;
                if (_noStatus)
                {
                    MessageBox.Show(_myString.Get("NoStatus"));
                }
                else if (_cutModeNotUpdated || _outputModeNotUpdated)
                {
                    FormMessageBox MsgBox = new FormMessageBox(_myString.Get("ErrorSettingOutputMode"), _myString.Get("Error"),
                        _myString.Get("OK"), DialogResult.OK);
                    MsgBox.ShowDialog();
                    MsgBox.Dispose();
                    UpdateUI();
                    CutterEnabled(switchButtonEnableCutter.Value);
                }
                else if (_offsetsNotUpdated)
                {
                    FormMessageBox MsgBox = new FormMessageBox(_myString.Get("ErrorSettingOffsets"), _myString.Get("Error"),
                        _myString.Get("OK"), DialogResult.OK);
                    MsgBox.ShowDialog();
                    MsgBox.Dispose();
                    UpdateUI();
                    CutterEnabled(switchButtonEnableCutter.Value);
                }
                else if (_sensorModeNotUpdated)
                {
                    FormMessageBox MsgBox = new FormMessageBox(_myString.Get("ErrorSettingPaperType"), _myString.Get("Error"),
                        _myString.Get("OK"), DialogResult.OK);
                    MsgBox.ShowDialog();
                    MsgBox.Dispose();
                    UpdateUI();
                    CutterEnabled(switchButtonEnableCutter.Value);
                }
                else if (_externalFeedModeNotUpdated)
                {
                    FormMessageBox MsgBox = new FormMessageBox(_myString.Get("ErrorSettingExternalFeedMode"), _myString.Get("Error"),
                        _myString.Get("OK"), DialogResult.OK);
                    MsgBox.ShowDialog();
                    MsgBox.Dispose();
                    UpdateUI();
                    CutterEnabled(switchButtonEnableCutter.Value);
                }
                else if (_labelQtyNotUpdated)
                {
                    var MsgBox = new FormMessageBox(_myString.Get("ErrorSettingLabelQty"), _myString.Get("Error"),
                        _myString.Get("OK"), DialogResult.OK);
                    MsgBox.ShowDialog();
                    MsgBox.Dispose();
                    UpdateUI();
                    CutterEnabled(switchButtonEnableCutter.Value);
                }
                _startup = startup;
            }
        }

        private void buttonXSensorMode_Click(object sender, EventArgs e)
        {
            panelExSensorModes.Visible = true;
            panelExLabelOffsets.Visible = false;
            panelExOutputMode.Visible = false;
            buttonXSensorMode.Checked = true;
            buttonXOutputMode.Checked = false;
            buttonXLabelOffsets.Checked = false;
        }

        private void buttonXOutputMode_Click(object sender, EventArgs e)
        {
            panelExOutputMode.Visible = true;
            panelExLabelOffsets.Visible = false;
            panelExSensorModes.Visible = false;
            buttonXSensorMode.Checked = false;
            buttonXOutputMode.Checked = true;
            buttonXLabelOffsets.Checked = false;
        }

        //          0x01 - Reflective presenting label mode
        //          0x02 - Continuous printing
        //          0x00 - Cutter presentation mode
        private void buttonXReflective_Click(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                _trace.LogMsg("Reflective Mode");
                // Byte 3 carries the requested sensor mode, and bytes 5 and 6 copy the present
                // mode and media type from status so they stay as they are.
                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = (byte)SensorMode.Reflective;
                _updatePrintModeCommand[4] = 0x00;
                _updatePrintModeCommand[5] = _lxX000.TorlafenStatus.PresentMode;
                _updatePrintModeCommand[6] = _lxX000.TorlafenStatus.MediaType;
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                // Outside a reload this fetches fresh status and sets _currentMode, which the next
                // line compares with the request.
                UpdateSensorModeUI();
                CheckSensorModeUpdate(SensorMode.Reflective, _currentMode);
                CheckForError();
                Cursor = Cursors.Default;
            }
        }

        private void buttonXDieCut_Click(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                _trace.LogMsg("DieCut Mode");
                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = (byte)SensorMode.DieCut;
                _updatePrintModeCommand[4] = 0x00;
                _updatePrintModeCommand[5] = _lxX000.TorlafenStatus.PresentMode;
                _updatePrintModeCommand[6] = _lxX000.TorlafenStatus.MediaType;
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                UpdateSensorModeUI();
                CheckSensorModeUpdate(SensorMode.DieCut, _currentMode);
                CheckForError();
                Cursor = Cursors.Default;
            }
        }

        private void buttonXContinuous_Click(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                _trace.LogMsg("Continuous Mode");
                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = (byte)SensorMode.Continuous;
                _updatePrintModeCommand[4] = 0x00;
                _updatePrintModeCommand[5] = _lxX000.TorlafenStatus.PresentMode;
                _updatePrintModeCommand[6] = _lxX000.TorlafenStatus.MediaType;
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                UpdateSensorModeUI();
                CheckSensorModeUpdate(SensorMode.Continuous, _currentMode);
                CheckForError();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires on both user toggles and programmatic sets; _startup filters out the latter. The
        /// switch already shows its new value when this runs.
        /// </summary>
        private void switchButtonEnableCutter_ValueChanged(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                //  we need to set the bits correctly for mode zero do not mapping...
                byte PMode = _lxX000.TorlafenStatus.PresentMode;
                PMode = PresentModeMapping(PMode);

                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = _lxX000.TorlafenStatus.TofSensorMode;
                _updatePrintModeCommand[4] = 0x00;  //  although present count would be nice there is no status place for it when cutter not enabled....
                // Example: a status mode of 0x48 with the cutter turned on maps to 0x40 and is
                // sent as 0x80 + 0x40 = 0xC0; turned off, 0xC0 maps to 0x48 and is sent as 0x48.
                _updatePrintModeCommand[5] = (byte)(switchButtonEnableCutter.Value ? 0x80 + (PMode & 0x7F) : (PMode & 0x7F));
                _updatePrintModeCommand[6] = _lxX000.TorlafenStatus.MediaType;
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                // The readback compares only bit 0x80 of the returned present mode with the
                // switch.
                CheckCutModeUpdate(switchButtonEnableCutter.Value);
                CheckForError();
                CutterEnabled(switchButtonEnableCutter.Value);
                Cursor = Cursors.Default;
            }
        }

        //  Cutter ON
        //  00 OFF (do not present and do not cut) => 00 (remains off)
        //  01 For cut after the last label at the end of the job (format of bit 7) => 81 Cut only after the last label at the end of the job
        //  10 (2) Cut after each label (format of bit 7) => 82 Cut after each label
        //  08 (10) Wait for button press to cut (format of bit 7) => 88 Wait for button press to cut
        //  10 (16) Cut after the button is pressed (format of bit 7) => 80 Cut after the button is pressed
        //  0A (10) Present after each label => 8A Present after each label
        //  10 (16) Present after feed button and feed button to cut => 90 Present after feed button and feed button to cut
        //  20 (32) Present after each job => A0 Present after each job
        //  40 (64) Cut after LabelQTY labels => C0 Cut after LabelQTY labels
        //  48 (72) Present after LabelQTY labels => C8 Present after LabelQTY labels
        //  80 (128) Enable the Cutter (L530 only, LX900 they sent 0x80 in error) => 80 (remains off)
        private byte PresentModeMapping(byte currentMode)
        {
            // Uses the switch's new value, so the branch follows the direction of the toggle
            // rather than the current status.
            if (switchButtonEnableCutter.Value)
            {
                if ((currentMode & 0x7F) == 0x00)       //  Turning on, a status of 0 no longer cuts
                    return (byte)PresentMode.PresentCutAfterNoActivity;
                else if ((currentMode & 0x7F) == 0x10) //  Received 88 back when turning on from status of 10 from cutter off arrow
                    return (byte)(PresentMode.CutAfterButton);
                else if ((currentMode & 0x7F) == 0x48)
                    return (byte)(PresentMode.CutNumLabels); //  C0
                else if ((currentMode & 0x7F) == 0x0A)
                    return (byte)(PresentMode.PresentCutEvery); //  82
            }
            else
            {
                if ((currentMode & 0x7F) == 0x10)       //  Turning off, a status of 88 it stays 10, a status of 80 stays 16
                    return (byte)(PresentMode.CutAfterButton);
                else if ((currentMode & 0x7F) == 0x40)  //  A status of C0 it becomes 48
                    return (byte)(PresentMode.PresentNumLabels);
                else if ((currentMode & 0x7F) == 0x02)
                    return (byte)(PresentMode.PresentEveryLabel);
            }
            return currentMode;
        }

        /// <summary>
        /// With the cutter on, a mode other than the four cut modes checks no box here. With it
        /// off, any mode other than 0x01 checks the do-not-present box.
        /// </summary>
        private void UpdateOutputModeRadioButtonUI()
        {
            byte PMode = _lxX000.TorlafenStatus.PresentMode;
            _currentPresentMode = (PresentMode)(PMode & 0x7F);

            if (switchButtonEnableCutter.Value)
            {
                //  A status of 88 it becomes 10, a status of 80 becomes 16
                if (_currentPresentMode == PresentMode.PresentCutAfterNoActivity)
                    checkBoxXCutNoActivity.Checked = true;
                else if (_currentPresentMode == PresentMode.CutNumLabels)   //  A status of C0 it becomes 40
                    checkBoxXCutAfter.Checked = true;
                else if (_currentPresentMode == PresentMode.PresentCutEvery)
                    checkBoxXCutEvery.Checked = true;
                else if (_currentPresentMode == PresentMode.CutAfterButton)
                    checkBoxXCutAfterButton.Checked = true;
            }
            else
            {
                if (_currentPresentMode == PresentMode.PresentCutAfterNoActivity)
                    checkBoxXPresentNoActivity.Checked = true;
                else
                    checkBoxXNoPresent.Checked = true;
            }
        }

        /// <summary>
        /// Outside a reload it fetches status first; a failed fetch shows a message and the buttons
        /// follow the older cached status.
        /// </summary>
        private void UpdateSensorModeUI()
        {
            if ((!_startup) && (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName)))
            {
                _trace.LogMsg("Unable to get current status from the printer.");
                MessageBox.Show(_myString.Get("NoStatus"));
            }
            
            buttonXDieCut.Checked = false;
            buttonXContinuous.Checked = false;
            buttonXReflective.Checked = false;

            byte Mode = _lxX000.TorlafenStatus.TofSensorMode;
            _currentMode = (SensorMode)Mode;
            _trace.LogMsg($"TOFMode: {Mode:X2}");
            // Bit 0 wins over bit 1, so a mode byte of 3 shows as Reflective.
            if ((Mode & 0x01) > 0)       
                buttonXReflective.Checked = true;
            else if((Mode & 0x02) > 0)   
                buttonXContinuous.Checked = true;
            else
                buttonXDieCut.Checked = true;
        }

        /// <summary>
        /// Compares the requested mode with the one read back by UpdateSensorModeUI.
        /// </summary>
        private void CheckSensorModeUpdate(SensorMode modeToCheck, SensorMode currentMode)
        {
                if(currentMode != modeToCheck)
                {
                    _sensorModeNotUpdated = true;
            }
        }

        /// <summary>
        /// Skipped during a reload. If the fetch fails, both the no-status flag and possibly the
        /// offsets flag are set from the older cached status, and CheckForError reports no-status
        /// first.
        /// </summary>
        private void CheckOffsetValuesUpdate()
        {
            _trace.LogMsg("Checking if offset values updated");
            if (!_startup)
            {
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogMsg("Unable to get current status from the printer.");
                    _noStatus = true;
                }

                if (_tofValue != Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.TofDistance) ||
                    _presentValue != Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.PresentDistance) ||
                    _cutterValue != Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.CutterDistance) ||
                    _horizontalValue != Utils.Endian.SwapUInt16(_lxX000.TorlafenStatus.HorizontalPosition))
                {
                    _trace.LogError("Offset values don't match");
                    _offsetsNotUpdated = true;
                }
            }
        }

        /// <summary>
        /// The stored values already include the -1 step for negatives, so they match the raw
        /// status bytes directly.
        /// </summary>
        private void CheckUserOffsetValuesUpdate()
        {
            _trace.LogMsg("Checking if offset values updated");
            if (!_startup)
            {
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogMsg("Unable to get current status from the printer.");
                    _noStatus = true;
                }

                if (_tofValue != _lxX000.TorlafenStatus.UserTOFOffset ||
                    _presentValue != _lxX000.TorlafenStatus.UserPresentOffset ||
                    _cutterValue != _lxX000.TorlafenStatus.UserCutterOffset ||
                    _horizontalValue != _lxX000.TorlafenStatus.UserHorizontalOffset)
                {
                    _trace.LogError("Offset values don't match");
                    _offsetsNotUpdated = true;
                }
            }
        }

        /// <summary>
        /// Compares with PresentCount from the status just fetched by CheckOutputModeUpdate. On a
        /// match the Set button is hidden, because the quantity is now applied.
        /// </summary>
        private void CheckLabelQty()
        {
            if (!_startup)
            {
                if(_labelQty != _lxX000.TorlafenStatus.PresentCount)
                {
                    _trace.LogError("Cut/Present label qty doesn't match");
                    _labelQtyNotUpdated = true;
                }
                else
                    buttonXSetQty.Visible = false;
            }
        }

        /// <summary>
        /// Only the low seven bits are compared, so the cutter bit cannot cause a mismatch here.
        /// </summary>
        private void CheckOutputModeUpdate(PresentMode modeToCheck)
        {
            if (!_startup)
            {
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogMsg("Unable to get current status from the printer.");
                    _noStatus = true;
                }
                _currentPresentMode = (PresentMode)(_lxX000.TorlafenStatus.PresentMode & 0x7F);

                if (modeToCheck != _currentPresentMode)
                {
                    _trace.LogError("Output mode value doesn't match");
                    _outputModeNotUpdated = true;
                }
            }
        }

        /// <summary>
        /// Skipped during a reload; otherwise status is fetched and bit 0x80 of the present mode
        /// must match the requested state.
        /// </summary>
        private void CheckCutModeUpdate(bool cutEnable)
        {
            _trace.LogMsg("Checking if cut mode value updated");
            if (!_startup)
            {
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogMsg("Unable to get current status from the printer.");
                    _noStatus = true;
                }

                if (cutEnable != (((_lxX000.TorlafenStatus.PresentMode & 0x80) > 0) ? true : false))
                {
                    _trace.LogError("Output cut mode value doesn't match");
                    _cutModeNotUpdated = true;
                }
            }
        }

        /// <summary>
        /// Byte 6 as sent must equal the MediaType read back.
        /// </summary>
        private void CheckExternalFeedModeUpdate(byte externalFeed)
        {
            _trace.LogMsg("Checking if external feed mode value updated");
            if (!_startup)
            {
                if (!_lxX000.GetStatusWithRetry(_lxX000.PrinterName))
                {
                    _trace.LogMsg("Unable to get current status from the printer.");
                    _noStatus = true;
                }

                if (externalFeed != _lxX000.TorlafenStatus.MediaType)
                {
                    _trace.LogError("External feed mode value doesn't match");
                    _externalFeedModeNotUpdated = true;
                }
            }
        }

        /// <summary>
        /// Shared by all six mode checkboxes and by the quantity Set button. A box turning off
        /// returns early, so one change of selection sends a single command.
        /// </summary>
        private void checkBoxXAll_CheckedChanged(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                _checkBox = (CheckBoxX)sender;

                //  Since we don't track checked change state we need to try and keep from sending out unnecessary presentation mode changes, the caveat to that
                //  is when turning cut on or off we need to call
                if (!_checkBox.Checked)
                    return;

                _trace.LogMsg("Checkbox: " + _checkBox.Name);

                // The first checked box in this order wins; cut-after-no-activity and
                // present-after-no-activity both send 0x01, the cutter bit telling them apart.
                byte PMode = 0;

                if (checkBoxXCutNoActivity.Checked)
                    PMode = (byte)PresentMode.PresentCutAfterNoActivity;
                else if (checkBoxXCutAfter.Checked)
                    PMode = (byte)PresentMode.CutNumLabels;
                else if (checkBoxXCutEvery.Checked)
                    PMode = (byte)PresentMode.PresentCutEvery;
                else if (checkBoxXCutAfterButton.Checked)
                    PMode = (byte)PresentMode.CutAfterButton;
                else if (checkBoxXNoPresent.Checked)
                    PMode = (byte)PresentMode.DoNotPresent;
                else if (checkBoxXPresentNoActivity.Checked)
                    PMode = (byte)PresentMode.PresentCutAfterNoActivity;

                // Example: with cut-after checked, a quantity of 5 and the cutter on, byte 4 is 5
                // and byte 5 is 0x80 + 0x40 = 0xC0. The input's 1 to 255 range keeps the quantity
                // within one byte.
                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = _lxX000.TorlafenStatus.TofSensorMode;
                _updatePrintModeCommand[4] = (byte)(checkBoxXCutAfter.Checked ? integerInputLabelQty.Value : 1);
                _updatePrintModeCommand[5] = (byte)(switchButtonEnableCutter.Value ? 0x80 + (PMode & 0x7F) : (PMode & 0x7F));
                _updatePrintModeCommand[6] = _lxX000.TorlafenStatus.MediaType;
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                // Compares only the mode bits; the quantity is checked separately below.
                CheckOutputModeUpdate((PresentMode)PMode);

                //  toggle visibility of set button
                if (checkBoxXCutAfter.Checked)
                {
                    _labelQty = integerInputLabelQty.Value;
                    CheckLabelQty();
                }
                else
                    buttonXSetQty.Visible = false;
                CheckForError();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// _startup stays true for the whole async reload, so value changes made by UpdateUI send
        /// nothing; only the zero-offsets fix lifts it for its own writes. It is cleared after the
        /// await completes.
        /// </summary>
        private async void OffsetsControl_VisibleChanged(object sender, EventArgs e)
            {
            // The await lets the window stay responsive while the reload runs; _startup stays set
            // until it finishes.
            if (Visible && !DesignMode)
                {
                //  not sure why but we have to call get status before calling getting printer/updating Ui
                //  so I call a delegate calling back to mainform to do it...
                GetStatus(false);
                _startup = true;
                await UpdatingOffsetsAsync();
                _startup = false;
                }
            }

        /// <summary>
        /// UpdateUI runs on a thread-pool thread. The code after the await returns to the UI thread
        /// and applies the cutter state, so the checkbox states and colours match the status that
        /// was just read.
        /// </summary>
        private async Task UpdatingOffsetsAsync()
            {
            labelXUpdatingOffsets.Text = _myString.Get("GettingOffsets");
            circularProgressUpdatingOffsets.IsRunning = true;
            panelExUpdatingOffsets.Visible = true;
            
            await Task.Run(() => {
            UpdateUI(); 
            });
            
            //  because we are no longer doing get status inside of UpdateUI we will need to call it here
            CutterEnabled(switchButtonEnableCutter.Value);
            UpdateNumberOfLabelsFont();
            
            panelExUpdatingOffsets.Visible = false;
            circularProgressUpdatingOffsets.IsRunning = false;
            }

        /// <summary>
        /// Called at the start of every user action so an earlier failure is not reported again.
        /// </summary>
        private void ResetErroFlags()
        {
            _noStatus = false;
            _cutModeNotUpdated = false;
            _offsetsNotUpdated = false;
            _outputModeNotUpdated = false;
            _sensorModeNotUpdated = false;
            _externalFeedModeNotUpdated = false;
            _labelQtyNotUpdated = false;
        }

        /// <summary>
        /// Sends only a change to byte 6 (1 when on, 0 when off); the present mode is re-sent with
        /// the cutter bit taken from the switch, and the quantity byte is 0.
        /// </summary>
        private void switchButtonExternalStock_ValueChanged(object sender, EventArgs e)
        {
            if (!_startup)
            {
                ResetErroFlags();
                Cursor = Cursors.WaitCursor;
                byte PMode = _lxX000.TorlafenStatus.PresentMode;
                _updatePrintModeCommand[2] = 0x0F;
                _updatePrintModeCommand[3] = _lxX000.TorlafenStatus.TofSensorMode;
                _updatePrintModeCommand[4] = 0x00;
                _updatePrintModeCommand[5] = (byte)(switchButtonEnableCutter.Value ? 0x80 + (PMode & 0x7F) : (PMode & 0x7F));
                _updatePrintModeCommand[6] = (byte)(switchButtonExternalStock.Value ? 0x01 : 0x00);
                _lxX000.CommandToPrinter(_updatePrintModeCommand);
                CheckExternalFeedModeUpdate(_updatePrintModeCommand[6]);
                CheckForError();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Enables the four cut boxes and disables the two present boxes when the cutter is on, the
        /// reverse when off, then refreshes colours, the quantity text and the checked box.
        /// </summary>
        private void CutterEnabled(bool enabled)
        {
            checkBoxXCutNoActivity.Enabled = enabled;
            checkBoxXCutAfter.Enabled = enabled;
            checkBoxXCutEvery.Enabled = enabled;
            checkBoxXCutAfterButton.Enabled = enabled;
            checkBoxXNoPresent.Enabled = !enabled;
            checkBoxXPresentNoActivity.Enabled = !enabled;

            UpdateCheckBoxFontColor();
            UpdateNumberOfLabelsFont();
            UpdateOutputModeRadioButtonUI();
            labelXCutPresentAfter.Visible = enabled;
            labelXLabels.Visible = enabled;
            integerInputLabelQty.Visible = enabled;
        }

        /// <summary>
        /// The unusable group is drawn gray, and Refresh repaints right away.
        /// </summary>
        private void UpdateCheckBoxFontColor()
        {
            if (switchButtonEnableCutter.Value)
            {
                checkBoxXCutNoActivity.TextColor = System.Drawing.Color.Black;
                checkBoxXCutAfter.TextColor = System.Drawing.Color.Black;
                checkBoxXCutEvery.TextColor = System.Drawing.Color.Black;
                checkBoxXCutAfterButton.TextColor = System.Drawing.Color.Black;
                checkBoxXNoPresent.TextColor = System.Drawing.Color.Gray;
                checkBoxXPresentNoActivity.TextColor = System.Drawing.Color.Gray;
            }
            else
            {
                checkBoxXCutNoActivity.TextColor = System.Drawing.Color.Gray;
                checkBoxXCutAfter.TextColor = System.Drawing.Color.Gray;
                checkBoxXCutEvery.TextColor = System.Drawing.Color.Gray;
                checkBoxXCutAfterButton.TextColor = System.Drawing.Color.Gray;
                checkBoxXNoPresent.TextColor = System.Drawing.Color.Black;
                checkBoxXPresentNoActivity.TextColor = System.Drawing.Color.Black;
            }
            Refresh();
        }

        /// <summary>
        /// The Set button appears only while cut-after is checked and the value differs from the
        /// last one loaded or sent; the text and tooltip follow every change.
        /// </summary>
        private void integerInputQty_ValueChanged(object sender, EventArgs e)
            {           
            if (!_startup)
                {
                if ((_labelQty != integerInputLabelQty.Value) && (checkBoxXCutAfter.Checked))
                    buttonXSetQty.Visible = true;
                else
                    buttonXSetQty.Visible = false;
                UpdateNumberOfLabelsFont();
                }
            }

        /// <summary>
        /// The %QTY% placeholder is replaced with the quantity, bold and blue when the cutter is on
        /// and plain when it is off; the tooltip always gets the bold form.
        /// </summary>
        private void UpdateNumberOfLabelsFont()
        {
            superTooltip1.SetSuperTooltip(checkBoxXCutAfter, new SuperTooltipInfo(_myString.Get("CutAfterNumberLabels").Replace("%QTY%", "<b><font color=\"#0A11FF\">" + integerInputLabelQty.Value.ToString() + "</font></b>"), "", "", null, null, eTooltipColor.System));
            if (switchButtonEnableCutter.Value)
                checkBoxXCutAfter.Text = _myString.Get("CutAfterNumberLabels").Replace("%QTY%", "<b><font color=\"#0A11FF\">" + integerInputLabelQty.Value.ToString() + "</font></b>");
            else
                checkBoxXCutAfter.Text = _myString.Get("CutAfterNumberLabels").Replace("%QTY%", integerInputLabelQty.Value.ToString());
        }

        /// <summary>
        /// Re-sends the current output mode through the checkbox handler, which puts the new
        /// quantity in byte 4 and hides the button again once the readback matches.
        /// </summary>
        private void buttonXSetQty_Click(object sender, EventArgs e)
        {
            if (checkBoxXCutAfter.Checked)
                checkBoxXAll_CheckedChanged(checkBoxXCutAfter, null);
        }

        /// <summary>
        /// A failed send leaves the panel unchanged. On success, _restoreDefaults makes the reload
        /// fetch fresh status, and it is cleared once the reload ends. The reload runs with
        /// _startup set, as on becoming visible, so it sends nothing.
        /// </summary>
        private async void buttonXRestoreFactoryDefaults_Click(object sender, EventArgs e)
            {
            // The reload uses the same progress panel as becoming visible, and the wait cursor
            // stays until it ends.
            if (!_lxX000.CommandToPrinter(_restoreFactoryDefaults))
                {
                _trace.LogError("Problem restoring factory defaults");
                return;
                }
            _restoreDefaults = true;
            Cursor = Cursors.WaitCursor;
            _startup = true;
            await UpdatingOffsetsAsync();
            _startup = false;
            Cursor = Cursors.Default;
            _restoreDefaults = false;
            }

        /// <summary>
        /// Disposes only the designer container, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the three panels sit at the same point with the same size, and the tab
        /// handlers switch between them. The inputs allow 0 to 6935 (9247 for the left margin) and
        /// the quantity 1 to 255. The quantity Set button and the external stock switch start
        /// hidden, and every event handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetsControl));
            this.labelXTOF = new DevComponents.DotNetBar.LabelX();
            this.labelXTearOffset = new DevComponents.DotNetBar.LabelX();
            this.labelXCutterOffset = new DevComponents.DotNetBar.LabelX();
            this.labelXHOffset = new DevComponents.DotNetBar.LabelX();
            this.integerInputTOF = new DevComponents.Editors.IntegerInput();
            this.integerInputTear = new DevComponents.Editors.IntegerInput();
            this.integerInputCut = new DevComponents.Editors.IntegerInput();
            this.integerInputHorizontal = new DevComponents.Editors.IntegerInput();
            this.buttonXUpdateOffsets = new DevComponents.DotNetBar.ButtonX();
            this.buttonXLabelOffsets = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSensorMode = new DevComponents.DotNetBar.ButtonX();
            this.buttonXOutputMode = new DevComponents.DotNetBar.ButtonX();
            this.panelExLabelOffsets = new DevComponents.DotNetBar.PanelEx();
            this.panelExUpdatingOffsets = new DevComponents.DotNetBar.PanelEx();
            this.labelXUpdatingOffsets = new DevComponents.DotNetBar.LabelX();
            this.circularProgressUpdatingOffsets = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.buttonXRestoreFactoryDefaults = new DevComponents.DotNetBar.ButtonX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.panelExOffsetsImage = new DevComponents.DotNetBar.PanelEx();
            this.panelExSensorModes = new DevComponents.DotNetBar.PanelEx();
            this.labelXSensorModeMsg = new DevComponents.DotNetBar.LabelX();
            this.buttonXReflective = new DevComponents.DotNetBar.ButtonX();
            this.buttonXDieCut = new DevComponents.DotNetBar.ButtonX();
            this.buttonXContinuous = new DevComponents.DotNetBar.ButtonX();
            this.panelExOutputMode = new DevComponents.DotNetBar.PanelEx();
            this.switchButtonExternalStock = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.labelXCutPresentAfter = new DevComponents.DotNetBar.LabelX();
            this.buttonXSetQty = new DevComponents.DotNetBar.ButtonX();
            this.labelXLabels = new DevComponents.DotNetBar.LabelX();
            this.integerInputLabelQty = new DevComponents.Editors.IntegerInput();
            this.checkBoxXPresentNoActivity = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXNoPresent = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelXEnableCutter = new DevComponents.DotNetBar.LabelX();
            this.switchButtonEnableCutter = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.checkBoxXCutAfterButton = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXCutEvery = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXCutAfter = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXCutNoActivity = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTOF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputHorizontal)).BeginInit();
            this.panelExLabelOffsets.SuspendLayout();
            this.panelExUpdatingOffsets.SuspendLayout();
            this.panelExSensorModes.SuspendLayout();
            this.panelExOutputMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLabelQty)).BeginInit();
            this.SuspendLayout();
            // 
            // labelXTOF
            // 
            this.labelXTOF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTOF.ForeColor = System.Drawing.Color.Black;
            this.labelXTOF.Location = new System.Drawing.Point(257, 4);
            this.labelXTOF.Name = "labelXTOF";
            this.labelXTOF.Size = new System.Drawing.Size(195, 39);
            this.labelXTOF.TabIndex = 0;
            this.labelXTOF.Text = "Top of Form (TOF)";
            this.labelXTOF.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXTOF.WordWrap = true;
            // 
            // labelXTearOffset
            // 
            this.labelXTearOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTearOffset.ForeColor = System.Drawing.Color.Black;
            this.labelXTearOffset.Location = new System.Drawing.Point(261, 43);
            this.labelXTearOffset.Name = "labelXTearOffset";
            this.labelXTearOffset.Size = new System.Drawing.Size(191, 39);
            this.labelXTearOffset.TabIndex = 1;
            this.labelXTearOffset.Text = "Tear Off Position";
            this.labelXTearOffset.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXCutterOffset
            // 
            this.labelXCutterOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCutterOffset.ForeColor = System.Drawing.Color.Black;
            this.labelXCutterOffset.Location = new System.Drawing.Point(261, 82);
            this.labelXCutterOffset.Name = "labelXCutterOffset";
            this.labelXCutterOffset.Size = new System.Drawing.Size(191, 39);
            this.labelXCutterOffset.TabIndex = 2;
            this.labelXCutterOffset.Text = "Cutter Offset";
            this.labelXCutterOffset.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXCutterOffset.WordWrap = true;
            // 
            // labelXHOffset
            // 
            this.labelXHOffset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXHOffset.ForeColor = System.Drawing.Color.Black;
            this.labelXHOffset.Location = new System.Drawing.Point(260, 121);
            this.labelXHOffset.Name = "labelXHOffset";
            this.labelXHOffset.Size = new System.Drawing.Size(192, 39);
            this.labelXHOffset.TabIndex = 3;
            this.labelXHOffset.Text = "Left Margin Offset";
            this.labelXHOffset.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXHOffset.WordWrap = true;
            // 
            // integerInputTOF
            // 
            this.integerInputTOF.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.integerInputTOF.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputTOF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputTOF.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputTOF.ForeColor = System.Drawing.Color.Black;
            this.integerInputTOF.Location = new System.Drawing.Point(459, 12);
            this.integerInputTOF.MaxValue = 6935;
            this.integerInputTOF.MinValue = 0;
            this.integerInputTOF.Name = "integerInputTOF";
            this.integerInputTOF.ShowUpDown = true;
            this.integerInputTOF.Size = new System.Drawing.Size(80, 20);
            this.integerInputTOF.TabIndex = 4;
            // 
            // integerInputTear
            // 
            this.integerInputTear.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.integerInputTear.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputTear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputTear.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputTear.ForeColor = System.Drawing.Color.Black;
            this.integerInputTear.Location = new System.Drawing.Point(459, 51);
            this.integerInputTear.MaxValue = 6935;
            this.integerInputTear.MinValue = 0;
            this.integerInputTear.Name = "integerInputTear";
            this.integerInputTear.ShowUpDown = true;
            this.integerInputTear.Size = new System.Drawing.Size(80, 20);
            this.integerInputTear.TabIndex = 5;
            // 
            // integerInputCut
            // 
            this.integerInputCut.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.integerInputCut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputCut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputCut.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputCut.ForeColor = System.Drawing.Color.Black;
            this.integerInputCut.Location = new System.Drawing.Point(459, 90);
            this.integerInputCut.MaxValue = 6935;
            this.integerInputCut.MinValue = 0;
            this.integerInputCut.Name = "integerInputCut";
            this.integerInputCut.ShowUpDown = true;
            this.integerInputCut.Size = new System.Drawing.Size(80, 20);
            this.integerInputCut.TabIndex = 6;
            // 
            // integerInputHorizontal
            // 
            this.integerInputHorizontal.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.integerInputHorizontal.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputHorizontal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputHorizontal.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputHorizontal.ForeColor = System.Drawing.Color.Black;
            this.integerInputHorizontal.Location = new System.Drawing.Point(459, 129);
            this.integerInputHorizontal.MaxValue = 9247;
            this.integerInputHorizontal.MinValue = 0;
            this.integerInputHorizontal.Name = "integerInputHorizontal";
            this.integerInputHorizontal.ShowUpDown = true;
            this.integerInputHorizontal.Size = new System.Drawing.Size(80, 20);
            this.integerInputHorizontal.TabIndex = 7;
            // 
            // buttonXUpdateOffsets
            // 
            this.buttonXUpdateOffsets.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXUpdateOffsets.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXUpdateOffsets.FocusCuesEnabled = false;
            this.buttonXUpdateOffsets.Location = new System.Drawing.Point(459, 160);
            this.buttonXUpdateOffsets.Name = "buttonXUpdateOffsets";
            this.buttonXUpdateOffsets.Size = new System.Drawing.Size(80, 30);
            this.buttonXUpdateOffsets.TabIndex = 8;
            this.buttonXUpdateOffsets.Text = "Set";
            this.buttonXUpdateOffsets.Click += new System.EventHandler(this.buttonXUpdateOffsets_Click);
            // 
            // buttonXLabelOffsets
            // 
            this.buttonXLabelOffsets.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXLabelOffsets.Checked = true;
            this.buttonXLabelOffsets.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXLabelOffsets.FocusCuesEnabled = false;
            this.buttonXLabelOffsets.Location = new System.Drawing.Point(57, 8);
            this.buttonXLabelOffsets.Name = "buttonXLabelOffsets";
            this.buttonXLabelOffsets.Size = new System.Drawing.Size(147, 34);
            this.buttonXLabelOffsets.TabIndex = 9;
            this.buttonXLabelOffsets.Text = "Label Offsets";
            this.buttonXLabelOffsets.Click += new System.EventHandler(this.buttonXLabelOffsets_Click);
            // 
            // buttonXSensorMode
            // 
            this.buttonXSensorMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSensorMode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSensorMode.FocusCuesEnabled = false;
            this.buttonXSensorMode.Location = new System.Drawing.Point(257, 8);
            this.buttonXSensorMode.Name = "buttonXSensorMode";
            this.buttonXSensorMode.Size = new System.Drawing.Size(147, 34);
            this.buttonXSensorMode.TabIndex = 10;
            this.buttonXSensorMode.Text = "Sensor Mode";
            this.buttonXSensorMode.Click += new System.EventHandler(this.buttonXSensorMode_Click);
            // 
            // buttonXOutputMode
            // 
            this.buttonXOutputMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXOutputMode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXOutputMode.FocusCuesEnabled = false;
            this.buttonXOutputMode.Location = new System.Drawing.Point(457, 8);
            this.buttonXOutputMode.Name = "buttonXOutputMode";
            this.buttonXOutputMode.Size = new System.Drawing.Size(147, 34);
            this.buttonXOutputMode.TabIndex = 11;
            this.buttonXOutputMode.Text = "Output Mode";
            this.buttonXOutputMode.Click += new System.EventHandler(this.buttonXOutputMode_Click);
            // 
            // panelExLabelOffsets
            // 
            this.panelExLabelOffsets.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExLabelOffsets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExLabelOffsets.Controls.Add(this.panelExUpdatingOffsets);
            this.panelExLabelOffsets.Controls.Add(this.buttonXRestoreFactoryDefaults);
            this.panelExLabelOffsets.Controls.Add(this.labelX4);
            this.panelExLabelOffsets.Controls.Add(this.labelX3);
            this.panelExLabelOffsets.Controls.Add(this.labelX2);
            this.panelExLabelOffsets.Controls.Add(this.labelX1);
            this.panelExLabelOffsets.Controls.Add(this.panelExOffsetsImage);
            this.panelExLabelOffsets.Controls.Add(this.labelXTearOffset);
            this.panelExLabelOffsets.Controls.Add(this.labelXTOF);
            this.panelExLabelOffsets.Controls.Add(this.labelXCutterOffset);
            this.panelExLabelOffsets.Controls.Add(this.labelXHOffset);
            this.panelExLabelOffsets.Controls.Add(this.buttonXUpdateOffsets);
            this.panelExLabelOffsets.Controls.Add(this.integerInputTOF);
            this.panelExLabelOffsets.Controls.Add(this.integerInputHorizontal);
            this.panelExLabelOffsets.Controls.Add(this.integerInputTear);
            this.panelExLabelOffsets.Controls.Add(this.integerInputCut);
            this.panelExLabelOffsets.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExLabelOffsets.Location = new System.Drawing.Point(15, 48);
            this.panelExLabelOffsets.Name = "panelExLabelOffsets";
            this.panelExLabelOffsets.Size = new System.Drawing.Size(630, 200);
            this.panelExLabelOffsets.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExLabelOffsets.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExLabelOffsets.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExLabelOffsets.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.panelExLabelOffsets.Style.GradientAngle = 90;
            this.panelExLabelOffsets.TabIndex = 12;
            // 
            // panelExUpdatingOffsets
            // 
            this.panelExUpdatingOffsets.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExUpdatingOffsets.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExUpdatingOffsets.Controls.Add(this.labelXUpdatingOffsets);
            this.panelExUpdatingOffsets.Controls.Add(this.circularProgressUpdatingOffsets);
            this.panelExUpdatingOffsets.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExUpdatingOffsets.Location = new System.Drawing.Point(258, 4);
            this.panelExUpdatingOffsets.Name = "panelExUpdatingOffsets";
            this.panelExUpdatingOffsets.Size = new System.Drawing.Size(369, 186);
            this.panelExUpdatingOffsets.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExUpdatingOffsets.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExUpdatingOffsets.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExUpdatingOffsets.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExUpdatingOffsets.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExUpdatingOffsets.Style.BorderWidth = 0;
            this.panelExUpdatingOffsets.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExUpdatingOffsets.Style.GradientAngle = 90;
            this.panelExUpdatingOffsets.TabIndex = 52;
            // 
            // labelXUpdatingOffsets
            // 
            this.labelXUpdatingOffsets.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXUpdatingOffsets.ForeColor = System.Drawing.Color.Black;
            this.labelXUpdatingOffsets.Location = new System.Drawing.Point(119, 127);
            this.labelXUpdatingOffsets.Name = "labelXUpdatingOffsets";
            this.labelXUpdatingOffsets.Size = new System.Drawing.Size(138, 23);
            this.labelXUpdatingOffsets.TabIndex = 1;
            this.labelXUpdatingOffsets.Text = "Updating Offsets";
            this.labelXUpdatingOffsets.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // circularProgressUpdatingOffsets
            // 
            this.circularProgressUpdatingOffsets.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressUpdatingOffsets.Location = new System.Drawing.Point(119, 52);
            this.circularProgressUpdatingOffsets.Name = "circularProgressUpdatingOffsets";
            this.circularProgressUpdatingOffsets.Size = new System.Drawing.Size(138, 76);
            this.circularProgressUpdatingOffsets.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressUpdatingOffsets.TabIndex = 0;
            // 
            // buttonXRestoreFactoryDefaults
            // 
            this.buttonXRestoreFactoryDefaults.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRestoreFactoryDefaults.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRestoreFactoryDefaults.FocusCuesEnabled = false;
            this.buttonXRestoreFactoryDefaults.Location = new System.Drawing.Point(276, 160);
            this.buttonXRestoreFactoryDefaults.Name = "buttonXRestoreFactoryDefaults";
            this.buttonXRestoreFactoryDefaults.Size = new System.Drawing.Size(150, 30);
            this.buttonXRestoreFactoryDefaults.TabIndex = 2;
            this.buttonXRestoreFactoryDefaults.Text = "Restore Factory Defaults";
            this.buttonXRestoreFactoryDefaults.Click += new System.EventHandler(this.buttonXRestoreFactoryDefaults_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(545, 123);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 35);
            this.labelX4.TabIndex = 51;
            this.labelX4.Text = "(.1mm Units)";
            this.labelX4.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(545, 84);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 35);
            this.labelX3.TabIndex = 50;
            this.labelX3.Text = "(.1mm Units)";
            this.labelX3.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(545, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 35);
            this.labelX2.TabIndex = 49;
            this.labelX2.Text = "(.1mm Units)";
            this.labelX2.WordWrap = true;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(545, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(80, 35);
            this.labelX1.TabIndex = 48;
            this.labelX1.Text = "(.1mm Units)";
            this.labelX1.WordWrap = true;
            // 
            // panelExOffsetsImage
            // 
            this.panelExOffsetsImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelExOffsetsImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExOffsetsImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExOffsetsImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExOffsetsImage.Location = new System.Drawing.Point(42, 2);
            this.panelExOffsetsImage.Name = "panelExOffsetsImage";
            this.panelExOffsetsImage.Size = new System.Drawing.Size(209, 174);
            this.panelExOffsetsImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExOffsetsImage.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExOffsetsImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExOffsetsImage.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExOffsetsImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExOffsetsImage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExOffsetsImage.Style.BackgroundImage")));
            this.panelExOffsetsImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExOffsetsImage.Style.BorderWidth = 0;
            this.panelExOffsetsImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExOffsetsImage.Style.GradientAngle = 90;
            this.panelExOffsetsImage.TabIndex = 47;
            // 
            // panelExSensorModes
            // 
            this.panelExSensorModes.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExSensorModes.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExSensorModes.Controls.Add(this.labelXSensorModeMsg);
            this.panelExSensorModes.Controls.Add(this.buttonXReflective);
            this.panelExSensorModes.Controls.Add(this.buttonXDieCut);
            this.panelExSensorModes.Controls.Add(this.buttonXContinuous);
            this.panelExSensorModes.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExSensorModes.Location = new System.Drawing.Point(15, 48);
            this.panelExSensorModes.Name = "panelExSensorModes";
            this.panelExSensorModes.Size = new System.Drawing.Size(630, 200);
            this.panelExSensorModes.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExSensorModes.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExSensorModes.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExSensorModes.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExSensorModes.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExSensorModes.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Tile;
            this.panelExSensorModes.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExSensorModes.Style.BorderWidth = 0;
            this.panelExSensorModes.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExSensorModes.Style.GradientAngle = 90;
            this.panelExSensorModes.TabIndex = 77;
            // 
            // labelXSensorModeMsg
            // 
            this.labelXSensorModeMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSensorModeMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXSensorModeMsg.ForeColor = System.Drawing.Color.Black;
            this.labelXSensorModeMsg.Location = new System.Drawing.Point(0, 0);
            this.labelXSensorModeMsg.Name = "labelXSensorModeMsg";
            this.labelXSensorModeMsg.Size = new System.Drawing.Size(442, 34);
            this.labelXSensorModeMsg.TabIndex = 82;
            this.labelXSensorModeMsg.Text = "Select sensor type for your label stock";
            this.labelXSensorModeMsg.WordWrap = true;
            // 
            // buttonXReflective
            // 
            this.buttonXReflective.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.buttonXReflective.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXReflective.FocusCuesEnabled = false;
            this.buttonXReflective.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXReflective.Image = CalleLix.Properties.Resources.Reflective;
            this.buttonXReflective.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXReflective.Location = new System.Drawing.Point(45, 28);
            this.buttonXReflective.Name = "buttonXReflective";
            this.buttonXReflective.Size = new System.Drawing.Size(137, 162);
            this.buttonXReflective.TabIndex = 81;
            this.buttonXReflective.Text = "Reflective";
            this.buttonXReflective.TextColor = System.Drawing.Color.Black;
            this.buttonXReflective.Click += new System.EventHandler(this.buttonXReflective_Click);
            // 
            // buttonXDieCut
            // 
            this.buttonXDieCut.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.buttonXDieCut.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXDieCut.FocusCuesEnabled = false;
            this.buttonXDieCut.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXDieCut.Image = CalleLix.Properties.Resources.DieCut;
            this.buttonXDieCut.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXDieCut.Location = new System.Drawing.Point(257, 28);
            this.buttonXDieCut.Name = "buttonXDieCut";
            this.buttonXDieCut.Size = new System.Drawing.Size(137, 162);
            this.buttonXDieCut.TabIndex = 80;
            this.buttonXDieCut.Text = "DieCut";
            this.buttonXDieCut.TextColor = System.Drawing.Color.Black;
            this.buttonXDieCut.Click += new System.EventHandler(this.buttonXDieCut_Click);
            // 
            // buttonXContinuous
            // 
            this.buttonXContinuous.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.buttonXContinuous.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXContinuous.FocusCuesEnabled = false;
            this.buttonXContinuous.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXContinuous.Image = CalleLix.Properties.Resources.Continuous;
            this.buttonXContinuous.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonXContinuous.Location = new System.Drawing.Point(476, 28);
            this.buttonXContinuous.Name = "buttonXContinuous";
            this.buttonXContinuous.Size = new System.Drawing.Size(137, 162);
            this.buttonXContinuous.TabIndex = 79;
            this.buttonXContinuous.Text = "Continuous";
            this.buttonXContinuous.TextColor = System.Drawing.Color.Black;
            this.buttonXContinuous.Click += new System.EventHandler(this.buttonXContinuous_Click);
            // 
            // panelExOutputMode
            // 
            this.panelExOutputMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExOutputMode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExOutputMode.Controls.Add(this.switchButtonExternalStock);
            this.panelExOutputMode.Controls.Add(this.labelXCutPresentAfter);
            this.panelExOutputMode.Controls.Add(this.buttonXSetQty);
            this.panelExOutputMode.Controls.Add(this.labelXLabels);
            this.panelExOutputMode.Controls.Add(this.integerInputLabelQty);
            this.panelExOutputMode.Controls.Add(this.checkBoxXPresentNoActivity);
            this.panelExOutputMode.Controls.Add(this.checkBoxXNoPresent);
            this.panelExOutputMode.Controls.Add(this.labelXEnableCutter);
            this.panelExOutputMode.Controls.Add(this.switchButtonEnableCutter);
            this.panelExOutputMode.Controls.Add(this.checkBoxXCutAfterButton);
            this.panelExOutputMode.Controls.Add(this.checkBoxXCutEvery);
            this.panelExOutputMode.Controls.Add(this.checkBoxXCutAfter);
            this.panelExOutputMode.Controls.Add(this.checkBoxXCutNoActivity);
            this.panelExOutputMode.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExOutputMode.Location = new System.Drawing.Point(15, 48);
            this.panelExOutputMode.Name = "panelExOutputMode";
            this.panelExOutputMode.Size = new System.Drawing.Size(630, 200);
            this.panelExOutputMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExOutputMode.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExOutputMode.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExOutputMode.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExOutputMode.Style.GradientAngle = 90;
            this.panelExOutputMode.TabIndex = 78;
            // 
            // switchButtonExternalStock
            // 
            this.switchButtonExternalStock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchButtonExternalStock.Location = new System.Drawing.Point(558, 175);
            this.switchButtonExternalStock.Name = "switchButtonExternalStock";
            this.switchButtonExternalStock.Size = new System.Drawing.Size(66, 22);
            this.switchButtonExternalStock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchButtonExternalStock.TabIndex = 19;
            this.switchButtonExternalStock.Visible = false;
            // 
            // labelXCutPresentAfter
            // 
            this.labelXCutPresentAfter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCutPresentAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCutPresentAfter.ForeColor = System.Drawing.Color.Black;
            this.labelXCutPresentAfter.Location = new System.Drawing.Point(254, 7);
            this.labelXCutPresentAfter.Name = "labelXCutPresentAfter";
            this.labelXCutPresentAfter.SingleLineColor = System.Drawing.Color.Black;
            this.labelXCutPresentAfter.Size = new System.Drawing.Size(140, 31);
            this.labelXCutPresentAfter.TabIndex = 18;
            this.labelXCutPresentAfter.Text = "Cut After";
            this.labelXCutPresentAfter.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXCutPresentAfter.WordWrap = true;
            // 
            // buttonXSetQty
            // 
            this.buttonXSetQty.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetQty.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetQty.FocusCuesEnabled = false;
            this.buttonXSetQty.Location = new System.Drawing.Point(545, 11);
            this.buttonXSetQty.Name = "buttonXSetQty";
            this.buttonXSetQty.Size = new System.Drawing.Size(75, 23);
            this.buttonXSetQty.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetQty.TabIndex = 17;
            this.buttonXSetQty.Text = "Set";
            this.buttonXSetQty.Visible = false;
            this.buttonXSetQty.Click += new System.EventHandler(this.buttonXSetQty_Click);
            // 
            // labelXLabels
            // 
            this.labelXLabels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLabels.ForeColor = System.Drawing.Color.Black;
            this.labelXLabels.Location = new System.Drawing.Point(458, 11);
            this.labelXLabels.Name = "labelXLabels";
            this.labelXLabels.SingleLineColor = System.Drawing.Color.Black;
            this.labelXLabels.Size = new System.Drawing.Size(76, 23);
            this.labelXLabels.TabIndex = 16;
            this.labelXLabels.Text = "Labels";
            this.labelXLabels.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // integerInputLabelQty
            // 
            this.integerInputLabelQty.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputLabelQty.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputLabelQty.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputLabelQty.Location = new System.Drawing.Point(397, 12);
            this.integerInputLabelQty.MaxValue = 255;
            this.integerInputLabelQty.MinValue = 1;
            this.integerInputLabelQty.Name = "integerInputLabelQty";
            this.integerInputLabelQty.ShowUpDown = true;
            this.integerInputLabelQty.Size = new System.Drawing.Size(58, 20);
            this.integerInputLabelQty.TabIndex = 15;
            this.integerInputLabelQty.Value = 1;
            this.integerInputLabelQty.ValueChanged += new System.EventHandler(this.integerInputQty_ValueChanged);
            // 
            // checkBoxXPresentNoActivity
            // 
            this.checkBoxXPresentNoActivity.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.checkBoxXPresentNoActivity.BackgroundStyle.BackColor2 = System.Drawing.Color.White;
            this.checkBoxXPresentNoActivity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXPresentNoActivity.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXPresentNoActivity.FocusCuesEnabled = false;
            this.checkBoxXPresentNoActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXPresentNoActivity.Location = new System.Drawing.Point(296, 77);
            this.checkBoxXPresentNoActivity.Name = "checkBoxXPresentNoActivity";
            this.checkBoxXPresentNoActivity.Size = new System.Drawing.Size(267, 23);
            this.checkBoxXPresentNoActivity.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXPresentNoActivity.TabIndex = 11;
            this.checkBoxXPresentNoActivity.Text = "Present after no activity";
            this.checkBoxXPresentNoActivity.TextColor = System.Drawing.Color.Black;
            this.checkBoxXPresentNoActivity.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // checkBoxXNoPresent
            // 
            this.checkBoxXNoPresent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXNoPresent.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXNoPresent.FocusCuesEnabled = false;
            this.checkBoxXNoPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXNoPresent.Location = new System.Drawing.Point(296, 49);
            this.checkBoxXNoPresent.Name = "checkBoxXNoPresent";
            this.checkBoxXNoPresent.Size = new System.Drawing.Size(267, 23);
            this.checkBoxXNoPresent.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXNoPresent.TabIndex = 10;
            this.checkBoxXNoPresent.Text = "Do not present";
            this.checkBoxXNoPresent.TextColor = System.Drawing.Color.Black;
            this.checkBoxXNoPresent.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // labelXEnableCutter
            // 
            this.labelXEnableCutter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXEnableCutter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXEnableCutter.ForeColor = System.Drawing.Color.Black;
            this.labelXEnableCutter.Location = new System.Drawing.Point(86, 5);
            this.labelXEnableCutter.Name = "labelXEnableCutter";
            this.labelXEnableCutter.Size = new System.Drawing.Size(162, 31);
            this.labelXEnableCutter.TabIndex = 7;
            this.labelXEnableCutter.Text = "Enable Cutter";
            this.labelXEnableCutter.WordWrap = true;
            // 
            // switchButtonEnableCutter
            // 
            this.switchButtonEnableCutter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchButtonEnableCutter.FocusCuesEnabled = false;
            this.switchButtonEnableCutter.Location = new System.Drawing.Point(22, 4);
            this.switchButtonEnableCutter.Name = "switchButtonEnableCutter";
            this.switchButtonEnableCutter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.switchButtonEnableCutter.Size = new System.Drawing.Size(58, 33);
            this.switchButtonEnableCutter.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchButtonEnableCutter.TabIndex = 6;
            this.switchButtonEnableCutter.ValueChanged += new System.EventHandler(this.switchButtonEnableCutter_ValueChanged);
            // 
            // checkBoxXCutAfterButton
            // 
            this.checkBoxXCutAfterButton.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXCutAfterButton.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXCutAfterButton.FocusCuesEnabled = false;
            this.checkBoxXCutAfterButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXCutAfterButton.Location = new System.Drawing.Point(22, 133);
            this.checkBoxXCutAfterButton.Name = "checkBoxXCutAfterButton";
            this.checkBoxXCutAfterButton.Size = new System.Drawing.Size(268, 23);
            this.checkBoxXCutAfterButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXCutAfterButton.TabIndex = 5;
            this.checkBoxXCutAfterButton.Text = "Cut after button press";
            this.checkBoxXCutAfterButton.TextColor = System.Drawing.Color.Black;
            this.checkBoxXCutAfterButton.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // checkBoxXCutEvery
            // 
            this.checkBoxXCutEvery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXCutEvery.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXCutEvery.FocusCuesEnabled = false;
            this.checkBoxXCutEvery.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXCutEvery.Location = new System.Drawing.Point(22, 105);
            this.checkBoxXCutEvery.Name = "checkBoxXCutEvery";
            this.checkBoxXCutEvery.Size = new System.Drawing.Size(268, 23);
            this.checkBoxXCutEvery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXCutEvery.TabIndex = 4;
            this.checkBoxXCutEvery.Text = "Cut every label";
            this.checkBoxXCutEvery.TextColor = System.Drawing.Color.Black;
            this.checkBoxXCutEvery.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // checkBoxXCutAfter
            // 
            this.checkBoxXCutAfter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXCutAfter.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXCutAfter.FocusCuesEnabled = false;
            this.checkBoxXCutAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXCutAfter.Location = new System.Drawing.Point(22, 77);
            this.checkBoxXCutAfter.Name = "checkBoxXCutAfter";
            this.checkBoxXCutAfter.Size = new System.Drawing.Size(268, 23);
            this.checkBoxXCutAfter.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXCutAfter.TabIndex = 3;
            this.checkBoxXCutAfter.Text = "Cut after qty.";
            this.checkBoxXCutAfter.TextColor = System.Drawing.Color.Black;
            this.checkBoxXCutAfter.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // checkBoxXCutNoActivity
            // 
            this.checkBoxXCutNoActivity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXCutNoActivity.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxXCutNoActivity.FocusCuesEnabled = false;
            this.checkBoxXCutNoActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxXCutNoActivity.Location = new System.Drawing.Point(22, 49);
            this.checkBoxXCutNoActivity.Name = "checkBoxXCutNoActivity";
            this.checkBoxXCutNoActivity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxXCutNoActivity.Size = new System.Drawing.Size(268, 23);
            this.checkBoxXCutNoActivity.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXCutNoActivity.TabIndex = 2;
            this.checkBoxXCutNoActivity.Text = "Cut after no activity";
            this.checkBoxXCutNoActivity.TextColor = System.Drawing.Color.Black;
            this.checkBoxXCutNoActivity.CheckedChanged += new System.EventHandler(this.checkBoxXAll_CheckedChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // OffsetsControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonXOutputMode);
            this.Controls.Add(this.buttonXSensorMode);
            this.Controls.Add(this.buttonXLabelOffsets);
            this.Controls.Add(this.panelExLabelOffsets);
            this.Controls.Add(this.panelExSensorModes);
            this.Controls.Add(this.panelExOutputMode);
            this.Name = "OffsetsControl";
            this.Size = new System.Drawing.Size(661, 248);
            this.Load += new System.EventHandler(this.OffsetsControl_Load);
            this.VisibleChanged += new System.EventHandler(this.OffsetsControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTOF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputHorizontal)).EndInit();
            this.panelExLabelOffsets.ResumeLayout(false);
            this.panelExUpdatingOffsets.ResumeLayout(false);
            this.panelExSensorModes.ResumeLayout(false);
            this.panelExOutputMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputLabelQty)).EndInit();
            this.ResumeLayout(false);
        }
 
    }
}
#pragma warning restore 1591    //  missing doc comments
