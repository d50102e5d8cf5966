using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalleLix;
using CalleLix.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;
using static TestUi;

/// <summary>
/// The settings dialog (the main window's info button) driven through its own handlers against
/// the printer stand-in. Each message box the dialog shows is answered as the user would.
/// </summary>
public class FormSettingsTests : IDisposable
{
    private readonly LXX000 _printer = LXX000.Instance;
    private readonly Settings _settings = Settings.Default;
    private readonly string _dir = TestPrinters.Reset(TestPrinters.Online);
    /// <summary>
    /// Built by Open, so it stays null in a test that never opens the dialog; Dispose allows for
    /// that.
    /// </summary>
    private FormSettings _form;
    /// <summary>
    /// Incremented by the LanguageChanged callback set in Open, so a test can count reloads of the
    /// main window.
    /// </summary>
    private int _stringsReloaded;

    public void Dispose() => UiThread.Run(() =>
    {
        _form?.Dispose();
        // Drops what a test changed without saving, then saves English as the language again.
        _settings.Reload();
        LanguagesST.Instance.SetLanguage(Languages.English);
    });

    /// <summary>
    /// Opens the dialog as FormMain does, after the main window has read the printer.
    /// </summary>
    private List<string> Open(string printer)
    {
        // The dialog fills its controls from this read; for the offline printer the read fails and
        // Load reports NoStatus.
        _printer.GetStatusWithRetry(printer);
        // Forces English so the dialog starts in the language the expected texts use, whatever an
        // earlier test chose.
        _settings.Language = (int)Languages.English;
        _form = new FormSettings(printer) { LanguageChanged = () => _stringsReloaded++, CloseApp = () => { } };
        // Load can show message boxes, as on the offline printer, so it runs inside Answering and
        // its texts become Open's result.
        List<string> shown = Answering(() => CallHandler(_form, "FormSettings_Load"));
        CallHandler(_form, "FormSettings_Shown");
        return shown;
    }

    /// <summary>
    /// Runs the action, answering each FormMessageBox it shows; returns their texts in order.
    /// </summary>
    private static List<string> Answering(Action action, DialogResult answer = DialogResult.OK, Action<string> onMessage = null)
    {
        // onMessage sees each text as it is shown, letting a test change the printer between
        // prompts; the using block stops the answering once the action ends, even when it throws.
        using (var answerer = new MessageBoxAnswerer { Answer = answer, OnMessage = onMessage })
        {
            action();
            return answerer.Shown;
        }
    }

    private string[] Commands() => File.ReadAllLines(Path.Combine(_dir, "commands.log"));

    [Fact]
    public void OpensWithThePrintersValues() => UiThread.Run(() =>
    {
        // Opening only reads: no box is shown and no commands.log is created.
        Assert.Empty(Open(TestPrinters.Online));

        Assert.Equal("LX2000.2419A 1.30 2024-05-14  (A3F1) (12)", Get<LabelX>(_form, "labelXFirmwareVersion").Text);
        Assert.Equal(2.5, Get<DoubleInput>(_form, "doubleInputNoActivityTimeout").Value);
        Assert.Equal(Text("Medium"), Get<ComboBoxEx>(_form, "comboBoxExPrintHeadGap").Text);
        Assert.False(Get<SwitchButton>(_form, "switchButtonExternalStock").Value);
        Assert.Equal(255, Get<ComboBoxEx>(_form, "comboBoxExFanPower").SelectedValue);
        Assert.Equal(5, Get<ComboBoxEx>(_form, "comboBoxExSpitInterval").SelectedIndex);
        Assert.True(Get<TabItem>(_form, "tabItemSpeedQuality").Visible);
        Assert.False(File.Exists(Path.Combine(_dir, "commands.log")));
    });

