/*
 * Drives an external helper executable that sends LEDM-style HTTP requests to a label printer,
 * passing each request and its reply through files in the user's temp folder. Public commands
 * build or pick an XML file and the target URI, then hand off to PerformOp. PerformOp launches the
 * helper with the printer name, verb, URI, header path and body path, then polls until both files
 * exist or a timeout passes. The first line of the header file decides success. The helper's
 * install path depends on the printer type, so it is rebuilt whenever PrinterType is set.
 */
namespace CalleLix
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.IO;
    using System.Text;
    using System.Xml.Linq;
    using System.Threading;
    using System.Linq;

    using Properties;
    using Tracing;
    using Utils;

    /// <summary>
    /// Starts out targeting the LX2000 driver name and install folder. Setting PrinterName or
    /// PrinterType changes the printer each later call addresses.
    /// </summary>
    internal class SwFwClient
    {
        /// <summary>
        /// Full path to the helper executable. PerformOp may replace it with a copy next to this
        /// assembly, and that replacement lasts until PrinterType is set again.
        /// </summary>
        private string _swfwClientPath;
        private string _printerName;

        /// <summary>
        /// Temp folder with its trailing separator, so file names are appended to it directly.
        /// </summary>
        private readonly string _tempPath;

        /// <summary>
        /// The return header.
        /// </summary>
        private readonly string _returnHeader;

        /// <summary>
        /// The Elapsed.
        /// </summary>
        private long _elapsedMs;

        /// <summary>
        /// The status response.
        /// </summary>
        private string _response;
        
        /// <summary>
        /// Shared tracer. Only errors and slow replies are logged.
        /// </summary>
        private TracerST _trace;

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Product Config Dynamic XML File Name
        /// </summary>
        private const string ProductConfigFile = "ProductConfigDyn.xml";

        /// <summary>
        /// Product Status Dynamic XML File Name
        /// </summary>
        private const string ProductStatusFile = "ProductStatusDyn.xml";

        /// <summary>
        /// Consumable Config Dynamic XML File Name
        /// </summary>
        private const string ConsumableConfigFile = "ConsumableConfigDyn.xml";
        private const string InternalPrintDyn = "InternalPrintDyn.xml";
        // ReSharper restore InconsistentNaming

        private PrinterType _printerType;

        /// <summary>
        /// The constructor sets _printerType before calling SetSWFWClientPath, because that method
        /// reads the type to choose the install folder.
        /// </summary>
        public SwFwClient()
        {
            _tempPath = Path.GetTempPath();
            _printerName = Settings.Default.DriverNameLX2000;

             _returnHeader = _tempPath + Settings.Default.SWFWResponse;

            _elapsedMs = 0;
            _trace = TracerST.Instance;
            _printerType = PrinterType.LX2000;

            SetSWFWClientPath();
        }

        /// <summary>
        /// Builds "&lt;Program Files&gt;\&lt;product folder&gt;\Bin\SwFwClient.exe". A trailing
        /// backslash is added only when the base path lacks one, so no doubled separator appears.
        /// </summary>
        private void SetSWFWClientPath()
        {
            _swfwClientPath = GetProgramFilesPath();
            if (!_swfwClientPath.EndsWith(@"\"))
            {
                _swfwClientPath += @"\";
            }


            if (_printerType == PrinterType.LX1000)
            {
                _swfwClientPath += @"Torlafen Technology\Torlafen Color Label 1000\Bin\SwFwClient.exe";
            }
            else
            {
                _swfwClientPath += @"Torlafen Technology\Torlafen Color Label 2000\Bin\SwFwClient.exe";
            }
        }

        /// <summary>
        /// A 32-bit process on a 64-bit OS gets the x86 folder from the ProgramFiles special
        /// folder, so ProgramW6432 is read instead to reach the native folder.
        /// </summary>
        private string GetProgramFilesPath()
        {
            string path;

            if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
            {
                path = Environment.GetEnvironmentVariable("ProgramW6432");
            }
            else
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }

            // If neither source gave a path, the drive letter is taken from the ProgramFiles
            // folder when it looks like "X:...", and C is used otherwise. For example, a location
            // of "D:\Program Files (x86)" yields "D:\Program Files".
            if (string.IsNullOrEmpty(path))
            {
                string location = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                char SystemDrive = 'C';

                if (location.Length >= 2)
                {
                    if (location[1] == ':')
                        SystemDrive = location[0];
                }

                path = String.Format(@"{0}:\Program Files", SystemDrive);
            }

            return path;
        }

        #region Attributes
        public string PrinterName
        {
            set { _printerName = value; }
        }

        /// <summary>
        /// Setting the type also rebuilds the helper path, which discards any fallback path
        /// PerformOp chose earlier.
        /// </summary>
        public PrinterType PrinterType
        {
            set
            {
                _printerType = value;
                SetSWFWClientPath();
            }
        }

        /// <summary>
        /// Milliseconds the last successful operation took before both result files appeared. A
        /// failed call leaves it unchanged.
        /// </summary>
        public long ElapseTime
        {
            get { return _elapsedMs; }
        }

        /// <summary>
        /// First line of the last response header that was read. It is not cleared when a call
        /// fails or times out.
        /// </summary>
        public string Response
        {
            get { return _response; }
        }
        #endregion

        #region SWFW Commands
        /// <summary>
        /// Sends a file by sniffing its first three lines. A .xml file naming ProductStatusDyn or
        /// ConsumableConfigDyn is PUT to that URI. A non-.xml file that does not name
        /// ProductConfigDyn is treated as firmware or a raw command. Any other file is PUT to
        /// ProductConfigDyn.
        /// </summary>
        public bool PutPost(string filename)
        {
            string location = @"/DevMgmt/ProductConfigDyn.xml";

            try
            {
                using (var sr = new StreamReader(filename, Encoding.ASCII))
                {
                    // ReadLine returns null at end of file, and concatenating null adds nothing,
                    // so short files still produce a string to search.
                    string input = sr.ReadLine() + sr.ReadLine() + sr.ReadLine();

                    string extension = Path.GetExtension(filename);
                    if (extension != null)
                    {
                        string ext = extension.ToLower();

                        if (string.IsNullOrEmpty(ext))
                        {
                            ext = "";
                        }

                        if (ext == ".xml" && input.Contains(@"ProductStatusDyn"))
                        {
                            location = @"/DevMgmt/ProductStatusDyn.xml";
                        }
                        else if (ext == ".xml" && input.Contains(@"ConsumableConfigDyn"))
                        {
                            location = @"/DevMgmt/ConsumableConfigDyn.xml";
                        }
                        else if (ext != ".xml" && !input.Contains(@"ProductConfigDyn"))
                        {
                            var fi = new FileInfo(filename);
                            // Files larger than 255 bytes are POSTed as a firmware update. For
                            // example, a 40-byte text file falls through and its text is sent
                            // through PutCommand instead.
                            if (fi.Length > 0xFF)
                            {
                                location = @"/Calhoun/FirmwareUpdate";
                                return PerformOp("POST", location, filename);
                            }
                            // The three ReadLine calls have already filled the reader's buffer, so
                            // the buffer is discarded and the stream rewound before ReadToEnd.
                            // Without this the command would lose its start.
                            sr.DiscardBufferedData();
                            sr.BaseStream.Seek(0, SeekOrigin.Begin);
                            string cmd = sr.ReadToEnd();
                            return PutCommand(cmd);
                        }
                    }

                    return PerformOp("PUT", location, filename);
                }
            }
            catch (Exception ex)
            {
                _trace.LogError(ex.ToString());
            }

            return false;
        }

        /// <summary>
        /// Wraps an arbitrary command string as the text of the TorlafenStatus element and PUTs it
        /// as ProductConfigDyn.
        /// </summary>
        public bool PutCommand(string command)
        {
            var document = XDocument.Parse("<?xml version=\"1.0\" encoding=\"UTF-8\"?><ProductConfigDyn xmlns=\"http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16 ProductConfigDyn.xsd\"><ProductSettings><TorlafenStatus xmlns=\"http://www.hp.com/schemas/imaging/con/dictionaries/1.0/\">" +
                "</TorlafenStatus></ProductSettings></ProductConfigDyn>");

            if (document.Root != null)
            {
                // Elements are looked up with their namespaces. ProductSettings inherits the
                // root's default namespace, while TorlafenStatus declares its own. A plain name
                // would return null and the command would silently be left out.
                XElement productSettings = document.Root.Element(Prdcfgdyn2 + "ProductSettings");
                if (productSettings != null)
                {
                    XElement torlafenStatus = productSettings.Element(Dd + "TorlafenStatus");
                    if (torlafenStatus != null)
                    {
                        // Setting Value escapes characters such as < and &, so the command stays
                        // element text rather than markup.
                        torlafenStatus.Value = command;
                    }
                }
            }

            string filePath = _tempPath + ProductConfigFile;
            // Overwrites the same temp file on every call.
            document.Save(filePath);
            return PerformOp("PUT", "/DevMgmt/ProductConfigDyn.xml", filePath);
        }

        /// <summary>
        /// Same pattern as PutCommand, but the command becomes the JobType of an InternalPrintDyn
        /// document sent by POST.
        /// </summary>
        public bool PostCleanCommand(string command)
        {
            var document = XDocument.Parse("<InternalPrintDyn xmlns=\"http://www.hp.com/schemas/imaging/con/ledm/internalprintdyn/2008/03/21\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.hp.com/schemas/imaging/con/ledm/internalprintdyn/2008/03/21 InternalPrintDyn.xsd\">" +
                                           "<JobType></JobType>" +
                                           "</InternalPrintDyn>");

            if (document.Root != null)
            {
                XElement jobType = document.Root.Element(Internalprintdyn + "JobType");
                if (jobType != null)
                {
                    jobType.Value = command;
                }
            }

            string filePath = _tempPath + InternalPrintDyn;
            document.Save(filePath);
            return PerformOp("post", "/DevMgmt/InternalPrintDyn.xml", filePath);
        }

        /// <summary>
        /// Fetches one document into "&lt;temp&gt;&lt;printer&gt;-&lt;xmlFile&gt;" and loads it. On
        /// success xDoc holds the document; on failure it stays null.
        /// </summary>
        public bool GetLEDM(string xmlFile, ref XDocument xDoc)
        {
            bool status = false;
            xDoc = null;

            string fullPath = _tempPath + _printerName + "-" + xmlFile;
            // The old local copy is deleted first, so a stale file cannot be mistaken for a fresh
            // reply. If it cannot be deleted, nothing is requested.
            if (MyFile.Delete(fullPath))
            {
                if (PerformOp("GET", "/DevMgmt/" + xmlFile, fullPath))
                {
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();

                    // PerformOp returns as soon as the file exists, and the helper may still be
                    // writing it. Loading is therefore retried for up to 100 ms, with each parse
                    // error swallowed until one load succeeds.
                    do
                    {
                        try
                        {
                            xDoc = XDocument.Load(fullPath);
                        }
                        catch (Exception ex)
                        {
                            string msg = ex.Message;
                        }

                        if (xDoc != null)
                        {
                            status = true;
                            break;
                        }

                    } while (stopwatch.ElapsedMilliseconds < 100);
                }
            }
            else
            {
                _trace.LogError("Unable to delete file: " + fullPath);
            }

            return status;
        }

        /// <summary>
        /// Works like GetLEDM, but always requests /IoMgmt/Adapters. xmlFile only names the local
        /// result file.
        /// </summary>
        public bool GetLEDMIo(string xmlFile, ref XDocument xDoc)
        {
            bool status = false;
            xDoc = null;

            string fullPath = _tempPath + _printerName + "-" + xmlFile;
            if (MyFile.Delete(fullPath))
            {
                if (PerformOp("GET", @"/IoMgmt/Adapters", fullPath))
                {
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();

                    do
                    {
                        try
                        {
                            xDoc = XDocument.Load(fullPath);
                        }
                        catch (Exception ex)
                        {
                            string msg = ex.Message;
                        }

                        if (xDoc != null)
                        {
                            status = true;
                            break;
                        }

                    } while (stopwatch.ElapsedMilliseconds < 100);
                }
            }

            return status;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Runs one helper request and returns true only when both result files appear within the
        /// timeout and the header's first line contains "OK".
        /// </summary>
        private bool PerformOp(string operation, string ledmUri, string xmlFile)
        {
            bool status = false;

            var sw = new Stopwatch();
            // The header file is deleted first so its presence can signal completion. If the
            // delete fails, no process is started.
            if (MyFile.Delete(_returnHeader))
            {
                try
                {
                    using Process swfwClient = new Process();
                    
                    // Cover the instance where this client was not installed by the product installer
                    if (!File.Exists(_swfwClientPath))
                    {
                        // If the product install is absent, the helper is expected beside this
                        // assembly.
                        _swfwClientPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SwFwClient.exe";
                    }

                    swfwClient.StartInfo.FileName = _swfwClientPath;
                    // Each argument is quoted separately, so paths and printer names containing
                    // spaces reach the helper intact.
                    swfwClient.StartInfo.Arguments = string.Format("{0} {1} {2} {3} {4}", QuoteArgument(_printerName), QuoteArgument(operation), QuoteArgument(ledmUri), QuoteArgument(_returnHeader), QuoteArgument(xmlFile));
                    swfwClient.StartInfo.WorkingDirectory = _tempPath;
                    swfwClient.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // The helper's output is not captured. Results arrive only through the two
                    // files.
                    swfwClient.StartInfo.UseShellExecute = true;
                    

                    // This call does not block
                    swfwClient.Start();
                    sw.Start();

                    // NetworkStatusTimeout is in seconds. The loop checks every 100 ms, so
                    // completion is seen up to about 100 ms late.
                    while (sw.ElapsedMilliseconds < Settings.Default.NetworkStatusTimeout * 1000)
                    {
                        if (File.Exists(_returnHeader) && File.Exists(xmlFile))
                        {
                            sw.Stop();
                            _elapsedMs = sw.ElapsedMilliseconds;

                            // Replies slower than 3 seconds are logged even though they count as
                            // success.
                            if (_elapsedMs > 3000)
                            {
                                _trace.LogError(string.Format("File: {0} Created (ms):{1} ", xmlFile, _elapsedMs));
                            }

                            status = true;
                            break;
                        }
                        Thread.Sleep(100);
                    }

                    if (status)
                    {
                        using (var sr = new StreamReader(_returnHeader))
                        {
                            _response = sr.ReadLine();

                            // An empty header file, or a first line without "OK", turns an
                            // otherwise completed call into failure.
                            if (_response == null || !_response.Contains("OK"))
                            {
                                _trace.LogError("HTTP response not OK");
                                status = false;
                            }
                        }
                    }
                    else
                    {
                        _trace.LogError("Timeout waiting for return values");
                        // A helper that never answered is stopped, so none are left hanging.
                        if (!swfwClient.HasExited)
                        {
                            swfwClient.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _trace.LogError(ex.ToString());
                    status = false;
                }
            }
            else
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Quotes a value by the Windows command-line convention. Backslashes count literally
        /// unless they precede a quote, so a run before a quote becomes 2n+1 backslashes. For
        /// example, a\"b becomes "a\\\"b". A trailing run is doubled so the closing quote survives:
        /// C:\dir\ becomes "C:\dir\\".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                // An empty or null value still produces an explicit empty argument, so later
                // arguments keep their positions.
                return "\"\"";
            }

            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                sb.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(ch);
            }

            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }
        #endregion

        // WARNING - Be carefull with these namespace lines. Some tags were having NS0 attributes and failing
        // to be matched with for instance: B6 = ID_OPERATING_MODE, K5 = ID_MEDIA_TYPE.
        // It was caused by the tags with the NS0 attribute like so: <ns0:TransferMedia>... </ns0:TransferMedia>.
        private static readonly XNamespace Prdcfgdyn2 = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16";
        /// <summary>
        /// Namespace of the TorlafenStatus element inside ProductSettings.
        /// </summary>
        private static readonly XNamespace Dd = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";
        /// <summary>
        /// Default namespace of the InternalPrintDyn template. PostCleanCommand needs it to find
        /// JobType.
        /// </summary>
        private static readonly XNamespace Internalprintdyn = "http://www.hp.com/schemas/imaging/con/ledm/internalprintdyn/2008/03/21";
    }
}
