using System;
using System.IO;
using System.Resources;
using CalleLix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A copy of the sample printers in a temp folder, which the printer and spooler stand-ins use
/// through PRINTERS_DIR, so that tests never change the built or tracked samples.
/// </summary>
static class TestPrinters
{
    public const string Online = "Color Label 2000";
    public const string Offline = "Color Label 1000";

    public static readonly string Dir = Path.Combine(Path.GetTempPath(), "CalleLixTests-" + Guid.NewGuid().ToString("N"));

    static TestPrinters()
    {
        string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers");
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(Dir, file.Substring(source.Length + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        Environment.SetEnvironmentVariable("PRINTERS_DIR", Dir);
        StringHandlerST.Instance.ResManager = new ResourceManager("CalleLix.Languages.CalleLix", typeof(LXX000).Assembly);
    }

    /// <summary>
    /// The folder of the named printer, fresh from the samples on each call.
    /// </summary>
    public static string Reset(string printer)
    {
        string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "printers", printer);
        string target = Path.Combine(Dir, printer);
        Directory.Delete(target, true);
        Directory.CreateDirectory(target);
        foreach (string file in Directory.GetFiles(source))
        {
            File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
        }
        return target;
    }
}
