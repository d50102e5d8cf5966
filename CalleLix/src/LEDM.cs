/*
 * Reads one printer's LEDM XML documents through SwFwClient, or through an HttpClient when one is
 * set, and turns them into status text, error codes, ink and printhead levels, page and drop
 * counts, alignment results and adapter state. Init records the printer on the client and calls
 * UpdateStatus, which caches the product status, product config and consumable config documents
 * that most getters then parse. The usage, log and adapter documents are fetched again on each
 * call, with a few retries. GetAlignmentPrep stores a log sequence baseline that
 * GetAlignmentResult compares against, and reading PrinterStatusFormatted refreshes the shared
 * status list, error state and flags. Parse failures are swallowed, so callers get defaults such
 * as "", 0, false or 100.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CalleLix
{
    /// <summary>
    /// Keeps the cached documents and derived flags for a single printer; getters read whatever
    /// UpdateStatus last stored, so they go stale until it is called again.
    /// </summary>
    class LEDM
    {
        /// <summary>
        /// Created in the constructor and given the printer name and type in Init; every fetch
        /// except the alternate path in UpdateStatus goes through it.
        /// </summary>
        SwFwClient _swFwClient;
        /// <summary>
        /// When non-null, UpdateStatus fetches its three documents through this client using
        /// "/DevMgmt/" paths instead of the bare file names.
        /// </summary>
        HttpClient _httpClient;

        /// <summary>
        /// ProductSettings sits in this namespace, while EWS and ProductInformation under the
        /// config root use prdcfgdyn, so a lookup with the wrong one returns null.
        /// </summary>
        static readonly XNamespace prdcfgdyn2 = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16";
        static readonly XNamespace prdcfgdyn = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2007/11/05";
        /// <summary>
        /// Most leaf elements (ResourceURI, SerialNumber, MarkerColor, SequenceNumber and others)
        /// are qualified with dd; only ConsumableID is read with dd2.
        /// </summary>
        static readonly XNamespace dd = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";
        static readonly XNamespace dd2 = "http://www.hp.com/schemas/imaging/con/dictionaries/2008/10/10";
        static readonly XNamespace ccdyn = "http://www.hp.com/schemas/imaging/con/ledm/consumableconfigdyn/2007/11/19";
        static readonly XNamespace psdyn = "http://www.hp.com/schemas/imaging/con/ledm/productstatusdyn/2007/10/31";
        static readonly XNamespace pscat = "http://www.hp.com/schemas/imaging/con/ledm/productstatuscategories/2007/10/31";
        static readonly XNamespace pudyn = "http://www.hp.com/schemas/imaging/con/ledm/productusagedyn/2007/12/11";
        static readonly XNamespace io =    "http://www.hp.com/schemas/imaging/con/ledm/iomgmt/2008/11/30";
        static readonly XNamespace ad =    "http://www.hp.com/schemas/imaging/con/ledm/alertdetails/2007/10/31";
        static readonly XNamespace pldyn = "http://www.hp.com/schemas/imaging/con/ledm/productlogsdyn/2008/01/16";

        string _printerName;
        string _ipAddress;
        /// <summary>
        /// A single instance made in the constructor and returned by every GetJobDropCounts call,
        /// so a caller holding it sees later updates.
        /// </summary>
        CartridgeDropCount _jobDropCounts;
        /// <summary>
        /// This flag and _maintenanceInProgress change only when PrinterStatusFormatted is read,
        /// not when UpdateStatus runs.
        /// </summary>
        bool _alignmentNeeded;
        /// <summary>
        /// Set by GetFormattedStatus when a status contains "processing" and cleared on "ready";
        /// other statuses leave it unchanged.
        /// </summary>
        bool _printing;
        bool _maintenanceInProgress;
        /// <summary>
        /// Highest log sequence number seen by GetAlignmentPrep; -1 means no baseline, so
        /// GetAlignmentResult then counts every matching event in the log.
        /// </summary>
        int _startingSeqNum = -1;

        /// <summary>
        /// Holds the mapping of the last status string that ProcessHPErrors did not skip during the
        /// most recent rebuild.
        /// </summary>
        HpError _currentHpError;
        List<HpError> _currentHpErrorList;

        /// <summary>
        /// Rebuilt from the product status document each time PrinterStatusFormatted is read;
        /// GetFormattedStatus walks it again for every entry.
        /// </summary>
        List<string> _hpStatusStrings;

        /// <summary>
        /// Status, config and consumable documents are refreshed by UpdateStatus; usage, logs and
        /// adapters are refreshed inside the methods that read them.
        /// </summary>
        XDocument _xDocProductConfig;
        XDocument _xDocProductStatus;
        XDocument _xDocConsumableConfig;
        XDocument _xDocProductUsage;
        XDocument _xDocIoMgmtAdapters;
        XDocument _xDocInternalPrintDyn;
        XDocument _xDocProductLogs;

        StringHandlerST _myString;

        /// <summary>
        /// Bare file names passed to SwFwClient.GetLEDM; the HttpClient path in UpdateStatus uses
        /// full "/DevMgmt/" paths instead.
        /// </summary>
        const string ProductConfigXML = "ProductConfigDyn.xml";
        const string ProductStatusXML = "ProductStatusDyn.xml";
        const string ConsumableConfigXML = "ConsumableConfigDyn.xml";
        const string ProductUsageXML = "ProductUsageDyn.xml";
        const string IoMgmtAdaptersXML = "IoMgmtAdapters.xml";
        const string InternalPrintXML = "InternalPrintDyn.xml";
        const string ProductLogsXML = "ProductLogsDyn.xml";

        // Maximum dot counts used to estimate the remaining life of the printheads.
        const double MaxPrintHeadBlackCount = 3.5E6;
        /// <summary>
        /// Compared against the largest of the cyan, magenta and yellow values, not their sum.
        /// </summary>
        const double MaxPrintHeadColorCount = 1.5E6;

        /// <summary>
        /// Defaults to LX2000 in the constructor and is replaced by the type passed to Init.
        /// </summary>
        PrinterType _printerType;
       

        /// <summary>
        /// LEDM: default constructor
        /// </summary>
        public LEDM()
        {
            _ipAddress = "";
            _swFwClient = null;
            _httpClient = null;
            _xDocConsumableConfig = null;
            _xDocProductConfig = null;
            _xDocProductStatus = null;

            // The client exists from construction, so SendFile, SendCommand and the fetch methods
            // can run before Init, just without a printer name set.
            _swFwClient = new SwFwClient();
            _jobDropCounts = new CartridgeDropCount();

            _hpStatusStrings = new List<string>();
            _currentHpErrorList = new List<HpError>();

            _myString = StringHandlerST.Instance;

            _printerType = PrinterType.LX2000;
        }

        /// <summary>
        /// Init
        /// </summary>
        public bool Init(string printerName, PrinterType type)       
        {
            // Read the LEDM data once
            bool fSuccess = false;

            // The type and name are stored both here and on the client, and they must be set
            // before UpdateStatus because its fetches use the client.
            _printerType = type;

            _printerName = printerName;
            _swFwClient.PrinterName = printerName;
            _swFwClient.PrinterType = type;

            // The IP is read only after a successful status read, because GetIpAdress parses the
            // config document that UpdateStatus just fetched.
            if (UpdateStatus())
            {
                _ipAddress = GetIpAdress();
                fSuccess = true;
            }

            return fSuccess;
        }

        /// <summary>
        /// Update LEDM Status
        /// </summary>
        public bool UpdateStatus()
        {
            bool fSuccess = false;

            // Both branches fetch the same three documents; the only difference is which client
            // and path form is used.
            if (_httpClient != null)
            {
                // Only the status read decides success; the config and consumable reads are not
                // checked, so those documents may fail to load while this still returns true.
                if (_httpClient.GetLEDM("/DevMgmt/ProductStatusDyn.xml", ref _xDocProductStatus))
                {
                    _httpClient.GetLEDM("/DevMgmt/ProductConfigDyn.xml", ref _xDocProductConfig);
                    _httpClient.GetLEDM("/DevMgmt/ConsumableConfigDyn.xml", ref _xDocConsumableConfig);
                    fSuccess = true;
                }
            }
            else
            {
                // Same order as above: status first as the gate, then config and consumable, whose
                // results are ignored.
                if (_swFwClient.GetLEDM(ProductStatusXML, ref _xDocProductStatus))
                {
                    _swFwClient.GetLEDM(ProductConfigXML, ref _xDocProductConfig);
                    _swFwClient.GetLEDM(ConsumableConfigXML, ref _xDocConsumableConfig);
                    fSuccess = true;
                }
            }

            return fSuccess;
        }

        public bool SendFile(string filename)
        {
            // Returns the client's result unchanged.
            return _swFwClient.PutPost(filename);
        }

        public bool SendCommand(string command)
        {
            // Returns the client's result unchanged.
            return _swFwClient.PutCommand(command);
        }

        public string IP_Address
        {
            get
            {
                return _ipAddress;
            }
        }

        public bool AlignmentNeeded
        {
            get
            {
                return _alignmentNeeded;
            }
        }

        public bool MaintenanceInProgress
        {
            get
            {
                return _maintenanceInProgress;
            }
        }
       
        public HpError CurrentHpError
        {
            get
            {
                return _currentHpError;
            }
        }

        /// <summary>
        /// Walks ProductSettings, EWS and ResourceURI in the config document and returns that text
        /// as given; any missing level leaves the result "".
        /// </summary>
        private string GetIpAdress()
        {
            string ipAddress = "";
            try
            {
                // If the config document was never loaded, this dereference throws and the catch
                // returns "".
                if (_xDocProductConfig.Root != null)
                {
                    XElement psData = _xDocProductConfig.Root.Element(prdcfgdyn2 + "ProductSettings");
                    if (psData != null)
                    {
                        XElement ews = psData.Element(prdcfgdyn + "EWS");
                        if (ews != null)
                        {
                            XElement address = ews.Element(dd + "ResourceURI");
                            if (address != null)
                            {
                                ipAddress = address.Value;
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
            return ipAddress;
        }

        public CartridgeDropCount GetJobDropCounts()
        {
            // It seems that sometimes the GetLEDM throws an exception for some reason  
            // that I don't understand.  It sometimes works when I call it repeatedly.
            int retries = 3;
            // The loop has no early exit, so up to three reads happen and each successful one
            // overwrites the counts set by the one before.
            while (retries > 0)
            {
                retries--;
                // A failed read just spends one pass; the counts keep whatever values they had.
                if (_swFwClient.GetLEDM(ProductUsageXML, ref _xDocProductUsage))
                {
                    try
                    {
                        XDocument xDoc = _xDocProductUsage;
                        if (xDoc.Root != null)
                        {
                            // Consumables are taken from every ConsumableSubunit under the root;
                            // an item whose color matches none of the four names is skipped.
                            var items = xDoc.Root.Elements(pudyn + "ConsumableSubunit").Elements(pudyn + "Consumable");
                            foreach (var item in items)
                            {
                                // Color names are compared case-sensitively; a missing MarkerColor
                                // or JobDropCount makes First throw, which ends this pass with
                                // only earlier items applied.
                                if (item.Elements(dd + "MarkerColor").First().Value == "Magenta")
                                {
                                    _jobDropCounts.MagentaJobDropCount = Int64.Parse(item.Elements(dd + "JobDropCount").First().Value);
                                }
                                if (item.Elements(dd + "MarkerColor").First().Value == "Cyan")
                                {
                                    _jobDropCounts.CyanJobDropCount = Int64.Parse(item.Elements(dd + "JobDropCount").First().Value);
                                }
                                if (item.Elements(dd + "MarkerColor").First().Value == "Yellow")
                                {
                                    _jobDropCounts.YellowJobDropCount = Int64.Parse(item.Elements(dd + "JobDropCount").First().Value);
                                }
                                if (item.Elements(dd + "MarkerColor").First().Value == "Black")
                                {
                                    _jobDropCounts.BlackJobDropCount = Int64.Parse(item.Elements(dd + "JobDropCount").First().Value);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            // After three failed reads this returns the counts unchanged from earlier calls, or
            // zeros on the first call.
            return _jobDropCounts;
        }

        /// <summary>
        /// Before printing the alignment page, find out where we are 
        /// in the printer log using the LEDM <see cref="ProductLogs"/>
        /// </summary>
        public bool GetAlignmentPrep()
        {
            bool result = false;

            // It seems that sometimes the GetLEDM throws an exception for some reason  
            // that I don't understand.  It sometimes works when I call it repeatedly.
            int retries = 3;
            // Reset first, so a run where every read fails leaves no baseline and
            // GetAlignmentResult then counts every matching event in the log.
            _startingSeqNum = -1;
            while (retries > 0)
            {
                retries--;
                if (_swFwClient.GetLEDM(ProductLogsXML, ref _xDocProductLogs))
                {
                    try
                    {
                        XDocument xDoc = _xDocProductLogs;
                        if (xDoc.Root != null)
                        {
                            var eventLogs = xDoc.Root.Elements(pldyn + "EventLog").Elements(pldyn + "Event");
                            foreach (var eventLog in eventLogs)
                            {
                                // Keeps the maximum across all events regardless of order; for
                                // example, sequence numbers 40, 57 and 51 leave the baseline at
                                // 57.
                                int seqNum = Int32.Parse(eventLog.Elements(dd + "SequenceNumber").First().Value);
                                if (seqNum > _startingSeqNum)
                                {
                                    _startingSeqNum = seqNum;
                                }

                            }
                            // Success is reported once the root parses, even for an empty log, and
                            // the break stops further retries.
                            result = true;
                            break;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Call after GetAlignmentPrep and after the alignment page is printed; it finds the newest
        /// "printed" and "failed" events after the baseline and compares them.
        /// </summary>
        public bool GetAlignmentResult(ref bool fAlignFailed)
        {
            bool result = false;

            // It seems that sometimes the GetLEDM throws an exception for some reason  
            // that I don't understand.  It sometimes works when I call it repeatedly.
            int retries = 3;
            while (retries > 0)
            {
                retries--;
                if (_swFwClient.GetLEDM(ProductLogsXML, ref _xDocProductLogs))
                {
                    // Reset on every read so a retry never mixes events from two fetches.
                    int seqNum_LastPrintedEvent = -1;   // should be found from search
                    int seqNum_LastAlignFailed = -1;   // may not exist if aligned OK

                    try
                    {
                        XDocument xDoc = _xDocProductLogs;
                        if (xDoc.Root != null)
                        {
                            var eventLogs = xDoc.Root.Elements(pldyn + "EventLog").Elements(pldyn + "Event");
                            foreach (var eventLog in eventLogs)
                            {
                                // A failure event must carry one of the two listed codes and the
                                // exact detail text "alignment failed"; other details under the
                                // same codes are ignored.
                                if (eventLog.Elements(dd + "EventCode").First().Value == "69546" ||
                                    eventLog.Elements(dd + "EventCode").First().Value == "72450")   // alignment failed --  idUKnownPageAlignmentFailure,   idAlignmentFailedEvent
                                {
                                    string strDetail = eventLog.Elements(dd + "EventDetail").First().Value;
                                    if (strDetail == "alignment failed")
                                    {
                                        int seqNum = Int32.Parse(eventLog.Elements(dd + "SequenceNumber").First().Value);
                                        // Events at or below the baseline belong to earlier runs;
                                        // for example, with baseline 500, a failure at 498 is
                                        // ignored and one at 508 is kept.
                                        if (seqNum > _startingSeqNum && seqNum > seqNum_LastAlignFailed)
                                        {
                                            seqNum_LastAlignFailed = seqNum;
                                        }
                                    }
                                }
                                if (eventLog.Elements(dd + "EventCode").First().Value == "72234")   // alignment page printed  --  idAlignmentPagePrintedEvent
                                {
                                    int seqNum = Int32.Parse(eventLog.Elements(dd + "SequenceNumber").First().Value);

                                    // The same baseline filter applies to the printed events.
                                    if (seqNum > _startingSeqNum && seqNum > seqNum_LastPrintedEvent)
                                    {
                                        seqNum_LastPrintedEvent = seqNum;
                                    }
                                }
                            }
                            // If neither event is newer than the baseline, result stays false and
                            // fAlignFailed is left untouched.
                            if (seqNum_LastPrintedEvent != -1 || seqNum_LastAlignFailed != -1)
                            {
                                // Both events may have happened.  (This should not happen, but could.)
                                // Determine which one happened last (might not ever be seen.)
                                if (seqNum_LastPrintedEvent > seqNum_LastAlignFailed)
                                {
                                    fAlignFailed = false; // success
                                }
                                else if (seqNum_LastAlignFailed > seqNum_LastPrintedEvent)
                                {
                                    // For example, with baseline 500, printed at 510 and failed at
                                    // 508, the earlier branch sets success; if the two numbers are
                                    // equal, neither branch runs and fAlignFailed keeps the
                                    // caller's value while result is still true.
                                    fAlignFailed = true; // failure
                                }

                                result = true;
                            }
                            // Breaks whenever the root parsed, even with no result, so a missing
                            // event is not retried here.
                            break;
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return result;
        }

        public uint GetTotalPageCount()
        {
            uint totalPageCount = 0;
            // The do-while tests retries-- after each pass, giving up to five reads in total.
            int retries = 4;
            do
            {
                if (_swFwClient.GetLEDM(ProductUsageXML, ref _xDocProductUsage))
                {
                    try
                    {
                        if (_xDocProductUsage.Root != null)
                        {
                            XElement ps = _xDocProductUsage.Root.Element(pudyn + "PrinterSubunit");
                            if (ps != null)
                            {
                                XElement ti = ps.Element(dd + "TotalImpressions");
                                if (ti != null)
                                {
                                    totalPageCount = UInt32.Parse(ti.Value);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // ignored
                    }
                }
                // A count of 0 is treated as a failed read and retried, so a printer that truly
                // reports 0 costs all five reads.
                if (totalPageCount != 0)
                {
                    break;
                }

            } while (retries-- > 0);
           
            // Returns 0 when every attempt fails or parses nothing.
            return totalPageCount;
        }

        public bool AdapterConnected(string adapterName)
        {
            bool isConnected = false;

            // LEDM failed quite a bit in early models
            // try it a few times to avoid false errors
            int retries = 2;
            // With retries at 2 and the post-decrement test, this makes up to three reads; a false
            // result is retried just like a failed read.
            do
            {
                try
                {
                    if (_swFwClient.GetLEDMIo(IoMgmtAdaptersXML, ref _xDocIoMgmtAdapters))
                    {
                        XDocument xDoc = _xDocIoMgmtAdapters;
                        if (xDoc != null)
                        {
                            // select element with Name = "Internal Wired 10/100/1000"
                            // get its isConnected element

                            var hardwareConfigs = xDoc.Root
                                .Elements(io + "Adapter")
                                .Elements(io + "HardwareConfig");

                            // Matches the adapter's Name exactly as passed, so spelling and case
                            // must match the document.
                            var namedConfigs = hardwareConfigs.Where(e => (string)e.Element(dd + "Name") == adapterName);

                            // Only the exact text "true" counts as connected; when no adapter
                            // matches, First throws and the catch keeps false.
                            isConnected = namedConfigs.Elements(dd + "IsConnected").First().Value == "true";
                        }
                    }
                }
                catch
                {
                    // ignored
                }

                if (isConnected)
                {
                    break;
                }
            } while (retries-- > 0);

            return isConnected;
        }

        /// <summary>
        /// The client's return value is discarded here, unlike in AlignPrinter.
        /// </summary>
        public void CleanPrintHead()
        {
            _swFwClient.PostCleanCommand("cleaningPage");
        }

        /// <summary>
        /// Only asks the printer to print the page; use GetAlignmentPrep before and
        /// GetAlignmentResult after to learn the outcome.
        /// </summary>
        public bool AlignPrinter()
        {
            return _swFwClient.PostCleanCommand("alignmentPage");
        }

        public string PrinterStatus
        {
            get
            {
                string myStatusString = "";
                try
                {
                    // Searches Status elements anywhere in the document and joins their categories
                    // with three spaces; a Status without StatusCategory throws and the text built
                    // so far is returned.
                    foreach (var item in _xDocProductStatus.Descendants())
                    {
                        if (item.Name == psdyn + "Status")
                        {
                            myStatusString += item.Element(pscat + "StatusCategory").Value + "   ";
                        }
                    }
                }
                catch
                {
                    // ignored
                }
                return myStatusString;
            }
        }

        /// <summary>
        /// PrinterStatusFormatted: return a paragraph with the formatted Printer Status
        /// </summary>
        public string PrinterStatusFormatted
        {
            get
            {
                // Cleared first so the list reflects only the current document; this list also
                // drives ProcessHPErrors and the two flags below.
                _hpStatusStrings.Clear();

                string myStatusString = "";
                try
                {
                    foreach (var item in _xDocProductStatus.Descendants())
                    {
                        if (item.Name == psdyn + "Status")
                        {
                            _hpStatusStrings.Add(item.Element(pscat + "StatusCategory").Value);
                        }
                    }

                    foreach (string status in _hpStatusStrings)
                    {
                        // Every entry is formatted in document order, and each call may rebuild
                        // the shared error list from the whole list.
                        myStatusString += GetFormattedStatus(status);
                    }

                    // Set only when the loops above finish; an exception leaves both flags at
                    // their previous values.
                    _alignmentNeeded = _hpStatusStrings.Contains("calibrationRequired");
                    _maintenanceInProgress = _hpStatusStrings.Contains("maintenanceInProgress");
                }
                catch
                {
                    // ignored
                }

                return myStatusString;
            }
        }

        /// <summary>
        /// Turns one status string into display text and, unless it is a "genuine" or "improper"
        /// status, rebuilds the error state from all of _hpStatusStrings.
        /// </summary>
        private string GetFormattedStatus(string value)
        {
            string status = "";

            // Matching is on lowercase text, so "improperShutdown" is hidden from the display
            // here, though it can still be mapped when another status triggers the rebuild below.
            if (!value.ToLower().Contains("genuine") && !value.ToLower().Contains("improper"))
            {
                // The error state is reset and rebuilt from the full list, so after formatting it
                // reflects every status, not only this value.
                _currentHpError = HpError.None;
                _currentHpErrorList.Clear();
                foreach (string s in _hpStatusStrings)
                {
                    ProcessHPErrors(s);
                }
                // The order of checks decides the outcome: a string containing both "processing"
                // and "ready" is shown as printing.
                if (value.ToLower().Contains("processing"))
                {
                    _printing = true;
                    status = _myString.Get("Printing") + "  ";
                }
                else if (value.ToLower().Contains("ready"))
                {
                    _printing = false;
                    status = _myString.Get("Ready") + "  ";
                }
                else if (value.ToLower().Contains("usedconsumable"))
                {
                    // ignore "usedConsumable" status
                    // since it can exist even
                    // when a cart is at 0%
                    status = "";
                }
                else if (value.ToLower().Contains("realtimeclockfailure"))
                {
                    // ignore "realTimeClockFailure" status
                    // since it actually doesn't indicate a real issue
                    status = "";
                }
                else
                {
                    // Unknown statuses are shown as their raw text followed by two spaces.
                    status = value + "  ";
                }

            }
            return status;
        }

        /// <summary>
        /// ProcessHPErrors: gets the current error that the printer is reporting
        /// </summary>
        /// <param name="value"></param>
        private void ProcessHPErrors(string value)
        {
            // Don't save off status errors that aren't really errors
            if (value.ToLower().Contains("processing") || 
                value.ToLower().Contains("ready") || 
                value.ToLower().Contains("usedconsumable") ||
                value.ToLower().Contains("canceljob")
                )
                return;

            // These checks are case-sensitive and the first match wins, so a string containing two
            // keys maps to whichever appears first in this chain.
            if (value.Contains("missingPrintHead"))
            {
                _currentHpError = HpError.MissingPrintHead;
            }
            else if (
                value.Contains("replaceCartridgeOut") ||
                value.Contains("sehoAtInsertion") ||
                value.Contains("shaidOOITooEarlyFailure") ||
                value.Contains("shaidCalibrationCounterFailure")
                )
            {
                _currentHpError = HpError.CartridgeOut;
            }
            else if (value.Contains("printFailure") || value.Contains("printerError"))
            {
                _currentHpError = HpError.PrinterFailure;
            }
            else if (value.Contains("cartridgeFailure"))
            {
                _currentHpError = HpError.InkCartridgeFailure;
            }
            else if (value.Contains("incompatibleConsumable"))
            {
                _currentHpError = HpError.IncompatibleInk;
            }
            else if (value.Contains("insertSETUPCartridge"))
            {
                _currentHpError = HpError.SetupCartridgesNeeded;
            }
            else if (value.Contains("insertNonSETUPCartridge"))
            {
                _currentHpError = HpError.NonSetupCartridgesNeeded;
            }
            else if (value.Contains("cartridgeMissing"))
            {
                _currentHpError = HpError.CartridgeMissing;
            }
            else if (value.Contains("startupRoutineFailed"))
            {
                _currentHpError = HpError.StartupFailed;
            }
            else if (value.Contains("inkTooLowToPrime"))
            {
                _currentHpError = HpError.InkTooLowToPrime;
            }
            else if (value.Contains("antiTheftEnabledSupplyDetected"))
            {
                _currentHpError = HpError.AntiTheft;
            }
            else if (value.Contains("primeMotorFailure"))
            {
                _currentHpError = HpError.PrimeMotorFailure;
            }
            else if (value.Contains("jamInPrinter"))
            {
                _currentHpError = HpError.PrinterJam;
            }
            else if (value.Contains("carriageJam"))
            {
                _currentHpError = HpError.CarriageJam;
            }
            else if (value.Contains("closeDoorOrCover"))
            {
                _currentHpError = HpError.CoverOpen;
            }
            else if (value.Contains("calibrationRequired"))
            {
                _currentHpError = HpError.CalibrationRequired;
            }
            else if (value.Contains("calibrating"))
            {
                _currentHpError = HpError.Calibrating;
            }
            else if (value.Contains("maintenanceInProgress"))
            {
                _currentHpError = HpError.MaintenanceInProgress;
            }
            else if (value.Contains("cartridgeLow"))
            {
                _currentHpError = HpError.CartridgeLow;
            }
            else if (value.Contains("inReserveMode"))
            {
                // Reserve mode is treated as the same error as an out cartridge.
                _currentHpError = HpError.CartridgeOut;
            }

            else if (value.Contains("improperShutdown"))
            {
                _currentHpError = HpError.ImproperShutdown;
            }

            else if (value.Contains("realTimeClockFailure"))
            {
                _currentHpError = HpError.RealTimeClock;
            }

            else
            {
                // Any other status that was not skipped above maps to None and is still added to
                // the list.
                _currentHpError = HpError.None;
            }
            // Skipped statuses add nothing, so the list can be shorter than the status list, and
            // it is empty when every status was skipped.
            _currentHpErrorList.Add(_currentHpError);
        }
        /// <summary>
        /// Returns the live list, which is cleared and refilled the next time
        /// PrinterStatusFormatted is read.
        /// </summary>
        public List<HpError> CurrentHpErrorList
        {
            get
            {
                return _currentHpErrorList;
            }
        }

        /// <summary>
        /// TorlafenStatusString
        /// </summary>
        public string TorlafenStatusString
        {
            get
            {
                string TorlafenStatusString = "";

                try
                {
                    // Looks only for a direct child of the config root in the dd namespace; a
                    // missing config document throws and yields "".
                    XElement TorlafenStatus = _xDocProductConfig.Root.Element(dd + "TorlafenStatus");
                    if (TorlafenStatus != null)
                    {
                        TorlafenStatusString = TorlafenStatus.Value;
                    }
                }
                catch
                {
                    // ignored
                }

                return TorlafenStatusString;
            }
        }


        /// <summary>
        /// HpSerialNumber
        /// </summary>
        public string HpSerialNumber
        {
            get
            {
                String SerialNumber = "";

                try
                {
                    // A missing ProductInformation element makes the second Element call throw,
                    // which the catch turns into "".
                    XElement SN = _xDocProductConfig.Root.Element(prdcfgdyn + "ProductInformation").Element(dd + "SerialNumber");
                    if (SN != null)
                    {
                        SerialNumber = SN.Value;
                    }
                }
                catch
                {
                    // ignored
                }

                return SerialNumber;
            }

        }

        /// <summary>
        /// HpFwVersion
        /// </summary>
        public string HpFwVersion
        {
            get
            {
                string Version = "";

                try
                {
                    XDocument xDoc = _xDocProductConfig;

                    if (xDoc.Root != null)
                    {
                        // Revision and Date come from the same Version element; a missing
                        // ProductInformation or Version throws and leaves Version "".
                        XElement Revision =
                            xDoc.Root.Element(prdcfgdyn + "ProductInformation").Element(dd + "Version").Element(dd + "Revision");
                        XElement Date =
                            xDoc.Root.Element(prdcfgdyn + "ProductInformation").Element(dd + "Version").Element(dd + "Date");

                        if (Revision != null && Date != null)
                        {
                            // Both parts are required; the result reads like "FW Version:
                            // <revision>  (<date>)", with two spaces before each part.
                            Version = string.Format("FW Version:  {0}  ({1})", Revision.Value, Date.Value);
                        }
                    }
                }
                catch
                {
                    // ignored
                }
                return Version;
            }
        }

        /// <summary>
        /// CartridgeStatus
        /// </summary>
        public Cartridge CartridgeStatus
        {
            get
            {
                // Brand and state are passed by ref straight into the cartridge's members, so
                // GetInkLevel fills them as it finds them.
                Cartridge cartridge = new Cartridge();
                // The letters must equal the ConsumableLabelCode values in the consumable
                // document.
                cartridge.InkLevelCyan = GetInkLevel("C", ref cartridge.BrandCyan, ref cartridge.StateCyan);
                cartridge.InkLevelMagenta = GetInkLevel("M", ref cartridge.BrandMagenta, ref cartridge.StateMagenta);
                cartridge.InkLevelYellow = GetInkLevel("Y", ref cartridge.BrandYellow, ref cartridge.StateYellow);
                cartridge.InkLevelBlack = GetInkLevel("K", ref cartridge.BrandBlack, ref cartridge.StateBlack);

                return cartridge;
            }
        }

        /// <summary>
        /// GetInkLevel: 
        /// </summary>
        /// <param name="inkName">Indicates the cartridge: C, M, Y, or K</param>
        /// <param name="brand">The cartridge's brand name.  Set by this function when found.</param>
        /// <param name="state">The cartridge's status.  Set by this function when found.</param>
        /// <returns></returns>
        private int GetInkLevel(string inkName, ref string brand, ref string state)
        {
            // Returns 0 when the document is missing or any element is absent, so 0 can mean
            // either empty or unreadable.
            int intInkLevel = 0;

            try
            {
                XDocument xDoc = _xDocConsumableConfig;
                if (xDoc.Root != null)
                {
                    // Selects the ConsumableInfo entries whose label code equals inkName; when
                    // none match, the First calls below throw.
                    IEnumerable<XElement> colorCartridge =
                        from el in xDoc.Root.Elements(ccdyn + "ConsumableInfo")
                        where (string)el.Element(dd + "ConsumableLabelCode") == inkName
                        select el;
                    // Brand is assigned before state and level, so a failure on a later line
                    // leaves brand updated while state keeps the caller's value.
                    brand = colorCartridge.Elements(dd + "ConsumableLifeState").First().Element(dd + "Brand").Value;
                    state = colorCartridge.Elements(dd + "ConsumableLifeState").First().Element(dd + "ConsumableState").Value;
                    // The level is the integer percentage remaining, for example "45" becomes 45.
                    intInkLevel = Int32.Parse(colorCartridge.Elements(dd + "ConsumablePercentageLevelRemaining").First().Value);
                }
            }
            catch
            {
                // ignored
            }

            return intInkLevel;
        }

        /// <summary>
        /// Timestamp
        /// </summary>
        public string Timestamp
        {
            get
            {
                string timestamp = "";

                try
                {
                    // Any missing level in the chain throws and yields "".
                    timestamp = _xDocProductConfig.Root.Element(prdcfgdyn2 + "ProductSettings").Element(dd + "TimeStamp").Value;
                }
                catch
                {
                    // ignored
                }

                return timestamp;
            }
        }

        public bool IsPrinting
        {
            get
            {
                return _printing;
            }
        }

        /// <summary>
        /// Decodes usage bits from the printhead's ConsumableID hex string and returns the lower of
        /// the black and color percentages remaining; it returns 100 when anything fails.
        /// </summary>
        public double GetPrintHeadPercentRemaining()
        {
            // One-based bit positions: black reads bits 101 to 108 (indexes), and with color at
            // 88, cyan reads 94 to 100, magenta 87 to 93 and yellow 80 to 86.
            const int blackStartLocation = 102;
            const int colorStartLocation = 88;

            PrintHeadStatus printHeadStatus = new PrintHeadStatus();

            double blackPercent = 100.00;
            double colorPercent = 100.00;

            try
            {
                XDocument xDoc = _xDocConsumableConfig;
                if (xDoc.Root != null)
                {
                    IEnumerable<XElement> printHeadCartridge =
                        from el in xDoc.Root.Elements(ccdyn + "ConsumableInfo")
                        where (string)el.Element(dd + "ConsumableLabelCode") == "CMYK"
                        select el;

                    // The printhead is the ConsumableInfo entry labelled "CMYK"; its ID is read in
                    // the dd2 namespace.
                    string printHeadID = printHeadCartridge.Elements(dd2 + "ConsumableID").First().Value;

                    // Each byte is represented by 2 characters in the hex value
                    // convert the hex value to a byte and then
                    // reverse the entire array.
                    byte[] b = (from x in Enumerable.Range(0, printHeadID.Length)
                                where x % 2 == 0
                                select Convert.ToByte(printHeadID.Substring(x, 2), 16)).ToArray();
                    // Each pair of hex characters becomes one byte; reversing the array puts the
                    // last pair first, so a 4-character ID yields two bytes in swapped order, and
                    // an odd-length ID throws and leaves the result at 100.
                    Array.Reverse(b);

                    // The bits are now ordered in terms of the specs
                    // transfer them into a BitArray
                    BitArray bitArray = new BitArray(b);

                    // BitArray takes bit 0 from the lowest bit of the first byte, so positions
                    // count from the low end of the reversed bytes.
                    printHeadStatus.BlackMilligrams = GetBlackMilligrams(bitArray, blackStartLocation);
                    printHeadStatus.CyanMilligrams = GetColorMilligrams(bitArray, colorStartLocation + 7);
                    printHeadStatus.MagentaMilligrams = GetColorMilligrams(bitArray, colorStartLocation);
                    printHeadStatus.YellowMilligrams = GetColorMilligrams(bitArray, colorStartLocation - 7);

                    double highestColorMilligrams = 0.0;
                    // Only the most-used color counts, so one heavily used color drives the color
                    // percentage.
                    highestColorMilligrams = Math.Max(printHeadStatus.CyanMilligrams, printHeadStatus.MagentaMilligrams);
                    highestColorMilligrams = Math.Max(highestColorMilligrams, printHeadStatus.YellowMilligrams);

                    // For example, black at 300000 gives 100 - (300000 / 3.5E6 * 100) ≈ 91.43, and
                    // a color maximum of 500000 gives 100 - 33.33 = 66.67; the smaller value,
                    // 66.67, is returned.
                    blackPercent = 100.00 - (((double)printHeadStatus.BlackMilligrams / MaxPrintHeadBlackCount) * 100.00);
                    colorPercent = 100.00 - ((highestColorMilligrams / MaxPrintHeadColorCount) * 100.00);

                    // use the highest number of dots that have been printed to calculate the percentage remaining for the printhead
                    blackPercent = blackPercent < colorPercent ? blackPercent : colorPercent;
                }
            }
            catch
            {
                // ignored
            }

            // This holds the minimum of the two percentages, and it can go below 0 only if a value
            // exceeds its maximum constant.
            return blackPercent;
        }

        public bool PrintHeadMissing()
        {
            bool result = false;

            try
            {
                XDocument xDoc = _xDocConsumableConfig;
                if (xDoc.Root != null)
                {
                    IEnumerable<XElement> printHeadCartridge =
                        from el in xDoc.Root.Elements(ccdyn + "ConsumableInfo")
                        where (string)el.Element(dd + "ConsumableLabelCode") == "CMYK"
                        select el;

                    // Compares the "CMYK" entry's state case-insensitively with "missing"; a
                    // missing entry or element throws and leaves false.
                    result = printHeadCartridge.Elements(dd + "ConsumableLifeState").First().Element(dd + "ConsumableState").Value.ToLower() == "missing";
                }
            }
            catch
            {
                // ignored
            }
            return result;
        }

        /// <summary>
        /// Counts set bits between one-based positions inclusive; for example, start 3 and end 5
        /// checks indexes 2, 3 and 4.
        /// </summary>
        private int GetBitCount(BitArray bitArray, int startLocation, int endLocation)
        {
            int bitCount = 0;

            for (int index = startLocation; index <= endLocation; index++)
            {
                if (bitArray.Get(index - 1))
                {
                    bitCount++;
                }
            }

            return bitCount;
        }

        /// <summary>
        /// Reads eight bits from index startLocation-1 up; for start 102 those are indexes 101 to
        /// 108, and if indexes 102 and 104 are both set the result is 300000.
        /// </summary>
        private int GetBlackMilligrams(BitArray bitArray, int startLocation)
        {
            int milligrams = 0;
            // the highest bit that is set determines the value,
            // so the checks must stay in ascending order
            if (bitArray.Get(startLocation - 1)) { milligrams = 50000; }
            if (bitArray.Get(startLocation)) { milligrams = 100000; }
            if (bitArray.Get(startLocation + 1)) { milligrams = 200000; }
            if (bitArray.Get(startLocation + 2)) { milligrams = 300000; }
            if (bitArray.Get(startLocation + 3)) { milligrams = 1000000; }
            if (bitArray.Get(startLocation + 4)) { milligrams = 2000000; }
            if (bitArray.Get(startLocation + 5)) { milligrams = 3000000; }
            if (bitArray.Get(startLocation + 6)) { milligrams = 3500000; }


            return milligrams;
        }

        /// <summary>
        /// Reads seven bits from index startLocation-1 up, so each color's window sits seven bits
        /// away from its neighbour's; with nothing set the result is 0.
        /// </summary>
        private int GetColorMilligrams(BitArray bitArray, int startLocation)
        {
            int milligrams = 0;
            // the highest bit that is set determines the value,
            // so the checks must stay in ascending order
            if (bitArray.Get(startLocation - 1)) { milligrams = 20000; }
            if (bitArray.Get(startLocation)) { milligrams = 50000; }
            if (bitArray.Get(startLocation + 1)) { milligrams = 100000; }
            if (bitArray.Get(startLocation + 2)) { milligrams = 250000; }
            if (bitArray.Get(startLocation + 3)) { milligrams = 500000; }
            if (bitArray.Get(startLocation + 4)) { milligrams = 1000000; }
            if (bitArray.Get(startLocation + 5)) { milligrams = 1500000; }

            return milligrams;
        }

        /// <summary>
        /// Returns true when any Alert reports an out or reserve cartridge with details, and
        /// gathers the marker colors of those cartridges into one string.
        /// </summary>
        public bool PreviousEmptyCartridge(out string previousEmptyCartridges)
        {
            bool requiresCartridgeReplacement = false;
            previousEmptyCartridges = "";

            try
            {
                foreach (var item in _xDocProductStatus.Descendants())
                {
                    string color = "";
                    if (item.Name == psdyn + "Alert")
                    {
                        // An Alert with no ProductStatusAlertID throws here, which ends the scan
                        // but keeps the colors and flag found so far.
                        string alertId = item.Element(ad + "ProductStatusAlertID").Value;
                        switch (alertId)
                        {
                            case "replaceCartridgeOut":
                            case "inReserveMode":
                                // there is a missing or expended cartridge
                                // get the cartridge color
                                XElement alertDetails = item.Element(ad + "AlertDetails");
                                if (alertDetails != null)
                                {
                                    color = alertDetails.Element(ad + "AlertDetailsMarkerColor").Value;
                                    // Colors are joined without separators and skipped when
                                    // already present as a substring, so "Cyan", "Cyan", "Black"
                                    // gives "CyanBlack".
                                    if (!previousEmptyCartridges.Contains(color))
                                    {
                                        previousEmptyCartridges += color;
                                    }
                                    // Only alerts that carry AlertDetails set the flag; a matching
                                    // alert without details is passed over.
                                    requiresCartridgeReplacement = true;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
            return requiresCartridgeReplacement;
        }
    }
}
