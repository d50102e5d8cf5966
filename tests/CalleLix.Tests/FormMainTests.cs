/*
 * Tests the main window without showing it. Each test builds a fresh FormMain on the UI thread,
 * points it at the online test printer, and edits that printer's status documents or job folder.
 * It then calls the window's private handlers through TestUi's reflection helpers and checks
 * labels, tabs, saved settings and the printer's command log. Poll reproduces one polling pass:
 * the printer read, then UpdateUI. Counters that move once per report, such as the offline
 * countdown, the calibration prompt and the print counter, therefore advance once per call.
 * Settings.Default is shared by every test, so each test sets the values it relies on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalleLix;
using CalleLix.Properties;
using DevComponents.DotNetBar;
using Xunit;
using static TestUi;

/// <summary>
/// The main window, not shown, driven through its own handlers against the printer stand-in.
/// Each status report is fetched as the worker fetches it and handed to UpdateUI as
/// ProgressChanged hands it. Message boxes are answered by a timer and their texts kept.
/// </summary>
public class FormMainTests : IDisposable
{
    /// <summary>
    /// The shared printer object keeps the last status read; each test refreshes it with GetState
    /// before handing it to the window.
    /// </summary>
    private readonly LXX000 _printer = LXX000.Instance;
    private readonly Settings _settings = Settings.Default;
    /// <summary>
    /// xUnit builds a new instance per test, so these initializers run again each time; Reset takes
    /// the online printer's name and returns its folder, which Edit and AddJob then change in
    /// place.
    /// </summary>
    private readonly string _dir = TestPrinters.Reset(TestPrinters.Online);
    /// <summary>
    /// Created on the UI thread as a field initializer, so it exists before the constructor builds
    /// FormMain and is in place for any box the form raises; Shown starts empty for each test.
    /// </summary>
    private readonly MessageBoxAnswerer _answerer = UiThread.Run(() => new MessageBoxAnswerer());
    private readonly FormMain _main;

    public FormMainTests()
    {
        _settings.FirstLaunch = false;
        _settings.LastUpdateCheck = DateTime.Now;
        _main = UiThread.Run(() => new FormMain());
        // Set after construction so the handlers called below read the online test printer.
        Set(_main, "_printerName", TestPrinters.Online);
    }

    /// <summary>
    /// Both objects were created on the UI thread, so they are disposed there too; the answerer
    /// goes first.
    /// </summary>
    public void Dispose() => UiThread.Run(() =>
    {
        _answerer.Dispose();
        _main.Dispose();
    });

    /// <summary>
    /// One polling pass: the worker's fetch, then the report on the UI thread.
    /// </summary>
    private void Poll()
    {
        // The fetch must come first: UpdateUI only reports what the printer object last read, so
        // calling it alone repeats the previous report and ignores any file edited since.
        _printer.GetState(TestPrinters.Online);
        Call(_main, "UpdateUI", _printer);
    }

    private string Status => Get<LabelX>(_main, "labelXStatus").Text;

    private TabItem SelectedTab => Get<DevComponents.DotNetBar.TabControl>(_main, "tabControl1").SelectedTab;

    /// <summary>
    /// If the pattern does not match, the file is written back unchanged, so a mistyped pattern
    /// leaves the status as it was without failing.
    /// </summary>
    private void Edit(string document, string pattern, string replacement)
    {
        string file = Path.Combine(_dir, document);
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), pattern, replacement));
    }

    /// <summary>
    /// The pattern starts after any namespace prefix on the element, so only the word between
    /// `StatusCategory&gt;` and `&lt;` is replaced.
    /// </summary>
    private void SetStatus(string category) => Edit("ProductStatusDyn.xml", "StatusCategory>\\w+<", "StatusCategory>" + category + "<");

    private void SetTotal(uint pages) => Edit("ProductUsageDyn.xml", "TotalImpressions>\\d+<", "TotalImpressions>" + pages + "<");

    private void AddJob(string name)
    {
        Directory.CreateDirectory(Path.Combine(_dir, "jobs"));
        File.WriteAllText(Path.Combine(_dir, "jobs", name), "labels");
    }

    [Fact]
    public void StartPicksTheFirstAnsweringPrinterAndChecksTheOneShownEvenWhenNoneAnswers() => UiThread.Run(() =>
    {
        // An empty _printerName makes InitializePrinters choose a printer itself.
        Set(_main, "_printerName", "");
        Call(_main, "InitializePrinters");

        Assert.Equal(TestPrinters.Online, _main.Text);
        var items = Get<ButtonX>(_main, "buttonXPrinterList").SubItems.OfType<ButtonItem>().ToList();
        // Sorted before comparing, because the queue list follows the directory listing, whose
        // order is not fixed.
        Assert.Equal(new[] { TestPrinters.Offline, TestPrinters.Online }, items.Select(i => i.Text).OrderBy(t => t));
        Assert.Equal(new[] { TestPrinters.Online }, items.Where(i => i.Checked).Select(i => i.Text));

        // Without its status document the online printer stops answering too, so no printer
        // answers the next window.
        File.Delete(Path.Combine(_dir, "ProductStatusDyn.xml"));
        // A second window is needed because _main has already chosen; the new one must still title
        // itself with, and check, the first entry of its own list.
        using (var main = new FormMain())
        {
            Call(main, "InitializePrinters");
            string first = Get<List<string>>(main, "_printerList")[0];
            var button = Get<ButtonX>(main, "buttonXPrinterList");
            Assert.Equal(first, main.Text);
            Assert.Equal(new[] { first }, button.SubItems.OfType<ButtonItem>().Where(i => i.Checked).Select(i => i.Text));
        }
    });

    [Fact]
    public void TorlafenErrorsTakePrecedenceOverHpErrorsAndFillThePanelOrOnlyTheStatusLine() => UiThread.Run(() =>
    {
        // RollError (bit 5 of the big-endian ErrorFlag) while the cover is open.
        PrinterTests.SetRecordBytes(_dir, 28, 0x00, 0x20);
        // Both conditions are present at once; the roll error must win the status line and the
        // error panel.
        SetStatus("closeDoorOrCover");
        _printer.GetState(TestPrinters.Online);
        Call(_main, "UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorPrimEndRollTitle"), Status);
        Assert.Equal(Text("ErrorPrimEndRollTitle"), Get<LabelX>(_main, "labelXErrorTitle").Text);
        Assert.Equal(Text("ErrorPrimEndRollMsg"), Get<LabelX>(_main, "labelXErrorMsg").Text);

        // With the flag cleared, the open cover alone fills the panel.
        PrinterTests.SetRecordBytes(_dir, 28, 0x00, 0x00);
        _printer.GetState(TestPrinters.Online);
        Call(_main, "UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorCoverOpenTitle"), Get<LabelX>(_main, "labelXErrorTitle").Text);

        // LowOnInk (bit 10) goes to the status line only; the panel keeps what it had.
        PrinterTests.SetRecordBytes(_dir, 28, 0x04, 0x00);
        _printer.GetState(TestPrinters.Online);
        Call(_main, "UpdateUIForError", _printer);
        Assert.Equal(Text("ErrorPrimLowOnInkTitle"), Status);
        Assert.Equal(Text("ErrorCoverOpenTitle"), Get<LabelX>(_main, "labelXErrorTitle").Text);
    });

    [Fact]
    public void OfflineIsShownOnlyWhenTheFailedPollsRunOut() => UiThread.Run(() =>
    {
        // A real report is shown first, so the status line holds something other than offline
        // before the flag is forced.
        Poll();
        Set(_main, "_printerOffline", true);
        // With one failed poll left, the window keeps the old status and leaves the tabs enabled.
        Set(_main, "_statusTimeout", 1);
        Call(_main, "UpdateUI", _printer);
        Assert.NotEqual(Text("PrinterOffline"), Status);
        Assert.True(Get<DevComponents.DotNetBar.TabControl>(_main, "tabControl1").Enabled);

        Set(_main, "_statusTimeout", 0);
        Call(_main, "UpdateUI", _printer);
        Assert.Equal(Text("PrinterOffline"), Status);
        Assert.False(Get<DevComponents.DotNetBar.TabControl>(_main, "tabControl1").Enabled);
        // At zero, offline is shown, the tabs are disabled and the countdown is set back to 5, so
        // a later outage again waits out five failed polls.
        Assert.Equal(5, Get<int>(_main, "_statusTimeout"));
    });

    [Fact]
    public void StatusShowsTheInksAndPrintHeadAndMapsTheirLevelsToImages() => UiThread.Run(() =>
    {
        Poll();

        Assert.Equal(new[] { "70 %", "40 %", "10 %", "90 %" },
            new[] { "Cyan", "Magenta", "Yellow", "Blk" }.Select(c => Get<LabelX>(_main, "labelX" + c + "LabelsLeft").Text));
        Assert.Equal("80 %", Get<LabelX>(_main, "labelX1PrintHeadPercent").Text);
        Assert.Equal(Text("Ready") + "  ", Status);

        // Print-head image and label at the edges of their steps.
        double[] heads = { 0, 20, 34, 65, 66, 71, 83.3, 84, 95.5, 97, 97.5 };
        // Image and label use separate steps. For example, 34 gives image 40 but label 20, 65
        // gives 40 against 50, and 97 gives image 100 but label 95.
        Assert.Equal(new[] { 0, 20, 40, 40, 50, 70, 70, 80, 90, 100, 100 }, heads.Select(p => (int)Call(_main, "GetPrintHeadLevel", p)));
        Assert.Equal(new[] { 0, 20, 20, 50, 50, 70, 80, 80, 95, 95, 100 }, heads.Select(p => (int)Call(_main, "PrintHeadPercentToDisplay", p)));
        // Ink images: empty keeps its own, 1 to 20 share one, above that the level's own.
        Assert.Equal(new[] { 0, 15, 15, 70 }, new[] { 0, 1, 20, 70 }.Select(l => (int)Call(_main, "GetInkLevel", l)));
    });

    [Fact]
    public void CommandLineSelectsTheTabAndInkRecordsTheJobNameAndItsPages() => UiThread.Run(() =>
    {
        // The `ink` command takes the pages from the printer's total minus this baseline: 12480 −
        // 12400 = 80. It then stores 12480 as the new baseline and the oldest queued job's name.
        _settings.LastTotalPageCount = 12400;
        AddJob("Shipping labels.prn");
        _printer.GetState(TestPrinters.Online);

        // Each command selects a fixed tab, checked here: `offsets` the carts tab, `sensor` the
        // offsets tab, `ink` the status tab.
        _main.CommandLineProcess("offsets");
        Assert.Equal(Get<TabItem>(_main, "tabItemCarts"), SelectedTab);
        _main.CommandLineProcess("sensor");
        Assert.Equal(Get<TabItem>(_main, "tabItemOffsets"), SelectedTab);
        _main.CommandLineProcess("ink");
        Assert.Equal(Get<TabItem>(_main, "tabItemStatus"), SelectedTab);
        Assert.Equal("Shipping labels.prn", _settings.LastPrintJobName);
        Assert.Equal(80u, _settings.LastJobPageCount);
        Assert.Equal(12480u, _settings.LastTotalPageCount);
    });

    [Fact]
    public void AlignmentIsAskedOnTheFourthCalibrationReportAndCancelStopsFurtherPrompts() => UiThread.Run(() =>
    {
        SetStatus("calibrationRequired");
        _answerer.Answer = DialogResult.Cancel;
        // The same calibration report is given three times with no prompt.
        for (int i = 0; i < 3; i++)
        {
            Poll();
        }
        Assert.Empty(_answerer.Shown);

        // The fourth report asks for alignment, and status polling stays on while the prompt is
        // open.
        Poll();
        Assert.Equal(new[] { Text("AlignmentNeededMsg") }, _answerer.Shown);
        Assert.True(Get<bool>(_main, "_fGetStatus"));

        // After Cancel, five more identical reports bring no second prompt.
        for (int i = 0; i < 5; i++)
        {
            Poll();
        }
        Assert.Single(_answerer.Shown);
        Assert.True(Get<bool>(_main, "_fGetStatus"));
    });

    [Fact]
    public void CartridgeOutPromptListsTheEmptyColourAndHoldsTheCartsTabUntilTheChangeCompletes() => UiThread.Run(() =>
    {
        SetStatus("replaceCartridgeOut");
        // The alert id is switched too, so the alert that named a colour now reports it out; the
        // status line then starts with that colour's name.
        Edit("ProductStatusDyn.xml", "cartridgeLow</ad:ProductStatusAlertID>", "replaceCartridgeOut</ad:ProductStatusAlertID>");
        Poll();

        Assert.Equal(new[] { Text("ChangeCartridgeNeededMsg") }, _answerer.Shown);
        Assert.StartsWith(Text("Yellow") + " ", Status);
        Assert.Equal(Get<TabItem>(_main, "tabItemCarts"), SelectedTab);
        // A manual switch to the status tab must not stick while the change is pending.
        Get<DevComponents.DotNetBar.TabControl>(_main, "tabControl1").SelectedTab = Get<TabItem>(_main, "tabItemStatus");
        Assert.Equal(Get<TabItem>(_main, "tabItemCarts"), SelectedTab);

        Call(_main, "CartridgeChangeComplete");
        Assert.Equal(Get<TabItem>(_main, "tabItemStatus"), SelectedTab);
        // Once the change is complete, a further cartridge-out report shows no new prompt.
        Poll();
        Assert.Single(_answerer.Shown);
    });

    [Fact]
    public void PrintCounterAddsPagesSinceTheBaselineResetsToZeroAndIsSavedOnClose() => UiThread.Run(() =>
    {
        // Starting from 40, the first Poll takes the printer's total (12480) as the baseline. The
        // raise to 12492 then adds 12 pages: 40 + 12 = 52.
        _settings.PrintCounter = 40;
        Poll();
        SetTotal(12492);
        Poll();
        Assert.Equal("52", Get<LabelX>(_main, "labelXPrintCountValue").Text);

        // A printer change rebases on the new printer's total and keeps the pages counted so far.
        Call(_main, "buttonItemPrinterChange_Click", new ButtonItem { Text = TestPrinters.Online }, EventArgs.Empty);
        for (int i = 0; i < 3; i++)
        {
            // These polls let the window take the new printer's total, 12492, as its baseline;
            // 12495 then adds 3: 52 + 3 = 55.
            Poll();
        }
        SetTotal(12495);
        Poll();
        Assert.Equal("55", Get<LabelX>(_main, "labelXPrintCountValue").Text);

        // Reset zeroes both the label and the saved counter; the next Poll rebases at 12495, so
        // 12498 shows 3.
        CallHandler(_main, "buttonXResetPrintCount_Click");
        Assert.Equal("0", Get<LabelX>(_main, "labelXPrintCountValue").Text);
        Assert.Equal(0u, _settings.PrintCounter);
        Poll();
        SetTotal(12498);
        Poll();
        Assert.Equal("3", Get<LabelX>(_main, "labelXPrintCountValue").Text);

        _main.Location = new Point(123, 45);
        var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
        // A user close is cancelled, so the window stays, yet the counter and window position are
        // saved.
        Call(_main, "FormMain_FormClosing", _main, closing);
        Assert.True(closing.Cancel);
        Assert.Equal(3u, _settings.PrintCounter);
        Assert.Equal(123, _settings.LocationX);
        Assert.Equal(45, _settings.LocationY);
    });

    [Fact]
    public void OrderInkFailureShowsTheMessageBox() => UiThread.Run(() =>
    {
        string link = _settings.OrderInkLink_US;
        // Points the US order link at a file that does not exist, so starting it fails; the
        // original is put back in finally because the settings are shared.
        _settings.OrderInkLink_US = Path.Combine(_dir, "no-such-browser");
        try
        {
            CallHandler(_main, "labelXOrderInkLinkUS_MarkupLinkClick", new MarkupLinkClickEventArgs("OrderInkUSA"));
        }
        finally
        {
            _settings.OrderInkLink_US = link;
        }
        Assert.Single(_answerer.Shown);
    });

    [Fact]
    public void QueuedJobsSkipTheUpdateCheckAndCancelEmptiesTheQueueThenResetsThePrinter() => UiThread.Run(() =>
    {
        AddJob("Batch 7.prn");
        // With a job queued, the update check must skip even though the last check is long past,
        // so the stored time stays as set.
        DateTime lastCheck = _settings.LastUpdateCheck = new DateTime(2000, 1, 1);
        Call(_main, "CheckForUpdates", false);
        Assert.Equal(lastCheck, _settings.LastUpdateCheck);

        CallHandler(_main, "buttonXCancel_Click");
        Assert.Single(_answerer.Shown);
        Assert.Empty(Directory.GetFiles(Path.Combine(_dir, "jobs")));
        Poll();
        Assert.Equal(new[] { "1B04050000000000" }, File.ReadAllLines(Path.Combine(_dir, "commands.log")));
    });
}
