/*
 * Checks the status that LXX000 reads from a printer folder, and the queue calls of PrintHelper.
 * Tests rewrite the Online printer's documents in place, so each test that depends on them first
 * restores the folder with TestPrinters.Reset. SetRecordBytes patches the 80-byte status record,
 * held as 160 hex digits, so the printer reports chosen errors, firmware or settings. The shared
 * LXX000.Instance keeps what its latest read parsed, so a test reads only after its own edits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using CalleLix;
using Utils;
using Xunit;

/// <summary>
/// LXX000 through the real SwFwClient and the printer stand-in, and the print queue through
/// PrintHelper, on a temp copy of the sample printers.
/// </summary>
public class PrinterTests
{
    /// <summary>
    /// The singleton is also used by TabControlsTests, so its properties hold whatever the latest
    /// status read left there.
    /// </summary>
    private readonly LXX000 _printer = LXX000.Instance;

    /// <summary>
    /// Sets bytes of the status record in the printer's ProductConfigDyn.xml.
    /// </summary>
    internal static void SetRecordBytes(string printerDir, int offset, params byte[] bytes)
    {
        string file = Path.Combine(printerDir, "ProductConfigDyn.xml");
        string xml = File.ReadAllText(file);
        // The record must be exactly 160 uppercase hex digits between the tags; with no match the
        // group is empty and the Remove below throws for any non-empty bytes.
        Match record = Regex.Match(xml, "TorlafenStatus>([0-9A-F]{160})<");
        // Byte offset n is hex position 2n: offset 28 with bytes 00 41 removes the four digits at
        // 56 and inserts "0041". BitConverter.ToString gives "00-41" in uppercase, so dropping the
        // dashes keeps the record matching the pattern for the next edit.
        string hex = record.Groups[1].Value.Remove(offset * 2, bytes.Length * 2)
            .Insert(offset * 2, BitConverter.ToString(bytes).Replace("-", ""));
        // The old record text is swapped for the patched one wherever it occurs in the document.
        File.WriteAllText(file, xml.Replace(record.Groups[1].Value, hex));
    }

    [Fact]
    public void OnlinePrinterShowsItsDocuments()
    {
        TestPrinters.Reset(TestPrinters.Online);

        // GetState both returns the state and loads the status that the assertions below read from
        // the printer's properties.
        Assert.Equal(PrinterState.Ready, _printer.GetState(TestPrinters.Online));
        Assert.Equal(PrinterType.LX2000, _printer.PrinterType);
        Assert.Contains("ready", _printer.PrinterStatus);
        Cartridge inks = _printer.CartridgeStatus;
        Assert.Equal(new[] { 70, 40, 10, 90 }, new[] { inks.InkLevelCyan, inks.InkLevelMagenta, inks.InkLevelYellow, inks.InkLevelBlack });
        Assert.Equal(12480u, _printer.TotalPageCount);
        Assert.Equal(1.30, _printer.FirmwareVersion);
        // Only the twelve characters from index 13 of the version string are compared.
        Assert.Equal("LX2000.2419A", _printer.HpFwVersion.Substring(13, 12));
        Assert.True(_printer.PaperInPrinter);
        Assert.Empty(_printer.CurrentTorlafenErrorList);
    }

    [Fact]
    public void PrinterWithoutDocumentsIsOffline()
    {
        // The Offline printer has no status documents, so both the state and the retried read
        // fail.
        Assert.Equal(PrinterState.Offline, _printer.GetState(TestPrinters.Offline));
        Assert.False(_printer.GetStatusWithRetry(TestPrinters.Offline));
    }

    [Fact]
    public void ErrorFlagBitsBecomeOneTorlafenErrorEach()
    {
        string dir = TestPrinters.Reset(TestPrinters.Online);
        // ErrorFlag (offset 28) is big-endian: PaperOut | CutterMoveError; ErrFlagTwo (59) bit 2.
        SetRecordBytes(dir, 28, 0x00, 0x41);
        // 0x0041 has two bits set, so two errors come back in the listed order, and the single
        // current error is the first of them. Byte 59 set to 0x04 comes back unchanged as
        // TorlafenError2 value 4.
        SetRecordBytes(dir, 59, 0x04);

        Assert.True(_printer.GetStatusWithRetry(TestPrinters.Online));

        Assert.Equal(new[] { TorlafenError.PaperOut, TorlafenError.CutterMoveError }, _printer.CurrentTorlafenErrorList.ToArray());
        Assert.Equal(TorlafenError.PaperOut, _printer.CurrentTorlafenError);
        Assert.Equal((TorlafenError2)4, _printer.CurrentTorlafenError2);
        // PaperOut among the errors also turns PaperInPrinter off.
        Assert.False(_printer.PaperInPrinter);
    }

    [Fact]
    public void BadRecordKeepsTheLastGoodOne()
    {
        string dir = TestPrinters.Reset(TestPrinters.Online);
        // The good read comes first, so there is a parsed record for the bad one to fall back on.
        Assert.True(_printer.GetStatusWithRetry(TestPrinters.Online));
        string file = Path.Combine(dir, "ProductConfigDyn.xml");
        File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), "TorlafenStatus>[0-9A-F]+<", "TorlafenStatus>0102<"));

        // A four-digit record still counts as a successful read: its raw text is kept, while
        // parsed values such as the firmware stay from the earlier record.
        Assert.True(_printer.GetStatusWithRetry(TestPrinters.Online));

        Assert.Equal("0102", _printer.TorlafenStatusString);
        Assert.Equal(1.30, _printer.FirmwareVersion);
    }

    [Fact]
    public void CommandReachesThePrinterAsHexAndIsReadBack()
    {
        string dir = TestPrinters.Reset(TestPrinters.Online);
        Assert.True(_printer.GetStatusWithRetry(TestPrinters.Online));

        // Print-head gap (address 0C) set to 'H'.
        Assert.True(_printer.CommandToPrinter(new byte[] { 0x1B, 0x04, 0x02, 0x0C, 0x01, (byte)'H', 0, 0 }));
        // The log holds the command as uppercase hex, with 'H' as 48, followed by one more line;
        // the read after Reset shows the gap the command set.
        _printer.Reset();
        Assert.True(_printer.GetStatusWithRetry(TestPrinters.Online));

        Assert.Equal('H', _printer.TorlafenStatus.PrintHeadGap);
        Assert.Equal(new[] { "1B04020C01480000", "1B04050000000000" }, File.ReadAllLines(Path.Combine(dir, "commands.log")));
    }

    [Fact]
    public void StatusFileListsEachPrinterWithItsState()
    {
        string path = Path.Combine(TestPrinters.Dir, "status.txt");
        // Offline is read before Online, but the file follows the order of the list passed, with
        // one tab-separated line per printer.
        _printer.GetState(TestPrinters.Offline);
        TestPrinters.Reset(TestPrinters.Online);
        _printer.GetState(TestPrinters.Online);

        _printer.SaveStatusToFile(new List<string> { TestPrinters.Online, TestPrinters.Offline }, path);

        Assert.Equal(new[] { TestPrinters.Online + "\tReady", TestPrinters.Offline + "\tOffline" }, File.ReadAllLines(path));
    }

    [Fact]
    public void PrinterListHoldsOnlyMatchingDrivers()
    {
        var printers = new List<string>();
        // Only printers whose driver is among the given names are added; the second result is
        // sorted so the check does not depend on fill order.
        PrintHelper.GetPrinterList(new List<string> { "Color Label 2000" }, ref printers);
        Assert.Equal(new[] { TestPrinters.Online }, printers);

        printers.Clear();
        PrintHelper.GetPrinterList(new List<string> { "Color Label 2000", "Color Label 1000" }, ref printers);
        Assert.Equal(new[] { TestPrinters.Offline, TestPrinters.Online }, printers.OrderBy(p => p));
    }

    [Fact]
    public void QueuedJobsAreNamedAndCancelled()
    {
        // The queue is the jobs folder inside the printer folder; one file there is one queued
        // job, named by its file name.
        string jobs = Path.Combine(TestPrinters.Reset(TestPrinters.Online), "jobs");
        Directory.CreateDirectory(jobs);
        File.WriteAllText(Path.Combine(jobs, "labels.pdf"), "job");

        Assert.True(PrintHelper.IsJobsInQueue(TestPrinters.Online));
        Assert.Equal("labels.pdf", PrintHelper.GetNameOfCurrentJob(TestPrinters.Online));

        // Cancelling empties the folder, so the queue reads empty again.
        PrintHelper.CancelAllPrintJobs(TestPrinters.Online);

        Assert.False(PrintHelper.IsJobsInQueue(TestPrinters.Online));
        Assert.Empty(Directory.GetFiles(jobs));
        // A driver file that cannot be found gives an empty version string, not an exception.
        Assert.Equal("", PrintHelper.GetPrinterDriverVersion("NoSuchDriver.dll"));
    }
}
