/*
 * Drives the Carts, Cost and Offsets tabs by calling their private click and change handlers
 * through TestUi reflection. Every test body runs in UiThread.Run, so controls, handlers and the
 * answerer's timer share one STA thread. xunit builds a new instance per test, so the field
 * initializers restore the Online printer's folder and the constructor reads its status before any
 * control exists. Tests steer the controls by rewriting the printer's status, log and usage
 * documents, then Pump the message loop until a private field or control shows the expected step.
 * MessageBoxAnswerer's timer answers modal boxes from inside their nested loops, and Dispose
 * releases the answerer and everything kept in _owned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CalleLix;
using CalleLix.Controls;
using CalleLix.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using Xunit;
using static TestUi;
using TabControl = DevComponents.DotNetBar.TabControl;

/// <summary>
/// The Carts, Cost and Offsets tabs driven through their own handlers against the printer
/// stand-in. Messages are pumped on the test thread, which is the controls' UI thread, and each
/// message box shown is answered and its text kept.
/// </summary>
public class TabControlsTests : IDisposable
{
    private readonly LXX000 _printer = LXX000.Instance;
    private readonly Settings _settings = Settings.Default;
    /// <summary>
    /// Runs before the constructor body, so the status read there sees a fresh copy of the samples.
    /// </summary>
    private readonly string _dir = TestPrinters.Reset(TestPrinters.Online);
    /// <summary>
    /// Created on the UI thread because a Windows Forms timer ticks only through the message loop
    /// of the thread that made it, which Pump and modal dialogs run.
    /// </summary>
    private readonly MessageBoxAnswerer _answerer = UiThread.Run(() => new MessageBoxAnswerer());
    /// <summary>
    /// Windows and controls made by a test, disposed on the UI thread in Dispose.
    /// </summary>
    private readonly List<Control> _owned = new List<Control>();

    public TabControlsTests()
    {
        // The controls read the status that LXX000 holds, so it is loaded once here; the boolean
        // result is ignored.
        _printer.GetStatusWithRetry(TestPrinters.Online);
    }

    public void Dispose() => UiThread.Run(() =>
    {
        _answerer.Dispose();
        _owned.ForEach(c => c.Dispose());
    });

    /// <summary>
    /// Pumps messages until done holds or the time is up; returns done.
    /// </summary>
    private static bool Pump(Func<bool> done, int ms = 20000)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // done is checked once more after the loop, so a condition that turns true at the deadline
        // still passes. Callers with a short ms use a false result to show that a step did not
        // advance.
        return done();
    }

    private string[] Commands()
    {
        string log = Path.Combine(_dir, "commands.log");
        // No log file means no command reached the printer, which counts as an empty list.
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    private void SetStatus(string category)
    {
        string file = Path.Combine(_dir, "ProductStatusDyn.xml");
        // Rewrites every StatusCategory value in the status document; this is how tests move the
        // printer between states such as ready, calibrating and closeDoorOrCover.
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "StatusCategory>\\w+<", "StatusCategory>" + category + "<"));
    }

    private void LogEvent(int sequence, string code, string detail)
    {
        string file = Path.Combine(_dir, "ProductLogsDyn.xml");
        // The new event goes just before the closing EventLog tag, so it becomes the last one in
        // the log.
        File.WriteAllText(file, File.ReadAllText(file).Replace("</pldyn:EventLog>",
            $"<pldyn:Event><dd:SequenceNumber>{sequence}</dd:SequenceNumber><dd:EventCode>{code}</dd:EventCode><dd:EventDetail>{detail}</dd:EventDetail></pldyn:Event></pldyn:EventLog>"));
    }

    /// <summary>
    /// Drops every continuation posted to it.
    /// </summary>
    private class SynchronizationContextDroppingPosts : SynchronizationContext
    {
        /// <summary>
        /// A continuation posted here never runs, so code after an await that captured this context
        /// is cut off.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
        }
    }

    /// <summary>
    /// The main window, not shown, with the Carts tab wired as FormMain_Load wires it.
    /// </summary>
    private CartridgeControl Carts(out FormMain main)
    {
        main = new FormMain();
        _owned.Add(main);
        CartridgeControl carts = Get<CartridgeControl>(main, "cartridgeControl");
        // Passing false to CreateDelegate gives null instead of an exception when FormMain has no
        // method of that name and signature.
        carts.FirstLaunchTabs = (FirstLaunchTabsDelegate)Delegate.CreateDelegate(typeof(FirstLaunchTabsDelegate), main, "FirstLaunchTabs", false);
        carts.AlignmentComplete = (AlignmentProcessed)Delegate.CreateDelegate(typeof(AlignmentProcessed), main, "AlignmentComplete", false);
        carts.CartridgeChanged = (CartridgeChanged)Delegate.CreateDelegate(typeof(CartridgeChanged), main, "CartridgeChangeComplete", false);
        // Reading Handle creates the window handle, which a control needs before Invoke or
        // BeginInvoke can run on it while it is never shown.
        _ = carts.Handle;
        Get<TabControl>(main, "tabControl1").SelectedTab = Get<TabItem>(main, "tabItemCarts");
        // Status polling starts off, so StatusTabPolling is true afterwards only if a flow turned
        // it back on.
        Set(main, "_fGetStatus", false);
        return carts;
    }

    private static string Instructions(CartridgeControl carts) => Get<LabelX>(carts, "labelXCartridgeInstructions").Text;

    /// <summary>
    /// True only when the main window is back on the Status tab with polling on, which the flows
    /// below expect at their end.
    /// </summary>
    private static bool StatusTabPolling(FormMain main) =>
        Get<TabControl>(main, "tabControl1").SelectedTab == Get<TabItem>(main, "tabItemStatus") && Get<bool>(main, "_fGetStatus");

    /// <summary>
    /// Shows the control in a window of its own, so it becomes visible as on its tab.
    /// </summary>
    private T Shown<T>(T control) where T : Control
    {
        var host = new Form { ClientSize = new Size(700, 260) };
        _owned.Add(host);
        host.Controls.Add(control);
        // Showing the host makes the control visible, so work it starts on becoming visible runs.
        host.Show();
        return control;
    }

    [Fact]
    public void AlignmentIsPostedWaitsOnTheCoverAndCalibrationAndReportsAFailureFromTheLog() => UiThread.Run(() =>
    {
        // Settings.Default is shared and another test sets FirstLaunch, so it is cleared here
        // before the tab is built.
        _settings.FirstLaunch = false;
        CartridgeControl carts = Carts(out FormMain main);
        // Reads the private step on each call, so Pump sees it change.
        Func<CartridgeControl.AlignSteps> step = () => Get<CartridgeControl.AlignSteps>(carts, "_alignStep");

        CallHandler(carts, "buttonXAlignPrintHead_Click");
        Assert.Equal(Text("Align1Msg"), Instructions(carts));
        CallHandler(carts, "buttonXNext_Click");
        CallHandler(carts, "buttonXNext_Click");
        // After the second Next the only request logged is one POST of InternalPrintDyn.xml, whose
        // body the printer folder keeps as posted-InternalPrintDyn.xml.
        Assert.Equal(new[] { "POST /DevMgmt/InternalPrintDyn.xml" }, Commands());
        Assert.Contains("<JobType>alignmentPage</JobType>", File.ReadAllText(Path.Combine(_dir, "posted-InternalPrintDyn.xml")));
        Assert.Equal(Text("Align3Msg"), Instructions(carts));

        SetStatus("closeDoorOrCover");
        // With the cover reported open, Next shows a message; the answerer switches the status to
        // calibrating as it answers, and only then does the step reach Align5.
        _answerer.OnMessage = _ => SetStatus("calibrating");
        CallHandler(carts, "buttonXNext_Click");
        Assert.True(Pump(() => step() == CartridgeControl.AlignSteps.Align5));
        _answerer.OnMessage = null;
        CallHandler(carts, "buttonXNext_Click");
        // While the printer still reports calibrating, Next does not reach Align6 within 1.5 s.
        Assert.False(Pump(() => step() == CartridgeControl.AlignSteps.Align6, 1500));
        // A new log event plus a ready status ends the wait, and the last screens report the
        // failure from that event as the AlignmentFailed message.
        LogEvent(42, "72450", "alignment failed");
        SetStatus("ready");
        Assert.True(Pump(() => step() == CartridgeControl.AlignSteps.Align6));
        CallHandler(carts, "buttonXNext_Click");
        CallHandler(carts, "buttonXNext_Click");

        // Exactly two boxes appear: the cover message and the failure.
        Assert.Equal(new[] { Text("Align4Msg"), Text("AlignmentFailed") }, _answerer.Shown);
        Assert.True(StatusTabPolling(main));
    });

    [Fact]
    public void AlignmentStopsWaitingWhenThePrinterNoLongerAnswers() => UiThread.Run(() =>
    {
        CartridgeControl carts = Carts(out _);
        // Starts directly at Align5 through the private field, skipping the screens before it.
        Set(carts, "_alignStep", CartridgeControl.AlignSteps.Align5);
        // Without a status document the printer gives no answer, and Next must still reach Align6,
        // with up to 60 s allowed.
        File.Delete(Path.Combine(_dir, "ProductStatusDyn.xml"));

        CallHandler(carts, "buttonXNext_Click");

        Assert.True(Pump(() => Get<CartridgeControl.AlignSteps>(carts, "_alignStep") == CartridgeControl.AlignSteps.Align6, 60000));
    });

    [Fact]
    public void CleaningPostsTheCleaningJob() => UiThread.Run(() =>
    {
        // A bare control without the main window, so none of the delegates Carts wires are set.
        var carts = new CartridgeControl();
        _owned.Add(carts);
        // The fixed 70 s wait after the job is dropped, not awaited.
        SynchronizationContext.SetSynchronizationContext(new SynchronizationContextDroppingPosts());

        CallHandler(carts, "buttonXCleanPrintHead_Click");

        // The instruction and the cleaning job are already in place when the handler returns,
        // ahead of its dropped wait.
        Assert.Equal(Text("Clean1Msg"), Instructions(carts));
        Assert.Equal(new[] { "POST /DevMgmt/InternalPrintDyn.xml" }, Commands());
        Assert.Contains("<JobType>cleaningPage</JobType>", File.ReadAllText(Path.Combine(_dir, "posted-InternalPrintDyn.xml")));
    });

    [Fact]
    public void ChangeCartridgeShowsFourScreensThenMainWindowWaitsForMaintenance() => UiThread.Run(() =>
    {
        CartridgeControl carts = Carts(out FormMain main);
        // The main window starts in the Changing state; after the fourth Next it has moved on to
        // WaitingForCartMaintenance.
        Set(main, "_changeCartState", ChangeCartState.Changing);
        var screens = new List<string>();

        CallHandler(carts, "buttonXChangeCartridge_Click");
        for (int i = 0; i < 4; i++)
        {
            // Each text is taken before its Next, so the first is the screen the button click
            // opened.
            screens.Add(Instructions(carts));
            CallHandler(carts, "buttonXNext_Click");
        }

        Assert.Equal(new[] { "Change1Msg", "Change2Msg", "Change3Msg", "Change4Msg" }.Select(Text), screens);
        Assert.Equal(ChangeCartState.WaitingForCartMaintenance, Get<ChangeCartState>(main, "_changeCartState"));
        Assert.True(StatusTabPolling(main));
    });

    [Fact]
    public void FirstLaunchWaitsForThePrimeThenAlignsAndClearsFirstLaunch() => UiThread.Run(() =>
    {
        _settings.FirstLaunch = true;
        CartridgeControl carts = Carts(out FormMain main);
        Func<CartridgeControl.FirstLaunch> screen = () => Get<CartridgeControl.FirstLaunch>(carts, "_firstLaunch");
        Func<CartridgeControl.AlignSteps> step = () => Get<CartridgeControl.AlignSteps>(carts, "_alignStep");

        carts.FirstLaunchSetup();
        // Setup hides the Status tab until first launch is done.
        Assert.False(Get<TabItem>(main, "tabItemStatus").Visible);
        // Five Next clicks walk the first-launch screens up to the wait for the prime.
        for (int i = 0; i < 5; i++)
        {
            CallHandler(carts, "buttonXNext_Click");
        }
        // The wait does not end while the status is unchanged; calibrationRequired ends it.
        Assert.False(Pump(() => screen() == CartridgeControl.FirstLaunch.Complete, 300));
        SetStatus("calibrationRequired");
        Assert.True(Pump(() => screen() == CartridgeControl.FirstLaunch.Complete));
        CallHandler(carts, "buttonXNext_Click");

        // The next Next goes straight to the third alignment screen, with the alignment job as the
        // only command.
        Assert.Equal(Text("Align3Msg"), Instructions(carts));
        Assert.Single(Commands());
        CallHandler(carts, "buttonXNext_Click");
        // Align5 and then Align6 are reached with the status left at calibrationRequired and no
        // message box.
        Assert.True(Pump(() => step() == CartridgeControl.AlignSteps.Align5));
        CallHandler(carts, "buttonXNext_Click");
        Assert.True(Pump(() => step() == CartridgeControl.AlignSteps.Align6));
        CallHandler(carts, "buttonXNext_Click");
        CallHandler(carts, "buttonXNext_Click");

        // Reload reads the saved settings, so FirstLaunch being false shows it was saved, not only
        // changed in memory.
        _settings.Reload();
        Assert.False(_settings.FirstLaunch);
        Assert.True(Get<TabItem>(main, "tabItemStatus").Visible);
        Assert.True(StatusTabPolling(main));
    });

    [Fact]
    public void CostShowsEachColourFromTheUsageDocumentAndSavesPrices() => UiThread.Run(() =>
    {
        // 12480 is the sample's total page count, so the last job is 66 pages, which the control
        // stores as LastJobPageCount.
        _settings.LastTotalPageCount = 12480 - 66;
        _settings.ColorCartridgeCost = 28.95;
        _settings.BlackCartridgeCost = 54.95;
        var cost = new CostControl();
        CircularProgress spinner = Get<CircularProgress>(cost, "circularProgressCalculating");

        Shown(cost);
        // The calculation is done once the spinner stops.
        Assert.True(Pump(() => !spinner.IsRunning));

        Assert.Equal(string.Format("{0} {1:F3} {2}", Text("EstimatedCost"), 1.624m, Text("PerLabel")), Get<LabelX>(cost, "labelXCost").Text);
        string info = Get<LabelX>(cost, "labelXCostInfo").Text;
        Assert.Contains(string.Format("{0}: {1:F3}, {2:F0} {3}", Text("CyanCost"), 0.426m, 67m, Text("LabelsRemain")), info);
        Assert.Contains(string.Format("{0}: {1:F3}, {2:F0} {3}", Text("BlackCost"), 0.638m, 86m, Text("LabelsRemain")), info);
        Assert.Equal(66u, _settings.LastJobPageCount);

        // A job without cyan shows no cyan figures from the job before.
        string usage = Path.Combine(_dir, "ProductUsageDyn.xml");
        // Zeroing the cyan usage value makes the cyan line show 0 cost and 0 labels instead of the
        // earlier job's figures.
        File.WriteAllText(usage, File.ReadAllText(usage).Replace("3100000", "0"));
        CallHandler(cost, "buttonXRefresh_Click");
        // The refresh is done when the spinner has stopped and a cost is shown again.
        Assert.True(Pump(() => !spinner.IsRunning && Get<LabelX>(cost, "labelXCost").Text != ""));
        Assert.Contains(string.Format("{0}: {1:F3}, {2:F0} {3}", Text("CyanCost"), 0m, 0m, Text("LabelsRemain")), Get<LabelX>(cost, "labelXCostInfo").Text);

        // With this second usage value zeroed as well, no estimate is given: the cost label stays
        // empty and the info shows the estimate message in bold.
        File.WriteAllText(usage, File.ReadAllText(usage).Replace("2500000", "0"));
        // The new colour price is entered before the refresh, and Reload confirms that it was
        // stored.
        Get<DoubleInput>(cost, "doubleInputColorCost").Value = 30;
        CallHandler(cost, "buttonXRefresh_Click");
        Assert.True(Pump(() => !spinner.IsRunning && Get<LabelX>(cost, "labelXCost").Text == ""));

        Assert.Equal("<b>" + Text("LabelEstimateMsg") + "</b>", Get<LabelX>(cost, "labelXCostInfo").Text);
        _settings.Reload();
        Assert.Equal(30, _settings.ColorCartridgeCost);
    });

    [Fact]
    public void QuoteWiderThanThePageIsPrintedShrunkInProportion() => UiThread.Run(() =>
    {
        var cost = new CostControl();
        _owned.Add(cost);
        // A 1000 by 200 black image is the quote to print.
        var quote = new MemoryStream();
        using (var image = new Bitmap(1000, 200))
        using (Graphics g = Graphics.FromImage(image))
        {
            g.Clear(Color.Black);
            image.Save(quote, ImageFormat.Png);
        }
        quote.Position = 0;
        Set(cost, "_streamToPrint", quote);
        var page = new PageSettings();
        // Mono holds the printable area in this field; with no printer installed it is empty.
        typeof(PageSettings).GetField("printableArea", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new RectangleF(0, 0, 850, 1100));

        using (var paper = new Bitmap(900, 1200))
        using (Graphics g = Graphics.FromImage(paper))
        {
            g.Clear(Color.White);
            // Scaled by 850/1000 to the printable width, the image is 850 by 170, so its bottom
            // edge falls between y 160 and y 180. x 840 lies past the margin's right edge at 825,
            // showing that the printable width is used, not the margins.
            CallHandler(cost, "printDoc_PrintPage", new PrintPageEventArgs(g, new Rectangle(25, 25, 800, 1050), new Rectangle(0, 0, 900, 1200), page));
            Assert.Equal(Color.Black.ToArgb(), paper.GetPixel(840, 160).ToArgb());
            Assert.Equal(Color.White.ToArgb(), paper.GetPixel(840, 180).ToArgb());
        }
    });

    private OffsetsControl Offsets(out List<bool> polling)
    {
        var offsets = new OffsetsControl();
        var calls = new List<bool>();
        // Each status request the control makes is recorded with its argument.
        offsets.GetStatus = calls.Add;
        polling = calls;
        Shown(offsets);
        // Startup is over when _startup is cleared and at least one status request was made.
        Assert.True(Pump(() => !Get<bool>(offsets, "_startup") && calls.Count > 0));
        return offsets;
    }

    private static int[] Inputs(OffsetsControl offsets) =>
        new[] { "integerInputTOF", "integerInputTear", "integerInputCut", "integerInputHorizontal" }.Select(f => Get<IntegerInput>(offsets, f).Value).ToArray();

    [Fact]
    public void OffsetsTabShowsThePrintersSettingsOnEitherFirmware() => UiThread.Run(() =>
    {
        OffsetsControl offsets = Offsets(out List<bool> polling);

        // Exactly one request, with false, during startup.
        Assert.Equal(new[] { false }, polling);
        // The sample record's offsets and output settings, as the inputs show them.
        Assert.Equal(new[] { 5, 10, 3, -3 }, Inputs(offsets));
        Assert.True(Get<SwitchButton>(offsets, "switchButtonEnableCutter").Value);
        Assert.True(Get<CheckBoxX>(offsets, "checkBoxXCutNoActivity").Checked);
        Assert.True(Get<ButtonX>(offsets, "buttonXDieCut").Checked);
        Assert.Equal(1, Get<IntegerInput>(offsets, "integerInputLabelQty").Value);

        // Firmware 1.20 reports distances: TOF 8787, present 18142, cutter 16970 (2400ths), horizontal 950 (1800ths).
        PrinterTests.SetRecordBytes(_dir, 4, (byte)'1', (byte)'.', (byte)'2', (byte)'0');
        // The record is read again, so the next control sees firmware 1.20, whose distances come
        // out as these values.
        _printer.GetStatusWithRetry(TestPrinters.Online);
        Assert.Equal(new[] { 930, 1920, 1796, 134 }, Inputs(Offsets(out polling)));
        Assert.Empty(_answerer.Shown);
    });

    [Fact]
    public void ZeroFactoryOffsetsOfferTheAutomaticFix() => UiThread.Run(() =>
    {
        // Two zero bytes at offset 34 make the factory offsets zero.
        PrinterTests.SetRecordBytes(_dir, 34, 0, 0);
        _printer.GetStatusWithRetry(TestPrinters.Online);
        // No declines the fix, so no command is sent.
        _answerer.Answer = DialogResult.No;

        Offsets(out _);

        Assert.Equal(new[] { "CalleLix has detected invalid image alignment offsets returned from the printer.  Would you like to automatically correct them now?" }, _answerer.Shown);
        Assert.Empty(Commands());
    });

    [Fact]
    public void EachSettingIsSentAndReadBackWithoutError() => UiThread.Run(() =>
    {
        OffsetsControl offsets = Offsets(out _);
        Get<IntegerInput>(offsets, "integerInputTOF").Value = 20;
        CallHandler(offsets, "buttonXUpdateOffsets_Click");
        // The update is done once the updating panel hides.
        Assert.True(Pump(() => !Get<PanelEx>(offsets, "panelExUpdatingOffsets").Visible));

        CallHandler(offsets, "buttonXReflective_Click");
        Get<CheckBoxX>(offsets, "checkBoxXCutEvery").Checked = true;
        Get<CheckBoxX>(offsets, "checkBoxXCutAfter").Checked = true;
        // The count is one byte at the printer, so the input stops at 255.
        Get<IntegerInput>(offsets, "integerInputLabelQty").Value = 300;
        // Changing the count shows the Set button, and setting it hides it again.
        Assert.True(Get<ButtonX>(offsets, "buttonXSetQty").Visible);
        CallHandler(offsets, "buttonXSetQty_Click");
        Get<SwitchButton>(offsets, "switchButtonEnableCutter").Value = false;
        Get<CheckBoxX>(offsets, "checkBoxXPresentNoActivity").Checked = true;
        // Set on the printer itself: the reload after the restore shows it and sends nothing back.
        PrinterTests.SetRecordBytes(_dir, 31, 0x81);
        CallHandler(offsets, "buttonXRestoreFactoryDefaults_Click");
        Assert.True(Pump(() => !Get<PanelEx>(offsets, "panelExUpdatingOffsets").Visible));

        Assert.Empty(_answerer.Shown);
        // The expected log lists every command these steps send, in order.
        Assert.Equal(new[] { "1B04021901180000", "1B04021B010C0000", "1B04021C01040000", "1B04021A01FB0000",
                             "1B040F0100810000", "1B040F0101820000", "1B040F0101C00000", "1B040F01FFC00000",
                             "1B040F0100480000", "1B040F0101000000", "1B040F0101010000", "1B04150000000000" }, Commands());
        Assert.False(Get<ButtonX>(offsets, "buttonXSetQty").Visible);
        // After the restore all four offsets read 0 and the cutter is back on.
        Assert.Equal(new[] { 0, 0, 0, 0 }, Inputs(offsets));
        Assert.True(Get<SwitchButton>(offsets, "switchButtonEnableCutter").Value);
        TorlafenStatus status = _printer.TorlafenStatus;
        // Read back from the printer record: sensor mode 1, the present mode 0x81 written straight
        // into the record, and count 1.
        Assert.Equal(new byte[] { 1, 0x81, 1 }, new[] { status.TofSensorMode, status.PresentMode, status.PresentCount });
    });

    [Fact]
    public void SettingsThePrinterDoesNotTakeShowTheirErrors() => UiThread.Run(() =>
    {
        OffsetsControl offsets = Offsets(out _);
        // A printer that takes no command: the stand-in cannot log it, so answers with an error.
        Directory.CreateDirectory(Path.Combine(_dir, "commands.log"));

        // Each setting below fails at the printer, shows its error and is put back; the checkbox
        // and switch changes fire their handlers as they are made.
        CallHandler(offsets, "buttonXContinuous_Click");
        Get<CheckBoxX>(offsets, "checkBoxXCutEvery").Checked = true;
        // The printer takes commands again once the error shows: the reload after it sends none.
        _answerer.OnMessage = _ => Directory.Delete(Path.Combine(_dir, "commands.log"));
        // The third error's box removes the blocking folder, so the reload that follows finds a
        // working printer and still sends nothing.
        Get<SwitchButton>(offsets, "switchButtonEnableCutter").Value = false;

        Assert.Equal(new[] { "ErrorSettingPaperType", "ErrorSettingOutputMode", "ErrorSettingOutputMode" }.Select(Text), _answerer.Shown);
        // The controls show the printer's settings again, not the rejected choices.
        Assert.True(Get<ButtonX>(offsets, "buttonXDieCut").Checked);
        Assert.True(Get<SwitchButton>(offsets, "switchButtonEnableCutter").Value);
        // Nothing was logged, neither the failed settings nor the reloads.
        Assert.Empty(Commands());
    });
}
