// Stand-in for the printer maker's SwFwClient.exe, the helper that carries LEDM requests to the
// printer, and for the printer itself. A printer is the folder <PRINTERS_DIR>/<printer name>/
// (see stubs/printers/README.md); its *.xml files are the LEDM documents it serves. Arguments, as
// PerformOp in CalleLix/SWFWUpdater passes them:
//   <printer name> <operation> <LEDM path> <header file> <data file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

class Program
{
    static readonly XNamespace Prdcfgdyn2 = "http://www.hp.com/schemas/imaging/con/ledm/productconfigdyn/2009/03/16";
    static readonly XNamespace Dd = "http://www.hp.com/schemas/imaging/con/dictionaries/1.0/";

    /// <summary>
    /// Setting address of a "1B 04 02 addr len value..." frame and the offset of the field it sets
    /// in the 80-byte TorlafenStatus record.
    /// </summary>
    static readonly Dictionary<byte, int> SettingOffsets = new Dictionary<byte, int>
    {
        { 0x01, 34 }, { 0x03, 40 }, { 0x05, 36 }, { 0x07, 38 },   // TOF, horizontal, present, cutter distance
        { 0x0A, 42 }, { 0x0C, 61 }, { 0x13, 58 },                 // PresentDelay, PrintHeadGap, FanPWMOverride
        { 0x19, 70 }, { 0x1A, 71 }, { 0x1B, 72 }, { 0x1C, 73 },   // user TOF, horizontal, present, cutter offset
        { 0x1D, 74 }, { 0x1E, 75 }, { 0x1F, 76 },                 // PHFLOv2, PHFLOv3, PHFLOv4
    };

    static int Main(string[] args)
    {
        bool ok = false;
        try
        {
            ok = Perform(Path.Combine(PrintersFolder.Get(), args[0]), args[1].ToUpperInvariant(), args[2], args[4]);
        }
        catch (Exception)
        {
            // answered below without "OK"
        }

        // PerformOp waits for the data file too, so a failed GET still leaves an empty one.
        if (!File.Exists(args[4]))
        {
            File.WriteAllText(args[4], "");
        }

        // The header is written aside and then moved, so the caller never reads it half written.
        File.WriteAllText(args[3] + ".tmp", ok ? "HTTP/1.1 200 OK\r\n" : "HTTP/1.1 404 Not Found\r\n");
        File.Delete(args[3]);
        File.Move(args[3] + ".tmp", args[3]);
        return ok ? 0 : 1;
    }

    static bool Perform(string printer, string operation, string path, string dataFile)
    {
        // An unknown or offline printer has no status document and answers nothing.
        if (!File.Exists(Path.Combine(printer, "ProductStatusDyn.xml")))
        {
            return false;
        }

        string document = Path.Combine(printer, path == "/IoMgmt/Adapters" ? "IoMgmtAdapters.xml" : Path.GetFileName(path));
        string log = Path.Combine(printer, "commands.log");

        if (operation == "GET")
        {
            if (!File.Exists(document))
            {
                return false;
            }
            File.Copy(document, dataFile, true);
            return true;
        }

        if (operation == "PUT")
        {
            // PutCommand sends the command frame as hex in ProductSettings/TorlafenStatus.
            XElement command = XDocument.Load(dataFile).Root.Element(Prdcfgdyn2 + "ProductSettings")?.Element(Dd + "TorlafenStatus");
            if (command != null && Path.GetFileName(path) == "ProductConfigDyn.xml")
            {
                File.AppendAllText(log, command.Value + Environment.NewLine);
                ApplyCommand(document, ToBytes(command.Value));
                return true;
            }

            File.AppendAllText(log, operation + " " + path + Environment.NewLine);
            File.Copy(dataFile, document, true);
            return true;
        }

        // POST: a print job (InternalPrintDyn) or a firmware file.
        File.AppendAllText(log, operation + " " + path + Environment.NewLine);
        File.Copy(dataFile, Path.Combine(printer, "posted-" + Path.GetFileName(dataFile)), true);
        return true;
    }

    /// <summary>
    /// Applies the setting and restore-defaults frames to the TorlafenStatus record in the
    /// printer's config document. Other frames change nothing.
    /// </summary>
    static void ApplyCommand(string configFile, byte[] frame)
    {
        XDocument config = XDocument.Load(configFile);
        XElement status = config.Root.Element(Dd + "TorlafenStatus");
        byte[] record = ToBytes(status.Value);

        if (frame[2] == 0x02 && SettingOffsets.ContainsKey(frame[3]))
        {
            // Values arrive high byte first, the order the record keeps them in.
            Array.Copy(frame, 5, record, SettingOffsets[frame[3]], frame[4]);
        }
        else if (frame[2] == 0x0F)
        {
            record[30] = frame[3];          // TofSensorMode
            if (frame[4] != 0)
            {
                record[63] = frame[4];      // PresentCount; 0 is sent when no count applies
            }
            record[31] = frame[5];          // PresentMode
            record[32] = frame[6];          // MediaType
        }
        else if (frame[2] == 0x15)
        {
            // Restore factory defaults: the distances CalleLix writes as initial factory values
            // (8787, 18142, 16970, 950) and no user offsets.
            new byte[] { 0x22, 0x53, 0x46, 0xDE, 0x42, 0x4A, 0x03, 0xB6 }.CopyTo(record, 34);
            Array.Clear(record, 70, 4);
        }
        else
        {
            return;
        }

        status.Value = BitConverter.ToString(record).Replace("-", "");
        config.Save(configFile);
    }

    static byte[] ToBytes(string hex)
    {
        return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
    }
}
