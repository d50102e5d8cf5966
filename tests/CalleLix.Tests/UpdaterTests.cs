/*
 * Runs SWFWUpdater.exe in check mode against update manifests served over HTTP on port 8765, and
 * checks its exit codes. It also tests the ClassUpdaterST calls that start the executable, a
 * firmware update that posts to the Online printer's folder, and the SwFwClient inside the
 * executable through reflection. xunit makes an instance per test, so each constructor either
 * finds a server already answering or starts python3's http.server over stubs/updates. Dispose
 * stops only a server it started.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using CalleLix;
using Xunit;

/// <summary>
/// ClassUpdaterST and SWFWUpdater.exe against the update server's manifests (stubs/updates)
/// served by python3's static web server on this machine.
/// </summary>
public class UpdaterTests : IDisposable
{
    private static readonly string Updater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SWFWUpdater.exe");
    // The printer data as Updates builds it for the sample printer (firmware 1.30, PGA 12).
    private const string PrinterData = "-fwprinter\"" + TestPrinters.Online + "\" -mainfwverLX2000.2419A -fwver1.30 -pgaver12 -printerdriverver -ethernetTrue";
    private readonly Process _server;
    private readonly string _url = "http://127.0.0.1:8765/";

    /// <summary>
    /// The manifests name their files on port 8765, the update-location settings' server, so
    /// the tests serve there too, unless that server already runs.
    /// </summary>
    public UpdaterTests()
    {
        // Climbs five folders from the build output to the stubs/updates folder, whose manifests
        // are served.
        string updates = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/updates"));
        if (!Answers())
        {
            // Started only when nothing answers, so otherwise _server stays null and Dispose
            // leaves the running server alone.
            _server = Process.Start(new ProcessStartInfo("python3", $"-m http.server --bind 127.0.0.1 8765 --directory \"{updates}\"")
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            // Up to 100 checks 100 ms apart, about 10 s; if the server still does not answer, the
            // tests go on and fail on their results.
            for (int i = 0; i < 100 && !Answers(); i++)
            {
                Thread.Sleep(100);
            }
        }
    }

    private bool Answers()
    {
        try
        {
            // Any WebException, whether a refused connection or an HTTP error, counts as no
            // server.
            new WebClient().DownloadString(_url + "lx2000.xml");
            return true;
        }
        catch (WebException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        _server?.Kill();
    }

    private int Check(string manifest, string printerData)
    {
        var p = Process.Start(new ProcessStartInfo(Updater, $"-check -version1.0.0.0 -url{_url}{manifest} {printerData}") { UseShellExecute = false });
        // WaitForExit has no timeout, so a hanging updater stalls the test.
        p.WaitForExit();
        return p.ExitCode;
    }

    [Fact]
    public void UpdaterExitCodeTellsWhatIsNewer()
    {
        // With the same app version, the beta and alpha manifests give the two update codes
        // against this printer data, and a manifest the server lacks gives Unknown.
        Assert.Equal((int)UpdateCode.NoUpdate, Check("lx2000.xml", PrinterData));
        Assert.Equal((int)UpdateCode.UpdateNoReboot, Check("lx2000-beta.xml", PrinterData));
        Assert.Equal((int)UpdateCode.UpdateRebootRequired, Check("lx2000-alpha.xml", PrinterData));
        // Firmware is compared only when a printer was passed.
        Assert.Equal((int)UpdateCode.NoUpdate, Check("lx2000-beta.xml", "-printerdriverver "));
        Assert.Equal((int)UpdateCode.Unknown, Check("missing.xml", PrinterData));
    }

    [Fact]
    public void CheckMapsTheExitCode()
    {
        ClassUpdaterST updater = ClassUpdaterST.Instance;
        bool available, network;

        // True means the check ran and network is true; available then tells whether the manifest
        // offers something newer.
        Assert.True(updater.IsUpdateAvailable(PrinterData, Updater, "1.0.0.0", _url + "lx2000.xml", out available, out network));
        Assert.False(available);
        Assert.True(network);
        Assert.True(updater.IsUpdateAvailable(PrinterData, Updater, "1.0.0.0", _url + "lx2000-alpha.xml", out available, out network));
        Assert.True(available);
        // A manifest the server lacks and an updater path with no file both give false.
        Assert.False(updater.IsUpdateAvailable(PrinterData, Updater, "1.0.0.0", _url + "missing.xml", out available, out network));
        Assert.False(updater.IsUpdateAvailable(PrinterData, Updater + ".missing", "1.0.0.0", _url + "lx2000.xml", out available, out network));
    }

    [Fact]
    public void UpdateSendsTheFirmwareToThePrinter()
    {
        string printer = TestPrinters.Reset(TestPrinters.Online);

        Assert.True(ClassUpdaterST.Instance.StartUpdate(PrinterData, Updater, "1.0.0.0", _url + "lx2000-beta.xml", ""));

        string posted = Path.Combine(printer, "posted-firmware.bin");
        // Polls up to 200 times, 100 ms apart, about 20 s, for the firmware the update posts into
        // the printer's folder.
        for (int i = 0; i < 200 && !File.Exists(posted); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(File.Exists(posted));
    }

    [Fact]
    public void AReplyHeaderThatStaysLockedIsNoReply()
    {
        TestPrinters.Reset(TestPrinters.Online);
        // SwFwClient is loaded from the updater executable and driven through reflection.
        Type type = Assembly.LoadFrom(Updater).GetType("SWFWUpdater.SwFwClient");
        object client = Activator.CreateInstance(type);
        type.GetProperty("PrinterName").SetValue(client, TestPrinters.Online);
        string header = Path.GetTempPath() + "httpResponse.txt";
        // Deleting first means the holder below locks only the header written for this request;
        // File.Delete does nothing if there is none.
        File.Delete(header);
        // Holds the header as the helper would while still writing it, from the moment it appears.
        Task holder = Task.Run(() =>
        {
            // Until the header exists, opening it throws FileNotFoundException, an IOException, so
            // the loop keeps trying for up to 20 s; once opened with FileShare.None, the file is
            // held for 1 s.
            for (var clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < 20000;)
            {
                try
                {
                    using (new FileStream(header, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        Thread.Sleep(1000);
                        return;
                    }
                }
                catch (IOException)
                {
                }
            }
        });

        // PutCommand gives false because the header cannot be read while it is held.
        Assert.False((bool)type.GetMethod("PutCommand").Invoke(client, new object[] { "1B04050000000000" }));
        // Waits so the lock is released before the test ends.
        holder.Wait();
    }
}
