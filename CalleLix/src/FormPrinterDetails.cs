/*
 * Lists the current printer's name, network, page count and Torlafen record details in a read-only
 * text box, in a fixed dialog with an OK button. It does not fetch a new status: the name, type
 * and record are the values cached by LXX000's last fetch. The HP values, ethernet flag, page
 * count and timestamp each go to LEDM under LXX000's lock, so building the form can wait on
 * printer I/O.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalleLix
{
    /// <summary>
    /// The current printer's details as LXX000 last read them; with showRaw also the status record
    /// and the LEDM timestamp.
    /// </summary>
    public class FormPrinterDetails : Form
    {
        public FormPrinterDetails(bool showRaw)
        {
            LXX000 printer = LXX000.Instance;
            TorlafenStatus status = printer.TorlafenStatus;
            StringHandlerST myString = StringHandlerST.Instance;
            // Multi-byte record fields arrive high byte first.
            byte[] serial = status.TorlafenSerialNumber ?? new byte[4];

            // Serial bytes 12 34 56 78 (hex) give 0x12345678, which is 305419896. Before any
            // record arrives, the substituted zero array gives 0.
            var lines = new List<string>
            {
                "Printer: " + printer.PrinterName + " (" + printer.PrinterType + ")",
                "HP firmware: " + printer.HpFwVersion,
                "HP serial number: " + printer.HpSerialNumber,
                "IP address: " + printer.IP_Address,
                "Ethernet connected: " + printer.EthernetConnected,
                myString.Get("TotalPrints") + " " + printer.TotalPageCount,
                // The char arrays may hold NULs, which would cut the text box's text short.
                "Torlafen firmware: " + (new string(status.VersionDate) + " (" + new string(status.ChecksumFW) + ") (" + status.VersionPGA + ")").Replace("\0", ""),
                "Torlafen serial number: " + (uint)(serial[0] << 24 | serial[1] << 16 | serial[2] << 8 | serial[3])
            };
            // The status record is the hex string from the last fetch, which is empty before the
            // first one.
            if (showRaw)
            {
                lines.Add("Status record: " + printer.TorlafenStatusString);
                lines.Add("Timestamp: " + printer.Timestamp);
            }

            Text = "Printer Details";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(480, 240);

            // The button carries DialogResult.OK, so clicking it closes the dialog with that
            // result.
            var ok = new Button { Text = myString.Get("OK"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The text box is added before the button. Docking runs in reverse order of addition,
            // so the bottom-docked button claims its strip first and the text box fills the rest.
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                WordWrap = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = string.Join(Environment.NewLine, lines)
            });
            Controls.Add(ok);
            AcceptButton = ok;
            ActiveControl = ok;
        }
    }
}