    [Fact]
    public void OfflinePrinterShowsNoStatusAndFirmware124HidesSpeedQuality() => UiThread.Run(() =>
    {
        Assert.Equal(new[] { Text("NoStatus") }, Open(TestPrinters.Offline));
        // Open replaces _form and Dispose disposes only the latest, so the first dialog is
        // disposed here.
        _form.Dispose();

        // Overwrites the firmware version text in the status record with `1.24`, which must hide
        // the speed and quality tab.
        PrinterTests.SetRecordBytes(_dir, 4, (byte)'1', (byte)'.', (byte)'2', (byte)'4');
        Assert.Empty(Open(TestPrinters.Online));
        Assert.False(Get<TabItem>(_form, "tabItemSpeedQuality").Visible);
    });

    [Fact]
    public void BetaIsSavedOnlyWhenConfirmedAndDaysAreSaved() => UiThread.Run(() =>
    {
        // Starts unchecked so that setting Checked raises the confirmation.
        _settings.BetaUpdates = false;
        Open(TestPrinters.Online);
        CheckBoxX beta = Get<CheckBoxX>(_form, "checkBoxXBetaUpdates");

        // Cancel on the confirmation unchecks the box again; OK keeps it.
        Assert.Equal(new[] { Text("BetaMessage") }, Answering(() => beta.Checked = true, DialogResult.Cancel));
        Assert.False(beta.Checked);
        Assert.Equal(new[] { Text("BetaMessage") }, Answering(() => beta.Checked = true));
        Get<IntegerInput>(_form, "integerInputNumerOfDays").Value = 30;

        // Reload reads only what was saved, so both the beta flag and the 30 days must have been
        // saved by the dialog itself.
        _settings.Reload();
        Assert.True(_settings.BetaUpdates);
        Assert.Equal(30, _settings.UpdateCheckSpan.Days);
        // Saved back to false because the flag was already saved, and the Reload in Dispose would
        // otherwise keep it on for later tests.
        _settings.BetaUpdates = false;
        _settings.Save();
    });

    [Fact]
    public void UpdateCheckNeedsTheReadyPrinter() => UiThread.Run(() =>
    {
        // The offline printer leaves no status, so the update check refuses with UpdateNoStatus.
        Open(TestPrinters.Offline);

        Assert.Equal(new[] { Text("UpdateNoStatus") }, Answering(() => CallHandler(_form, "buttonXCheckForUpdates_Click")));
    });

    [Fact]
    public void LogFilesGoToTheDesktopReportsFolder() => UiThread.Run(() =>
    {
        string desktop = TestPrinters.Dir + "-Desktop";
        // Points the desktop at a folder the test owns, so the report lands somewhere it can be
        // found.
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
        Open(TestPrinters.Online);

        List<string> shown = Answering(() => CallHandler(_form, "buttonXGenerateReport_Click"));

        // Cleared before the asserts, so a failing assert does not leave the variable set for
        // later tests.
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
        string report = Directory.GetFiles(Path.Combine(desktop, "TorlafenReports", "LX2000")).Single();
        Assert.StartsWith("CalleLix_", Path.GetFileName(report));
        // The box's text ends with the report's file name.
        Assert.EndsWith(Path.GetFileName(report), shown.Single());
    });

