using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalleLix;
using CalleLix.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;

/// <summary>
/// The settings dialog (the main window's info button) driven through its own handlers against
/// the printer stand-in. Each message box the dialog shows is answered as the user would.
/// </summary>
public class FormSettingsTests : IDisposable
{
    private readonly LXX000 _printer = LXX000.Instance;
    private readonly Settings _settings = Settings.Default;
    private readonly string _dir = TestPrinters.Reset(TestPrinters.Online);
    private FormSettings _form;
    private int _stringsReloaded;

    public void Dispose()
    {
        _form?.Dispose();
        // Drops what a test changed without saving, then saves English as the language again.
        _settings.Reload();
        LanguagesST.Instance.SetLanguage(Languages.English);
    }

    /// <summary>
    /// Opens the dialog as FormMain does, after the main window has read the printer.
    /// </summary>
    private List<string> Open(string printer)
    {
        _printer.GetStatusWithRetry(printer);
        _settings.Language = (int)Languages.English;
        _form = new FormSettings(printer) { LanguageChanged = () => _stringsReloaded++, CloseApp = () => { } };
        List<string> shown = Answering(_ => DialogResult.OK, () => Call("FormSettings_Load"));
        Call("FormSettings_Shown");
        return shown;
    }

    private T Get<T>(string field) => (T)typeof(FormSettings).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);

    private void Call(string handler, EventArgs args = null) =>
        typeof(FormSettings).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { null, args ?? EventArgs.Empty });

    /// <summary>
    /// Runs the action, answering each FormMessageBox it shows; returns their texts in order.
    /// </summary>
    private static List<string> Answering(Func<string, DialogResult> answer, Action action)
    {
        var texts = new List<string>();
        var answered = new HashSet<Form>();
        using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (FormMessageBox box in Application.OpenForms.OfType<FormMessageBox>().Where(b => b.Visible && answered.Add(b)).ToList())
                {
                    string text = box.Controls.OfType<Label>().First().Text;
                    texts.Add(text);
                    box.DialogResult = answer(text);
                }
            };
            timer.Start();
            action();
        }
        return texts;
    }

    private static string Text(string key) => StringHandlerST.Instance.Get(key);

    private string[] Commands() => File.ReadAllLines(Path.Combine(_dir, "commands.log"));

    [Fact]
    public void OpensWithThePrintersValues()
    {
        Assert.Empty(Open(TestPrinters.Online));

        Assert.Equal("LX2000.2419A 1.30 2024-05-14  (A3F1) (12)", Get<LabelX>("labelXFirmwareVersion").Text);
        Assert.Equal(2.5, Get<DoubleInput>("doubleInputNoActivityTimeout").Value);
        Assert.Equal(Text("Medium"), Get<ComboBoxEx>("comboBoxExPrintHeadGap").Text);
        Assert.False(Get<SwitchButton>("switchButtonExternalStock").Value);
        Assert.Equal(255, Get<ComboBoxEx>("comboBoxExFanPower").SelectedValue);
        Assert.Equal(5, Get<ComboBoxEx>("comboBoxExSpitInterval").SelectedIndex);
        Assert.True(Get<TabItem>("tabItemSpeedQuality").Visible);
        Assert.False(File.Exists(Path.Combine(_dir, "commands.log")));
    }

    [Fact]
    public void OfflinePrinterShowsNoStatusAndFirmware124HidesSpeedQuality()
    {
        Assert.Equal(new[] { Text("NoStatus") }, Open(TestPrinters.Offline));
        _form.Dispose();

        PrinterTests.SetRecordBytes(_dir, 4, (byte)'1', (byte)'.', (byte)'2', (byte)'4');
        Assert.Empty(Open(TestPrinters.Online));
        Assert.False(Get<TabItem>("tabItemSpeedQuality").Visible);
    }

    [Fact]
    public void BetaIsSavedOnlyWhenConfirmedAndDaysAreSaved()
    {
        _settings.BetaUpdates = false;
        Open(TestPrinters.Online);
        CheckBoxX beta = Get<CheckBoxX>("checkBoxXBetaUpdates");

        Assert.Equal(new[] { Text("BetaMessage") }, Answering(_ => DialogResult.Cancel, () => beta.Checked = true));
        Assert.False(beta.Checked);
        Assert.Equal(new[] { Text("BetaMessage") }, Answering(_ => DialogResult.OK, () => beta.Checked = true));
        Get<IntegerInput>("integerInputNumerOfDays").Value = 30;

        _settings.Reload();
        Assert.True(_settings.BetaUpdates);
        Assert.Equal(30, _settings.UpdateCheckSpan.Days);
        _settings.BetaUpdates = false;
        _settings.Save();
    }

    [Fact]
    public void UpdateCheckNeedsTheReadyPrinter()
    {
        Open(TestPrinters.Offline);

        Assert.Equal(new[] { Text("UpdateNoStatus") }, Answering(_ => DialogResult.OK, () => Call("buttonXCheckForUpdates_Click")));
    }

    [Fact]
    public void LogFilesGoToTheDesktopReportsFolder()
    {
        string desktop = TestPrinters.Dir + "-Desktop";
        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
        Open(TestPrinters.Online);

        List<string> shown = Answering(_ => DialogResult.OK, () => Call("buttonXGenerateReport_Click"));

        Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null);
        string report = Directory.GetFiles(Path.Combine(desktop, "TorlafenReports", "LX2000")).Single();
        Assert.StartsWith("CalleLix_", Path.GetFileName(report));
        Assert.EndsWith(Path.GetFileName(report), shown.Single());
    }

    [Fact]
    public void SettingsReachThePrinterAndAreReadBack()
    {
        Open(TestPrinters.Online);
        ComboBoxEx gap = Get<ComboBoxEx>("comboBoxExPrintHeadGap");
        DoubleInput timeout = Get<DoubleInput>("doubleInputNoActivityTimeout");

        List<string> shown = Answering(_ => DialogResult.OK, () =>
        {
            gap.SelectedIndex = 1;
            Call("comboBoxExPrintHeadGap_SelectionChangeCommitted");
            Get<SwitchButton>("switchButtonExternalStock").Value = true;
            timeout.Value = 3.1;
            Call("buttonXSetNoActivityTimeout_Click");
            Get<ComboBoxEx>("comboBoxExFanPower").SelectedIndex = 2;
            Call("buttonXFanSet_Click");
            Get<ComboBoxEx>("comboBoxExSpitInterval").SelectedIndex = 12;
            Call("buttonXSetSpitInterval_Click");
        });

        Assert.Empty(shown);
        Assert.Equal(new[] { "1B04020C014C0000", "1B040F0000810100", "1B04020A011F0000", "1B04021301E40000",
                             "1B04021D010C0000", "1B04021E010C0000", "1B04021F010C0000" }, Commands());
        TorlafenStatus status = _printer.TorlafenStatus;
        Assert.Equal(new object[] { 'L', (byte)1, (byte)31, (byte)228, (byte)12, (byte)12, (byte)12 },
                     new object[] { status.PrintHeadGap, status.MediaType, status.PresentDelay, status.FanPWMOverride, status.PHFLOv2, status.PHFLOv3, status.PHFLOv4 });
    }

    [Fact]
    public void DefaultSpitIntervalResetsThePrinter()
    {
        Open(TestPrinters.Online);

        Get<ComboBoxEx>("comboBoxExSpitInterval").SelectedIndex = 0;
        Assert.Empty(Answering(_ => DialogResult.OK, () => Call("buttonXSetSpitInterval_Click")));

        Assert.Equal("1B04050000000000", Commands().Last());
    }

    [Fact]
    public void ValuesThePrinterDidNotTakeShowTheirErrors()
    {
        Open(TestPrinters.Online);
        // A printer that takes no command: the stand-in cannot log it, so answers it with an error.
        Directory.CreateDirectory(Path.Combine(_dir, "commands.log"));

        List<string> shown = Answering(_ => DialogResult.OK, () =>
        {
            Get<SwitchButton>("switchButtonExternalStock").Value = true;
            Get<DoubleInput>("doubleInputNoActivityTimeout").Value = 3.1;
            Call("buttonXSetNoActivityTimeout_Click");
            Get<ComboBoxEx>("comboBoxExFanPower").SelectedIndex = 2;
            Call("buttonXFanSet_Click");
            Get<ComboBoxEx>("comboBoxExSpitInterval").SelectedIndex = 12;
            Call("buttonXSetSpitInterval_Click");
        });

        Assert.Equal(new[] { "ErrorSettingExternalFeedMode", "ErrorSettingNoActivityTimeout", "FanPowerLevelFailure",
                             "MaintenanceIntervalFailure", "MaintenanceIntervalFailure", "MaintenanceIntervalFailure" }.Select(Text), shown);
    }

    [Fact]
    public void CalibrationWaitsUntilThePaperIsRemoved()
    {
        Open(TestPrinters.Online);
        string remove = Text("CalibratePaperOutMsg").Replace("%PRINTER%", _printer.PrinterTypeName);
        int prompts = 0;

        // The first prompt is answered with the paper still in, the second after taking it out.
        List<string> shown = Answering(text =>
        {
            if (text == remove && ++prompts == 2)
            {
                PrinterTests.SetRecordBytes(_dir, 29, 0x01);
            }
            return DialogResult.OK;
        }, () => Call("buttonXCalibratePaperOut_Click"));
        Assert.Equal(new[] { remove, remove, Text("CalibratePaperOutSuccess") }, shown);

        Assert.Equal(new[] { Text("CalibrateLoopSuccess") }, Answering(_ => DialogResult.OK, () => Call("buttonXCalibrateLoopSensor_Click")));
        Assert.Equal(new[] { "1B040A0000000000", "1B040D0000000000" }, Commands());
    }

    [Fact]
    public void ChosenLanguageIsSavedAndTheMainWindowReloads()
    {
        Open(TestPrinters.Online);
        int before = _stringsReloaded;

        Get<ComboBoxEx>("comboBoxExLanguage").SelectedIndex = 3;

        _settings.Reload();
        Assert.Equal((int)Languages.French, _settings.Language);
        Assert.Equal("fr-FR", Thread.CurrentThread.CurrentUICulture.Name);
        Assert.Equal(before + 1, _stringsReloaded);
    }

    [Fact]
    public void UtilityLinksStartTheirProgramOnlyWhenPresent()
    {
        string script = Path.Combine(TestPrinters.Dir, "updateip.sh");
        string started = script + ".log";
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > \"" + started + "\"\n");
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
        Open(TestPrinters.Online);

        _settings.UpdateIPUtilityPath = script + ".missing";
        Call("labelXUpdateIP_MarkupLinkClick", new MarkupLinkClickEventArgs("OpenUtility"));
        _settings.UpdateIPUtilityPath = script;
        Call("labelXUpdateIP_MarkupLinkClick", new MarkupLinkClickEventArgs("OpenUtility"));

        for (int i = 0; i < 50 && !File.Exists(started); i++)
        {
            Thread.Sleep(100);
        }
        Assert.Equal("/changeip\n", File.ReadAllText(started));
    }

    [Fact]
    public void AppSettingsChangeWhatTheMainWindowReads()
    {
        _settings.LaunchMinimizedDuringPrint = false;
        _settings.ShutDownMonitorAfterPrinting = false;
        Open(TestPrinters.Online);

        Get<CheckBoxX>("checkBoxXLaunchMinimizedDuringPrint").Checked = true;
        Get<CheckBoxX>("checkBoxXShutDownMonitorAfterPrinting").Checked = true;
        Get<TextBoxX>("textBoxXPrinterStatusFile").Text = "/tmp/status.txt";
        Call("buttonXSetPrinterStatusFile_Click");

        Assert.True(_settings.LaunchMinimizedDuringPrint);
        Assert.True(_settings.ShutDownMonitorAfterPrinting);
        Assert.Equal("/tmp/status.txt", _settings.PrinterStatusFilePath);
    }
}
