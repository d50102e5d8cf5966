// Stand-in code shared by the printer stand-in (stubs/SwFwClient) and the print-spooler
// stand-in (stubs/System.Printing): where both find the printers folder.
using System;
using System.IO;

static class PrintersFolder
{
    /// <summary>
    /// PRINTERS_DIR, else a folder `printers` beside this assembly, else in its parent folder:
    /// SWFWUpdater runs from a subfolder of CalleLix's output and uses the same printers.
    /// </summary>
    public static string Get()
    {
        string printers = Environment.GetEnvironmentVariable("PRINTERS_DIR");
        if (string.IsNullOrEmpty(printers))
        {
            // The callers start SwFwClient.exe by a path with a backslash, which Mono keeps in
            // Location.
            string dir = Path.GetDirectoryName(typeof(PrintersFolder).Assembly.Location.Replace('\\', '/'));
            printers = Path.Combine(dir, "printers");
            if (!Directory.Exists(printers))
            {
                printers = Path.Combine(dir, "..", "printers");
            }
        }
        return printers;
    }
}