    [Fact]
    public void SettingsReachThePrinterAndAreReadBack() => UiThread.Run(() =>
    {
        Open(TestPrinters.Online);
        ComboBoxEx gap = Get<ComboBoxEx>(_form, "comboBoxExPrintHeadGap");
        DoubleInput timeout = Get<DoubleInput>(_form, "doubleInputNoActivityTimeout");

        List<string> shown = Answering(() =>
        {
            // Each change goes through its own handler; the external-stock switch sends its
            // command on the value change alone.
            gap.SelectedIndex = 1;
            CallHandler(_form, "comboBoxExPrintHeadGap_SelectionChangeCommitted");
            Get<SwitchButton>(_form, "switchButtonExternalStock").Value = true;
            timeout.Value = 3.1;
            CallHandler(_form, "buttonXSetNoActivityTimeout_Click");
            Get<ComboBoxEx>(_form, "comboBoxExFanPower").SelectedIndex = 2;
            CallHandler(_form, "buttonXFanSet_Click");
            Get<ComboBoxEx>(_form, "comboBoxExSpitInterval").SelectedIndex = 12;
            CallHandler(_form, "buttonXSetSpitInterval_Click");
        });

        Assert.Empty(shown);
        // Five changes give seven commands, because the spit interval is written as three separate
        // values.
        Assert.Equal(new[] { "1B04020C014C0000", "1B040F0000810100", "1B04020A011F0000", "1B04021301E40000",
                             "1B04021D010C0000", "1B04021E010C0000", "1B04021F010C0000" }, Commands());
        TorlafenStatus status = _printer.TorlafenStatus;
        // Read back from the printer's status: timeout 3.1 shows as 31, fan index 2 as 228, and
        // spit index 12 as 12 in each of the three fields.
        Assert.Equal(new object[] { 'L', (byte)1, (byte)31, (byte)228, (byte)12, (byte)12, (byte)12 },
                     new object[] { status.PrintHeadGap, status.MediaType, status.PresentDelay, status.FanPWMOverride, status.PHFLOv2, status.PHFLOv3, status.PHFLOv4 });
    });

    [Fact]
    public void DefaultSpitIntervalResetsThePrinter() => UiThread.Run(() =>
    {
        Open(TestPrinters.Online);

        // Index 0 is the default choice: instead of writing intervals, it sends the same command
        // the main window's cancel sends.
        Get<ComboBoxEx>(_form, "comboBoxExSpitInterval").SelectedIndex = 0;
        Assert.Empty(Answering(() => CallHandler(_form, "buttonXSetSpitInterval_Click")));

        Assert.Equal("1B04050000000000", Commands().Last());
    });

    [Fact]
    public void ValuesThePrinterDidNotTakeShowTheirErrors() => UiThread.Run(() =>
    {
        // No paper, so the calibrations go straight to their commands.
        PrinterTests.SetRecordBytes(_dir, 29, 0x01);
        // Opened before the log path is blocked, so the read in Open still succeeds.
        Open(TestPrinters.Online);
        // A printer that takes no command: the stand-in cannot log it, so answers it with an error.
        Directory.CreateDirectory(Path.Combine(_dir, "commands.log"));

        List<string> shown = Answering(() =>
        {
            Get<SwitchButton>(_form, "switchButtonExternalStock").Value = true;
            Get<DoubleInput>(_form, "doubleInputNoActivityTimeout").Value = 3.1;
            CallHandler(_form, "buttonXSetNoActivityTimeout_Click");
            Get<ComboBoxEx>(_form, "comboBoxExFanPower").SelectedIndex = 2;
            CallHandler(_form, "buttonXFanSet_Click");
            Get<ComboBoxEx>(_form, "comboBoxExSpitInterval").SelectedIndex = 12;
            CallHandler(_form, "buttonXSetSpitInterval_Click");
            CallHandler(_form, "buttonXCalibratePaperOut_Click");
            CallHandler(_form, "buttonXCalibrateLoopSensor_Click");
        });

        // Each handler reports its own failure; the spit interval fails three times, once for each
        // of the three values it writes.
        Assert.Equal(new[] { "ErrorSettingExternalFeedMode", "ErrorSettingNoActivityTimeout", "FanPowerLevelFailure",
                             "MaintenanceIntervalFailure", "MaintenanceIntervalFailure", "MaintenanceIntervalFailure",
                             "CalibratePaperOutFailure", "CalibrateLoopFailure" }.Select(Text), shown);
    });

