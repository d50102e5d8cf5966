/*
 * Downloads XML status documents from a device over HTTP, keeps them in fields, and answers status
 * queries by reading elements out of them. GetDeviceStatus loads the product status document
 * first, and only when that succeeds does it also load the product and consumable config
 * documents. The getters and properties read those stored documents, so GetDeviceStatus has to run
 * before they have data, and they reflect the last successful download. Each download records its
 * own duration, which ElapseTime exposes until the next download replaces it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using CalleLix;

namespace CalleLix
{
    class HttpClient
    {
        /// <summary>
        /// Joined directly to paths that begin with "/", so it must hold the scheme and host with
        /// no trailing slash.
        /// </summary>
        private string _ipAddress;
        /// <summary>
        /// These three stay null until their first successful parse in GetLEDM.
        /// </summary>
        private XDocument _xDocProductConfig;
        private XDocument _xDocProductStatus;
        private XDocument _xDocConsumableConfig;
        /// <summary>
        /// Time in milliseconds of the most recent GetLEDM call, whether or not it succeeded.
        /// </summary>
        private long _elapsedMS;

        /// <summary>
        /// There are two product config namespaces: GetTimestamp reads ProductSettings under the
        /// newer one, while FwVersion reads ProductInformation under the older one.
        /// </summary>
        private static readonly XNamespace prdcfgdyn2 = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16";
        private static readonly XNamespace prdcfgdyn = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2007/11/05";
        private static readonly XNamespace dd = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";
        private static readonly XNamespace ccdyn = "http://www.hp.com/schemas/imaging/con/ledm/consumableconfigdyn/2007/11/19";
        private static readonly XNamespace psdyn = "http://www.hp.com/schemas/imaging/con/ledm/productstatusdyn/2007/10/31";
        private static readonly XNamespace pscat = "http://www.hp.com/schemas/imaging/con/ledm/productstatuscategories/2007/10/31";

        /************************************************************
        * Public methods start here******************************
        ************************************************************/

        public HttpClient(string ipAddress)
        {
            _ipAddress = ipAddress;
            _elapsedMS = 0;
            _xDocConsumableConfig = null;
            _xDocProductConfig = null;
            _xDocProductStatus = null;
        }

        public long ElapseTime { get { return _elapsedMS; } }

        public bool GetDeviceStatus()
        {
            // The status document decides the result, and the other two are fetched only when it
            // loaded.
            bool ret = GetLEDM("/DevMgmt/ProductStatusDyn.xml", ref _xDocProductStatus);
            if (ret == true)
            {
                // The results of these two loads are ignored, so a failure here still leaves
                // GetDeviceStatus returning true.
                GetLEDM("/DevMgmt/ProductConfigDyn.xml", ref _xDocProductConfig);
                GetLEDM("/DevMgmt/ConsumableConfigDyn.xml", ref _xDocConsumableConfig);
            }
            return ret;
        }

        /// <summary>
        /// Returns true only when the download parses and the root element has content. xDoc is
        /// assigned once parsing succeeds, even if the result is false; a failed download or parse
        /// leaves the caller's previous document in place.
        /// </summary>
        public bool GetLEDM(string ledmURI, ref XDocument xDoc)
        {
            bool returnValue = false;
            Stopwatch sw = new Stopwatch();

            try
            {
                sw.Start();
                // Requests go through the system-wide proxy settings.
                IWebProxy webProxy = WebRequest.GetSystemWebProxy();
                System.Net.WebClient webClient = new System.Net.WebClient();
                webClient.Proxy = webProxy;
                byte[] res = webClient.DownloadData(_ipAddress + ledmURI);
                // The bytes are decoded as the document's byte order mark or XML declaration says,
                // UTF-8 when neither names one.
                xDoc = XDocument.Load(new MemoryStream(res));
                XElement root = xDoc.Root;
                if (root != null)
                {
                    if (!root.IsEmpty)
                    {
                        returnValue = true;
                    }
                }
            }
            catch (Exception e)
            {
                String error=e.Message;
                returnValue = false;
            }
            // Reached on both success and failure, so ElapseTime covers failed attempts too.
            _elapsedMS = sw.ElapsedMilliseconds;
            sw.Stop();

            return returnValue;
        }

        public string GetTimestamp()
        {
            string timestamp = "";

            if (_xDocProductConfig != null)
            {
                if (_xDocProductConfig.Root != null)
                {
                    // Reads ProductSettings/TimeStamp under the newer namespace.
                    timestamp = _xDocProductConfig.Root.Element(prdcfgdyn2 + "ProductSettings").Element(dd + "TimeStamp").Value;
                }
                
            }
            return timestamp;
            
        }
        /// <summary>
        /// Takes the installation date from the first ConsumableInfo element. A missing element or
        /// an unloaded document gives "".
        /// </summary>
        public string GetPrintheadDate()
        {
            string date = "";
            try
            {
                date = _xDocConsumableConfig.Root.Element(ccdyn + "ConsumableInfo").Element(dd + "Installation").Element(dd + "Date").Value;
            }
            catch 
            {
            }
            return date;
        }

        public string PrinterStatus
        {
            get
            {
                string status = "";
                // Every Status element anywhere in the document adds its StatusCategory followed
                // by " - ". For example, categories A then B give "A - B - ", and no Status
                // elements give "".
                System.Collections.Generic.IEnumerable<XElement> descendants = _xDocProductStatus.Descendants();
                foreach (XElement el in descendants)
                {
                    if (el.Name == psdyn + "Status")
                    {
                        status = status + el.Element(pscat + "StatusCategory").Value + " - ";

                    }
                }
                return status;
            }
        }
        public string TorlafenStatus
        {
            get
            {
                // Empty while no config document has been read or it holds no status.
                return (string)_xDocProductConfig?.Root?.Element(dd + "TorlafenStatus") ?? "";
            }
        }

        public string FwVersion
        {
            get
            {
                // Empty while no config document has been read, as LEDM.HpFwVersion gives it.
                if (_xDocProductConfig == null) return "";
                // Both values come from ProductInformation/Version, and the format puts two spaces
                // around the revision.
                string rev = _xDocProductConfig.Root.Element(prdcfgdyn + "ProductInformation").Element(dd + "Version").Element(dd + "Revision").Value;
                string date = _xDocProductConfig.Root.Element(prdcfgdyn + "ProductInformation").Element(dd + "Version").Element(dd + "Date").Value;
                return String.Format("FW Version:  {0}  ({1})", rev, date);
            }

        }
        public Cartridge CartridgeStatus
        {
            get
            {   
                // Each call sets a level and fills the matching brand field through ref.
                Cartridge cart = new Cartridge();
                cart.InkLevelCyan = GetInkLevel("C", ref cart.BrandCyan);
                cart.InkLevelMagenta = GetInkLevel("M", ref cart.BrandMagenta);
                cart.InkLevelYellow = GetInkLevel("Y", ref cart.BrandYellow);
                cart.InkLevelBlack = GetInkLevel("K", ref cart.BrandBlack);
                return cart;
            }
        }

        /// <summary>
        /// Picks the ConsumableInfo whose ConsumableLabelCode equals inkName and returns its
        /// remaining percentage parsed as an int. Any failure returns 0: no match, since First
        /// throws, a missing element, or non-integer text.
        /// </summary>
        private int GetInkLevel(string inkName, ref string brand)
        {
            int level=0;

            try
            {
                System.Collections.Generic.IEnumerable<XElement> consumables = _xDocConsumableConfig.Root.Elements(ccdyn + "ConsumableInfo");

                System.Collections.Generic.IEnumerable<XElement> colorCartridge = from el in consumables
                                                                        where (String)el.Element(dd + "ConsumableLabelCode") == inkName
                                                                         select el;

                // If several cartridges share a label code, the first in document order wins.
                XElement lifeState = colorCartridge.Elements(dd + "ConsumableLifeState").First();
                // Brand is set before the level is parsed, so a bad level still leaves the brand
                // filled in.
                brand = lifeState.Element(dd + "Brand").Value;

                XElement levelRemaining = colorCartridge.Elements(dd + "ConsumablePercentageLevelRemaining").First();
                level = Int32.Parse(levelRemaining.Value);
            }
            catch{}

            return level;
        }
    }

}
