/*
 * Lets the user pick a file and send it to the printer named when the form was built, then shows
 * whether the printer accepted it. Send stays disabled until a file is chosen. If LXX000's last
 * fetch was for another printer, each send first switches the shared connection to this form's
 * printer. It then calls SendFile on the UI thread under LXX000's lock, with a wait cursor shown.
 */
using System;
using System.Windows.Forms;

namespace CalleLix
{
    /// <summary>
    /// Sends a chosen file to the printer through LEDM.SendFile: an XML document is PUT, a small
    /// file is sent as a command and a large one is posted as firmware.
    /// </summary>
    public class FormTesting : Form
    {
        public CloseApplication CloseApp;

        private readonly string _printerName;
        private readonly TextBox _file = new TextBox { Left = 12, Top = 12, Width = 300, ReadOnly = true };
        private readonly Button _send = new Button { Left = 12, Top = 44, Width = 90, Text = "Send", Enabled = false };
        private readonly Label _result = new Label { Left = 110, Top = 49, Width = 290 };

        public FormTesting(string printerName)
        {
            _printerName = printerName;
            Text = "Testing - " + printerName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(412, 80);

            var browse = new Button { Left = 320, Top = 11, Width = 80, Text = "Browse..." };
            browse.Click += Browse_Click;
            _send.Click += Send_Click;
            Controls.AddRange(new Control[] { _file, browse, _send, _result });
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _file.Text = dialog.FileName;
                    // Send is enabled only after a file has been chosen, so it never sends an
                    // empty path. A new choice also clears the earlier result.
                    _send.Enabled = true;
                    _result.Text = "";
                }
            }
        }

        private void Send_Click(object sender, EventArgs e)
        {
            LXX000 printer = LXX000.Instance;

            Cursor = Cursors.WaitCursor;
            if (printer.PrinterName != _printerName)
            {
                // GetState's result is not checked, so SendFile runs even when the printer is
                // offline after the switch.
                printer.GetState(_printerName);
            }
            bool sent = printer.SendFile(_file.Text);
            Cursor = Cursors.Default;

            _result.Text = sent ? "The printer accepted the file." : "The printer did not accept the file.";
        }
    }
}
