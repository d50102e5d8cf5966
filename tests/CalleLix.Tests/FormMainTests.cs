using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalleLix;
using CalleLix.Properties;
using DevComponents.DotNetBar;
using Xunit;

/// <summary>
/// The main window, not shown, driven through its own handlers against the printer stand-in.
/// Each status report is fetched as the worker fetches it and handed to UpdateUI as
/// ProgressChanged hands it. Message boxes are answered by a timer and their texts kept.
/// </summary>
public class FormMainTests : IDisposable
{
    private readonly LXX000 _printer = LXX000.Instance;
    private readonly Settings _settings = Settings.Default;
    private readonly string _dir = TestPrinters.Reset(TestPrinters.Online);
    private readonly System.Windows.Forms.Timer _answerer = new System.Windows.Forms.Timer { Interval = 20 };
    private readonly List<string> _shown = new List<string>();
    private readonly FormMain _main;
    private DialogResult _answer = DialogResult.OK;

    public FormMainTests()
    {
        _settings.FirstLaunch = false;
        _settings.LastUpdateCheck = DateTime.Now;
        _main = new FormMain();
        Set("_printerName", TestPrinters.Online);
        _answerer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.OfType<FormMessageBox>().Where(b => b.Visible && b.DialogResult == DialogResult.None).ToList())
            {
                _shown.Add(box.Controls.OfType<Label>().First().Text);
                box.DialogResult = _answer;
            }
        };
        _answerer.Start();
    }

    public void Dispose()
    {
        _answerer.Dispose();
        _main.Dispose();
    }

    private T Get<T>(string field) =>
        (T)typeof(FormMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_main);

    private void Set(string field, object value) =>
        typeof(FormMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_main, value);

    private object Call(string method, params object[] args) =>
        typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_main, args);

    private void Click(string handler) => Call(handler, null, EventArgs.Empty);

    /// <summary>
    /// One polling pass: the worker's fetch, then the report on the UI thread.
    /// </summary>
    private void Poll()
    {
        _printer.GetState(TestPrinters.Online);
        Call("UpdateUI", _printer);
    }

    private static string Text(string key) => StringHandlerST.Instance.Get(key);

    private string Status => Get<LabelX>("labelXStatus").Text;

    private TabItem SelectedTab => Get<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTab;

    private void Edit(string document, string pattern, string replacement)
    {
        string file = Path.Combine(_dir, document);
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), pattern, replacement));
    }

    private void SetStatus(string category) => Edit("ProductStatusDyn.xml", "StatusCategory>\\w+<", "StatusCategory>" + category + "<");

    private void SetTotal(uint pages) => Edit("ProductUsageDyn.xml", "TotalImpressions>\\d+<", "TotalImpressions>" + pages + "<");

    private void AddJob(string name)
    {
        Directory.CreateDirectory(Path.Combine(_dir, "jobs"));
        File.WriteAllText(Path.Combine(_dir, "jobs", name), "labels");
    }

    [Fact]
    public void StartPicksTheFirstAnsweringPrinterAndChecksTheOneShownEvenWhenNoneAnswers()
    {
        Set("_printerName", "");
        Call("InitializePrinters");

        Assert.Equal(TestPrinters.Online, _main.Text);
        var items = Get<ButtonX>("buttonXPrinterList").SubItems.OfType<ButtonItem>().ToList();
        Assert.Equal(new[] { TestPrinters.Offline, TestPrinters.Online }, items.Select(i => i.Text).OrderBy(t => t));
        Assert.Equal(new[] { TestPrinters.Online }, items.Where(i => i.Checked).Select(i => i.Text));

        File.Delete(Path.Combine(_dir, "ProductStatusDyn.xml"));
        using (var main = new FormMain())
        {
            typeof(FormMain).GetMethod("InitializePrinters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            string first = ((List<string>)typeof(FormMain).GetField("_printerList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main))[0];
            var button = (ButtonX)typeof(FormMain).GetField("buttonXPrinterList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.Equal(first, main.Text);
            Assert.Equal(new[] { first }, button.SubItems.OfType<ButtonItem>().Where(i => i.Checked).Select(i => i.Text));
        }
    }

    [Fact]
    public void TorlafenErrorsTakePrecedenceOverHpErrorsAndFillThePanelOrOnlyTheStatusLine()
    {
        // RollError (bit 5 of the big-endian ErrorFlag) while the cover is open.
        PrinterTests.SetRecordBytes(_dir, 28, 0x00, 0x20);
        SetStatus("closeDoorOrCover");
        _printer.GetState(TestPrinters.Online);
        Call("UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorPrimEndRollTitle"), Status);
        Assert.Equal(Text("ErrorPrimEndRollTitle"), Get<LabelX>("labelXErrorTitle").Text);
        Assert.Equal(Text("ErrorPrimEndRollMsg"), Get<LabelX>("labelXErrorMsg").Text);

        PrinterTests.SetRecordBytes(_dir, 28, 0x00, 0x00);
        _printer.GetState(TestPrinters.Online);
        Call("UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorCoverOpenTitle"), Get<LabelX>("labelXErrorTitle").Text);

        // LowOnInk (bit 10) goes to the status line only; the panel keeps what it had.
        PrinterTests.SetRecordBytes(_dir, 28, 0x04, 0x00);
        _printer.GetState(TestPrinters.Online);
        Call("UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorPrimLowOnInkTitle"), Status);
        Assert.Equal(Text("ErrorCoverOpenTitle"), Get<LabelX>("labelXErrorTitle").Text);
    }

    [Fact]
    public void OfflineIsShownOnlyWhenTheFailedPollsRunOut()
    {
        Poll();
        Set("_printerOffline", true);
        Set("_statusTimeout", 1);
        Call("UpdateUI", _printer);
        Assert.NotEqual(Text("PrinterOffline"), Status);
        Assert.True(Get<DevComponents.DotNetBar.TabControl>("tabControl1").Enabled);

        Set("_statusTimeout", 0);
        Call("UpdateUI", _printer);
        Assert.Equal(Text("PrinterOffline"), Status);
        Assert.False(Get<DevComponents.DotNetBar.TabControl>("tabControl1").Enabled);
        Assert.Equal(5, Get<int>("_statusTimeout"));
    }

    [Fact]
    public void StatusShowsTheInksAndPrintHeadAndMapsTheirLevelsToImages()
    {
        Poll();

        Assert.Equal(new[] { "70 %", "40 %", "10 %", "90 %" },
            new[] { "Cyan", "Magenta", "Yellow", "Blk" }.Select(c => Get<LabelX>("labelX" + c + "LabelsLeft").Text));
        Assert.Equal("80 %", Get<LabelX>("labelX1PrintHeadPercent").Text);
        Assert.Equal(Text("Ready") + "  ", Status);

        // Print-head image and label at the edges of their steps.
        double[] heads = { 0, 20, 34, 65, 66, 71, 83.3, 84, 95.5, 97, 97.5 };
        Assert.Equal(new[] { 0, 20, 40, 40, 50, 70, 70, 80, 90, 100, 100 }, heads.Select(p => (int)Call("GetPrintHeadLevel", p)));
        Assert.Equal(new[] { 0, 20, 20, 50, 50, 70, 80, 80, 95, 95, 100 }, heads.Select(p => (int)Call("PrintHeadPercentToDisplay", p)));
        // Ink images: empty keeps its own, 1 to 20 share one, above that the level's own.
        Assert.Equal(new[] { 0, 15, 15, 70 }, new[] { 0, 1, 20, 70 }.Select(l => (int)Call("GetInkLevel", l)));
    }

    [Fact]
    public void CommandLineSelectsTheTabAndInkRecordsTheJobNameAndItsPages()
    {
        _settings.LastTotalPageCount = 12400;
        AddJob("Shipping labels.prn");
        _printer.GetState(TestPrinters.Online);

        _main.CommandLineProcess("offsets");
        Assert.Equal(Get<TabItem>("tabItemCarts"), SelectedTab);
        _main.CommandLineProcess("sensor");
        Assert.Equal(Get<TabItem>("tabItemOffsets"), SelectedTab);
        _main.CommandLineProcess("ink");
        Assert.Equal(Get<TabItem>("tabItemStatus"), SelectedTab);
        Assert.Equal("Shipping labels.prn", _settings.LastPrintJobName);
        Assert.Equal(80u, _settings.LastJobPageCount);
        Assert.Equal(12480u, _settings.LastTotalPageCount);
    }

    [Fact]
    public void AlignmentIsAskedOnTheFourthCalibrationReportAndCancelStopsFurtherPrompts()
    {
        SetStatus("calibrationRequired");
        _answer = DialogResult.Cancel;
        for (int i = 0; i < 3; i++)
        {
            Poll();
        }
        Assert.Empty(_shown);

        Poll();
        Assert.Equal(new[] { Text("AlignmentNeededMsg") }, _shown);
        Assert.True(Get<bool>("_fGetStatus"));

        for (int i = 0; i < 5; i++)
        {
            Poll();
        }
        Assert.Single(_shown);
        Assert.True(Get<bool>("_fGetStatus"));
    }

    [Fact]
    public void CartridgeOutPromptListsTheEmptyColourAndHoldsTheCartsTabUntilTheChangeCompletes()
    {
        SetStatus("replaceCartridgeOut");
        Edit("ProductStatusDyn.xml", "cartridgeLow</ad:ProductStatusAlertID>", "replaceCartridgeOut</ad:ProductStatusAlertID>");
        Poll();

        Assert.Equal(new[] { Text("ChangeCartridgeNeededMsg") }, _shown);
        Assert.StartsWith(Text("Yellow") + " ", Status);
        Assert.Equal(Get<TabItem>("tabItemCarts"), SelectedTab);
        Get<DevComponents.DotNetBar.TabControl>("tabControl1").SelectedTab = Get<TabItem>("tabItemStatus");
        Assert.Equal(Get<TabItem>("tabItemCarts"), SelectedTab);

        Call("CartridgeChangeComplete");
        Assert.Equal(Get<TabItem>("tabItemStatus"), SelectedTab);
        Poll();
        Assert.Single(_shown);
    }

    [Fact]
    public void PrintCounterAddsPagesSinceTheBaselineResetsToZeroAndIsSavedOnClose()
    {
        _settings.PrintCounter = 40;
        Poll();
        SetTotal(12492);
        Poll();
        Assert.Equal("52", Get<LabelX>("labelXPrintCountValue").Text);

        Click("buttonXResetPrintCount_Click");
        Assert.Equal("0", Get<LabelX>("labelXPrintCountValue").Text);
        Assert.Equal(0u, _settings.PrintCounter);
        Poll();
        SetTotal(12495);
        Poll();
        Assert.Equal("3", Get<LabelX>("labelXPrintCountValue").Text);

        _main.Location = new Point(123, 45);
        var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
        Call("FormMain_FormClosing", _main, closing);
        Assert.True(closing.Cancel);
        Assert.Equal(3u, _settings.PrintCounter);
        Assert.Equal(123, _settings.LocationX);
        Assert.Equal(45, _settings.LocationY);
    }

    [Fact]
    public void OrderInkFailureShowsTheMessageBox()
    {
        string link = _settings.OrderInkLink_US;
        _settings.OrderInkLink_US = Path.Combine(_dir, "no-such-browser");
        try
        {
            Call("labelXOrderInkLinkUS_MarkupLinkClick", null, new MarkupLinkClickEventArgs("OrderInkUSA"));
        }
        finally
        {
            _settings.OrderInkLink_US = link;
        }
        Assert.Single(_shown);
    }

    [Fact]
    public void QueuedJobsSkipTheUpdateCheckAndCancelEmptiesTheQueueThenResetsThePrinter()
    {
        AddJob("Batch 7.prn");
        DateTime lastCheck = _settings.LastUpdateCheck = new DateTime(2000, 1, 1);
        Call("CheckForUpdates", false);
        Assert.Equal(lastCheck, _settings.LastUpdateCheck);

        Click("buttonXCancel_Click");
        Assert.Single(_shown);
        Assert.Empty(Directory.GetFiles(Path.Combine(_dir, "jobs")));
        Poll();
        Assert.Equal(new[] { "1B04050000000000" }, File.ReadAllLines(Path.Combine(_dir, "commands.log")));
    }
}
