/*
 * Builds a fixed dialog that shows a message label sized to its wrapped text, with one or two
 * buttons along the bottom that close it with their DialogResult. Buttons flow right to left, so
 * the first one added sits rightmost. The two-button constructor calls the one-button one first,
 * so the first button becomes the accept button and the second, placed to its left, the cancel
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalleLix
{
    /// <summary>
    /// Message box in the program's own strings. Each button closes the dialog with its
    /// DialogResult. No window handle is made before ShowDialog, so it may be built on any thread.
    /// </summary>
    public class FormMessageBox : Form
    {
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel();

        public FormMessageBox(string message, string title, string button1Text, DialogResult button1Result)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            _buttons.Dock = DockStyle.Bottom;
            _buttons.FlowDirection = FlowDirection.RightToLeft;
            _buttons.Height = 40;
            Controls.Add(_buttons);
            var label = new Label { Text = message, Location = new Point(12, 12) };
            // MeasureText wraps the message at 480 pixels and returns the wrapped size, and 8
            // pixels are then added to each side of it.
            label.Size = TextRenderer.MeasureText(message, label.Font, new Size(480, 0), TextFormatFlags.WordBreak) + new Size(8, 8);
            Controls.Add(label);
            // The dialog is never narrower than 240; a 100-pixel label gives 240, while a
            // 400-pixel label gives 424.
            ClientSize = new Size(Math.Max(label.Width + 24, 240), label.Height + 24 + _buttons.Height);
            AcceptButton = AddButton(button1Text, button1Result);
        }

        public FormMessageBox(string message, string title, string button1Text, DialogResult button1Result,
            string button2Text, DialogResult button2Result)
            : this(message, title, button1Text, button1Result)
        {
            CancelButton = AddButton(button2Text, button2Result);
        }

        private Button AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result, AutoSize = true };
            _buttons.Controls.Add(button);
            return button;
        }
    }
}
