/*
 * Sends GET, PUT and POST requests to a printer's DevMgmt paths by running an external
 * SwFwClient.exe helper, exchanging data through files in the temp directory. PutPost picks a path
 * and verb from a file's extension, first three lines and size. PutCommand wraps raw text in a
 * ProductConfigDyn document, and GetLEDM fetches a named XML resource and loads it. All of these
 * end in PerformOp, which starts the helper, waits for its header file and data file, and reads
 * the first header line into Response. Setting PrinterType recomputes the helper path, and
 * PrinterName is passed as the helper's first argument.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml.Linq;
using System.Text;
using Utils;

namespace SWFWUpdater
{
	class SwFwClient
	{
		/// <summary>
		/// Built by SetSWFWClientPath from the printer type. PerformOp replaces it with the copy
		/// beside this assembly when the file is missing, and that choice persists until
		/// PrinterType is set again.
		/// </summary>
		private string _swfwClientPath;
		private string _printerName;
		private readonly string _tempPath;
		private readonly string _returnHeader;
		/// <summary>
		/// Milliseconds from the helper's start until polling and header reading finished in the
		/// last PerformOp; 0 if the helper was never started.
		/// </summary>
		private long _elapsedMs;
		/// <summary>
		/// Set to null and then to the first header line only when both files appeared in time.
		/// Otherwise it keeps the value from an earlier call.
		/// </summary>
		private string _response;
		private PrinterType _printerType;

		private static readonly XNamespace Prdcfgdyn2 = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16";
		private static readonly XNamespace Dd = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";

		private const string ProductConfigFile = "ProductConfigDyn.xml";
		private const string ProductStatusFile = "ProductStatusDyn.xml";
		private const string ConsumableConfigFile = "ConsumableConfigDyn.xml";

		public SwFwClient()
		{
			_tempPath = Path.GetTempPath();
			_returnHeader = _tempPath + "httpResponse.txt";
			_elapsedMs = 0;
			// The type must be set before SetSWFWClientPath runs, since the path depends on it;
			// LX2000 is the default.
			_printerType = PrinterType.LX2000;
			SetSWFWClientPath();
		}

		private void SetSWFWClientPath()
		{
			_swfwClientPath = GetProgramFilesPath();
			// This is the structure we always use.
			if (!_swfwClientPath.EndsWith("\\")) _swfwClientPath += "\\";
			// The executable is from the installation path
			if (_printerType == PrinterType.LX1000)
				_swfwClientPath += @"Torlafen Technology\Torlafen Color Label 1000\Bin\SwFwClient.exe";
			else
				_swfwClientPath += @"Torlafen Technology\Torlafen Color Label 2000\Bin\SwFwClient.exe";
		}

		private string GetProgramFilesPath()
		{
			string programFilesDir;

			// A 32-bit process on 64-bit Windows gets the x86 folder from
			// SpecialFolder.ProgramFiles, so ProgramW6432 is read to reach the 64-bit Program
			// Files.
			if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
			{
				programFilesDir = Environment.GetEnvironmentVariable("ProgramW6432");
			}
			else
			{
				programFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			}

			if (string.IsNullOrEmpty(programFilesDir))  // fallback if above returns any empty string
			{
				// Keeps only the drive letter of whatever folder is reported. For example,
				// "D:\Program Files (x86)" yields "D:\Program Files", and anything without "X:" at
				// the start yields "C:\Program Files".
				string pff = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
				char cDriveLetter = 'C';
				if ((pff.Length >= 2) && (pff[1] == ':'))
				{
					cDriveLetter = pff[0];
				}
				programFilesDir = String.Format("{0}:\\Program Files", cDriveLetter);
			}

			return programFilesDir;
		}

		/// <summary>
		/// Write-only; each assignment rebuilds the helper path for the chosen model.
		/// </summary>
		public PrinterType PrinterType
		{
			set
			{
				_printerType = value;
				SetSWFWClientPath();
			}
		}

		public string PrinterName
		{
			set { _printerName = value; }
		}
		
		public long ElapseTime 
		{
			get { return _elapsedMs; }
		}

		public string Response 
		{
			get { return _response; }
		}

		/// <summary>
		/// Chooses the request from the file. An .xml file naming ProductStatusDyn or
		/// ConsumableConfigDyn in its first three lines is PUT to that path. Any other file naming
		/// ProductConfigDyn, and any other .xml file, is PUT to ProductConfigDyn. Other files over
		/// 255 bytes are POSTed to the firmware path, and smaller ones are sent as command text.
		/// For example, a 300 KB .bin goes to the firmware path, and a 40-byte .txt goes to
		/// PutCommand.
		/// </summary>
		public bool PutPost(string filename)
		{
			bool rVal = false;
			// initialized to product config
			string ledmURI = "/DevMgmt/ProductConfigDyn.xml";

			// Find out which file based on the first few lines of the file
			try
			{
				using (var sr = new StreamReader(filename, Encoding.ASCII))
				{
					// ReadLine returns null at end of file, and concatenating null adds nothing,
					// so files shorter than three lines still work.
					var text = sr.ReadLine() + sr.ReadLine() + sr.ReadLine();

					var extension = Path.GetExtension(filename);
					if (extension != null)
					{
						var ext = extension.ToLower();
						if (string.IsNullOrEmpty(ext)) ext = "";
						if (ext == ".xml" && text.Contains("ProductStatusDyn"))
						{
							ledmURI = "/DevMgmt/ProductStatusDyn.xml";
						}
						else if (ext == ".xml" && text.Contains("ConsumableConfigDyn"))
						{
							ledmURI = "/DevMgmt/ConsumableConfigDyn.xml";
						}
						else if (ext != ".xml" && !text.Contains("ProductConfigDyn"))
						{
							var fi = new FileInfo(filename);
							if (fi.Length > 255)
							{
								// Large file.  Presume firmware update.
								ledmURI = "/Calhoun/FirmwareUpdate";
								return PerformOp("POST", ledmURI, filename);
							}
							// file is small perhaps Torlafen Status command
							// read command from file
							{
								// The reader has already buffered data past the third line, so the
								// buffer is discarded before rewinding the base stream; otherwise
								// ReadToEnd would return stale buffered text.
								sr.DiscardBufferedData();
								sr.BaseStream.Seek(0, SeekOrigin.Begin);    // reset the point from which to read
								var cmd = sr.ReadToEnd();
								return PutCommand(cmd);
							}
						}
					}
					rVal = PerformOp("PUT", ledmURI, filename);
				}
			}
			catch (Exception ex)
			{
				// Any read or helper error is logged and the method returns false.
				TracerST.Instance.LogError(ex.ToString());
			}
			return rVal;
		}

		/// <summary>
		/// Fills the TorlafenStatus element of a fixed ProductConfigDyn template with the command
		/// text and PUTs it. Setting Value stores it as text, so XML special characters are escaped
		/// when saved. The temp ProductConfigDyn.xml is overwritten on every call.
		/// </summary>
		public bool PutCommand(string command)
		{
			var doc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
										   "<ProductConfigDyn xmlns=\"http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16\"" +
										   " xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"" +
										   " xsi:schemaLocation=\"http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16 ProductConfigDyn.xsd\">" +
										   "<ProductSettings>" +
										   "<TorlafenStatus xmlns=\"http://www.hp.com/schemas/imaging/con/dictionaries/1.0/\"></TorlafenStatus>" +
										   "</ProductSettings>" +
										   "</ProductConfigDyn>");

			if (doc.Root != null)
			{
				// ProductSettings uses the document's default namespace, but TorlafenStatus
				// declares its own, so each lookup needs the matching XNamespace or it returns
				// null.
				var productSettings = doc.Root.Element(Prdcfgdyn2 + "ProductSettings");
				if (productSettings != null)
				{
					var textElement = productSettings.Element(Dd + "TorlafenStatus");
					if (textElement != null)
						textElement.Value = command;
				}
			}
			var configFile = _tempPath + ProductConfigFile;
			doc.Save(configFile);
			return PerformOp("PUT", "/DevMgmt/ProductConfigDyn.xml", configFile);
		}  // putCommand

		public bool GetLEDM(string xmlFile, ref XDocument xDoc)
		{
			var rVal = false;
			xDoc = null;

			// For example, printer "P1" and "ProductStatusDyn.xml" give
			// "<temp>P1-ProductStatusDyn.xml".
			var returnedFile = _tempPath + _printerName + "-" + xmlFile;

			// The old copy is removed first because PerformOp treats the output file's existence
			// as the reply. The request is made only when MyFile.Delete returns true.
			if (MyFile.Delete(returnedFile))
			{
				if (PerformOp("GET", "/DevMgmt/" + xmlFile, returnedFile))
				{
					var sw = new Stopwatch();
					sw.Start();
					// after the file is gotten this while loop seems unnecessary, except it gives us 100 msec to be sure 
					do
					{
						try
						{
							xDoc = XDocument.Load(returnedFile);
						}
						catch (Exception ex)
						{
							var msg = ex.Message;
						}
						if (xDoc != null)
						{
							rVal = true;
							break;
						}
					} while (sw.ElapsedMilliseconds < 100);
				}
			}
			return rVal;
		}

		/// <summary>
		/// Quotes one argument for Windows command-line parsing. Backslashes are doubled only when
		/// they come before a quote or the closing quote. For example, a"b becomes "a\"b" and
		/// C:\dir\ becomes "C:\dir\\"; null becomes "".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			if (value == null) return "\"\"";
			var sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (var c in value)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				if (c == '"')
					sb.Append('\\', backslashes * 2 + 1);
				else
					sb.Append('\\', backslashes);
				sb.Append(c);
				backslashes = 0;
			}
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		private bool PerformOp(string operation, string ledmURI, string xmlFile)
		{
			const int intervalMs = 100;
			var rVal = false;
			var sw = new Stopwatch();

			// The header is deleted first so that only a header written by this run counts as a
			// reply; if it cannot be removed, nothing is sent.
			if (!MyFile.Delete(_returnHeader))
				return false;

			try
			{
				using var process = new Process();

				// If SwFwClient is not at the installation path, use the copy in our own directory.
				if (!File.Exists(_swfwClientPath))
					_swfwClientPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\SwFwClient.exe";

				process.StartInfo.FileName = _swfwClientPath;
				process.StartInfo.Arguments = string.Format("{0} {1} {2} {3} {4}",
															QuoteArgument(_printerName), QuoteArgument(operation), QuoteArgument(ledmURI),
															QuoteArgument(_returnHeader), QuoteArgument(xmlFile));
				process.StartInfo.WorkingDirectory = _tempPath;
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				process.StartInfo.UseShellExecute = true;

				process.Start();
				sw.Start();

				// NetworkStatusTimeout is in seconds; the default of 8 gives 8000 ms, checked
				// every 100 ms.
				while (sw.ElapsedMilliseconds < Properties.Settings.Default.NetworkStatusTimeout *1000)
				{
					// For GET, xmlFile is the helper's output. For PUT and POST it is the input
					// and already exists, so only the header decides.
					if (File.Exists(_returnHeader) && File.Exists(xmlFile))
					{
						rVal = true;
						break;
					}
					System.Threading.Thread.Sleep(intervalMs);
				}

				if (rVal)
				{
					var readSw = Stopwatch.StartNew();
					// The helper may still hold the header open when it appears, so opening can
					// throw; retries every 10 ms for up to 200 ms, and the break stops after the
					// first read. A header that could not be read in that time is no reply.
					rVal = false;
					_response = null;
					while (readSw.ElapsedMilliseconds < intervalMs * 2)
					{
						try
						{
							using (var sr = new StreamReader(_returnHeader))
							{
								_response = sr.ReadLine();
								// A reply counts as success only if the header's first line
								// contains "OK".
								rVal = _response != null && _response.Contains("OK");
								break;
							}
						}
						catch
						{
							System.Threading.Thread.Sleep(intervalMs / 10);
						}
					}
				}
				// A helper that never answered is stopped, so none are left hanging.
				else if (!process.HasExited)
					process.Kill();
			}
			catch (Exception ex)
			{
				// Start failures and other errors are swallowed and reported only as false.
				var message = ex.Message;
				rVal = false;
			}
			// The stopwatch is still running here, so the time includes header reading.
			_elapsedMs = sw.ElapsedMilliseconds;

			return rVal;
		}
	}  // SwFwClient
}  // SWFWUpdater