    [Fact]
    public void CalibrationWaitsUntilThePaperIsRemoved() => UiThread.Run(() =>
    {
        Open(TestPrinters.Online);
        // The prompt names the printer in place of %PRINTER%.
        string remove = Text("CalibratePaperOutMsg").Replace("%PRINTER%", _printer.PrinterTypeName);
        int prompts = 0;

        // The first prompt is answered with the paper still in, the second after taking it out.
        List<string> shown = Answering(() => CallHandler(_form, "buttonXCalibratePaperOut_Click"), onMessage: text =>
        {
            // On the second prompt, the same no-paper byte as in the previous test is set; the
            // calibration then proceeds after two prompts.
            if (text == remove && ++prompts == 2)
            {
                PrinterTests.SetRecordBytes(_dir, 29, 0x01);
            }
        });
        Assert.Equal(new[] { remove, remove, Text("CalibratePaperOutSuccess") }, shown);

        Assert.Equal(new[] { Text("CalibrateLoopSuccess") }, Answering(() => CallHandler(_form, "buttonXCalibrateLoopSensor_Click")));
        // Only two commands are sent, one per calibration, once the paper is out.
        Assert.Equal(new[] { "1B040A0000000000", "1B040D0000000000" }, Commands());
    });

    [Fact]
    public void ChosenLanguageIsSavedAndTheMainWindowReloads() => UiThread.Run(() =>
    {
        Open(TestPrinters.Online);
        // Taken after Open, so only the reload caused by the language change is counted.
        int before = _stringsReloaded;

        // Index 3 is French; picking it saves the language at once, switches the UI culture to
        // fr-FR and reloads the main window once.
        Get<ComboBoxEx>(_form, "comboBoxExLanguage").SelectedIndex = 3;

        _settings.Reload();
        Assert.Equal((int)Languages.French, _settings.Language);
        Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
        Assert.Equal(before + 1, _stringsReloaded);
    });

    [Fact]
    public void UtilityLinksStartTheirProgramOnlyWhenPresent() => UiThread.Run(() =>
    {
        string script = Path.Combine(TestPrinters.Dir, "updateip.sh");
        string started = script + ".log";
        // The script writes its arguments to a log file, so the test can see that it ran and with
        // what.
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"" + started + "\"\n");
        // Made executable, so the link can start the script directly.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
        Open(TestPrinters.Online);

        // A missing path must start nothing; only the second click, with the real path, writes the
        // log.
        _settings.UpdateIPUtilityPath = script + ".missing";
        CallHandler(_form, "labelXUpdateIP_MarkupLinkClick", new MarkupLinkClickEventArgs("OpenUtility"));
        _settings.UpdateIPUtilityPath = script;
        CallHandler(_form, "labelXUpdateIP_MarkupLinkClick", new MarkupLinkClickEventArgs("OpenUtility"));

        // The program starts in its own process, so the test waits up to 50 × 100 ms = 5 s for the
        // log to appear.
        for (int i = 0; i < 50 && !File.Exists(started); i++)
        {
            Thread.Sleep(100);
        }
        Assert.Equal("/changeip\n", File.ReadAllText(started));
    });

    [Fact]
    public void AppSettingsChangeWhatTheMainWindowReads() => UiThread.Run(() =>
    {
        // Set to false first, so checking the boxes changes them; the boxes take effect on change,
        // while the status file path needs its button.
        _settings.LaunchMinimizedDuringPrint = false;
        _settings.ShutDownMonitorAfterPrinting = false;
        Open(TestPrinters.Online);

        Get<CheckBoxX>(_form, "checkBoxXLaunchMinimizedDuringPrint").Checked = true;
        Get<CheckBoxX>(_form, "checkBoxXShutDownMonitorAfterPrinting").Checked = true;
        Get<TextBoxX>(_form, "textBoxXPrinterStatusFile").Text = "/tmp/status.txt";
        CallHandler(_form, "buttonXSetPrinterStatusFile_Click");

        Assert.True(_settings.LaunchMinimizedDuringPrint);
        Assert.True(_settings.ShutDownMonitorAfterPrinting);
        Assert.Equal("/tmp/status.txt", _settings.PrinterStatusFilePath);
    });
}
