/*
 * Downloads an update-description XML document and copies the text of named root-level elements
 * into public fields for firmware, software, printer driver and scanner driver updates. Refresh
 * makes up to three download attempts and rethrows after the third failure. A parse failure is
 * logged and leaves the fields unchanged. Refresh never clears fields, so an element missing from
 * the document leaves the value from an earlier Refresh, or null.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Diagnostics;

namespace SWFWUpdater
{
    class XMLWebUpdate
    {
        // ### FirmwareUpdate
        public string FirmwareUpdateFile;
        public string FirmwareUpdateVersion;
        public string MainFirmwareUpdateVersion;
        /// <summary>
        /// 0 until a FirmwareUpdateVersion_PGA element is read.
        /// </summary>
        public int FirmwareUpdateVersionPGA;

        // ### Software Update
        public string SoftwareUpdateFile;
        /// <summary>
        /// Raw element text, kept as a string; Refresh does no version comparison.
        /// </summary>
        public string SoftwareUpdateVersion;

        //### Primary Driver Update
        public string PrinterDriverUpdateFile;
        public string PrinterDriverUpdateVersion;
        /// <summary>
        /// Copied from PrinterDriverInfID unchanged, unlike ScannerDriverInfID.
        /// </summary>
        public string PrinterDriverInfID;

        // ### Scanner Driver Update
        public string ScannerDriverUpdateFile;
        public string ScannerDriverUpdateVersion;
        /// <summary>
        /// Stored after each '*' in the element text is replaced with '&amp;'.
        /// </summary>
        public string ScannerDriverInfID;

        //### Details
        public string FirmwareUpdateDetails;
        /// <summary>
        /// Details fields hold the element's InnerText, so any child markup is flattened into text.
        /// </summary>
        public string SoftwareUpdateDetails;
        public string PrinterDriverUpdateDetails;
        public string ScannerDriverUpdateDetails;
        
        //## Global variables
        private string File;
        private XmlDocument xmlDoc;
        private TracerST _trace;

        public XMLWebUpdate(string sFileIn)
        {
            File = sFileIn;
            xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external resources that the document refers
            // to.
            xmlDoc.XmlResolver = null;
            
            _trace = TracerST.Instance;
        }//XMLWebUpdate

        public void Refresh()
        {
            // The post-decrement check gives exactly three attempts: 3→2, 2→1, 1→0. A failure that
            // leaves the count at 0 rethrows.
            int iTrys = 3;
            XmlElement root;
            XmlNode node;
            Stream strm = null;

            _trace.LogMsg("XML web update Refresh");

            // Get xml file from server
            Stopwatch sw = new System.Diagnostics.Stopwatch();
            using WebClient client = new WebClient();
            while (iTrys-- > 0)
            {
                try
                {
                    // The system proxy is set again before each attempt.
                    client.Proxy = WebRequest.GetSystemWebProxy();
                    // The stopwatch is never reset and keeps running through failed attempts and
                    // their one-second sleeps, so the logged time runs from the first attempt.
                    sw.Start();
                    strm = client.OpenRead(File);
                    sw.Stop();
                    _trace.LogMsg("Update file obtained Time: " + sw.ElapsedMilliseconds.ToString() + " ms");
                }
                catch (Exception ex)
                {
                    _trace.LogError(ex.ToString());
                    // The pause also happens after the last failure, before the rethrow.
                    System.Threading.Thread.Sleep(1000);
                    if (iTrys == 0)
                    {
                        _trace.LogError("Problem contacting server retries exceeded");
                        throw;
                    }
                    else//allow loop to run again
                        continue;
                }//catch

                // Leaves the loop after the first successful open.
                break; //done no problems
            }//tries

            // Load XML File
            if (strm != null)
            {
                try
                {
                    _trace.LogMsg("Parsing update file");
                    xmlDoc.Load(strm);
                    _trace.LogMsg("Update file parsed");    
                }
                catch (Exception ex)
                {
                    _trace.LogError("Exception: " + ex.Message);
                    // Returns early, so every field keeps its earlier value and the exit message
                    // is not logged.
                    return;
                }//catch
                finally
                {
                    // Runs on both the normal path and the early return, so the stream is always
                    // closed once opened.
                    strm.Close();
                }
                
                // Get Firmware Update Info
                if (xmlDoc != null)
                {
                    try
                    {
                        // Firmware update info
                        root = xmlDoc.DocumentElement;
                        // A bare name selects a direct child element of the root without a
                        // namespace. The first matching element is used, and a missing one leaves
                        // the field untouched.
                        node = root.SelectSingleNode("FirmwareUpdateFile");
                        if (node != null) FirmwareUpdateFile = node.InnerText;

                        node = root.SelectSingleNode("FirmwareUpdateVersion");
                        if (node != null) FirmwareUpdateVersion = node.InnerText;

                        node = root.SelectSingleNode("MainFirmwareUpdateVersion");
                        if (node != null) MainFirmwareUpdateVersion = node.InnerText;

                        node = root.SelectSingleNode("FirmwareUpdateVersion_PGA");
                        // Empty or non-numeric text gives 0, which is never newer, and the fields
                        // after it are still read.
                        if (node != null) int.TryParse(node.InnerText, out FirmwareUpdateVersionPGA);

                        node = root.SelectSingleNode("FirmwareUpdateDetails");
                        if (node != null) FirmwareUpdateDetails = node.InnerText;

                        // SoftwareUpdateFile info
                        node = root.SelectSingleNode("SoftwareUpdateFile");
                        if (node != null) SoftwareUpdateFile = node.InnerText;

                        node = root.SelectSingleNode("SoftwareUpdateVersion");
                        if (node != null) SoftwareUpdateVersion = node.InnerText;

                        node = root.SelectSingleNode("SoftwareUpdateDetails");
                        if (node != null) SoftwareUpdateDetails = node.InnerText;

                                            
                        // Printer driver Update info
                        node = root.SelectSingleNode("PrinterDriverUpdateFile");
                        if (node != null) PrinterDriverUpdateFile = node.InnerText;

                        node = root.SelectSingleNode("PrinterDriverInfID");
                        if (node != null) PrinterDriverInfID = node.InnerText;

                        node = root.SelectSingleNode("PrinterDriverUpdateVersion");
                        if (node != null) PrinterDriverUpdateVersion = node.InnerText;

                        node = root.SelectSingleNode("PrinterDriverUpdateDetails");
                        if (node != null) PrinterDriverUpdateDetails = node.InnerText;
                        
                        
                        // Scanner driver info

                        node = root.SelectSingleNode("ScannerDriverUpdateFile");
                        if (node != null) ScannerDriverUpdateFile = node.InnerText;

                        node = root.SelectSingleNode("ScannerDriverInfID");
                        if (node != null)
                        {
                            // For example, "a*b*c" is stored as "a&b&c".
                            ScannerDriverInfID = node.InnerText.Replace('*','&');
                        }
                        node = root.SelectSingleNode("ScannerDriverUpdateVersion");
                        if (node != null) ScannerDriverUpdateVersion = node.InnerText;

                        node = root.SelectSingleNode("ScannerDriverUpdateDetails");
                        if (node != null) ScannerDriverUpdateDetails = node.InnerText;


                    }// try parse meta data
                    catch (Exception ex)
                    {
                        // Fields read before the failing element keep their new values, and the
                        // ones after it keep their old values.
                        _trace.LogError("Exception: " + ex.Message);
                    }//catch
                }// if xml
            }// if strm valid
            else
            {
                _trace.LogError("stream is null!");
            }
            // Logged only when the method does not return early or throw.
            _trace.LogMsg("exiting XML web update Refresh");
        }//Refresh

    }//XMLWebUpdate
}// namespace
