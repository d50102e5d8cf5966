/*
 * Shows an estimated ink cost per label for the most recent print job, and lets the user print or
 * save a picture of that quote. Each time the control becomes visible or Refresh is pressed,
 * CalculatingCostAsync clears the display. On a background task it then reads the total page count
 * and the per-colour job drop counts from the LXX000 instance, and turns them into per-colour
 * costs and full-cartridge label counts. Back on the UI thread it fills in the labels. Page counts
 * and cartridge prices live in the application settings, which the two price inputs write back on
 * every change. The print and save buttons copy the control's on-screen pixels into a bitmap and
 * send it to a printer or a JPEG file.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevComponents.Editors;
using Tracing;

namespace CalleLix.Controls
{
    public partial class CostControl :  UserControl
    {
        private TracerST _trace;
        private readonly StringHandlerST _myString;
        private LXX000 _lxX000;
        /// <summary>
        /// Page count last read from _lxX000.TotalPageCount. UpdateUI compares it against the saved
        /// LastTotalPageCount to decide whether a new job exists.
        /// </summary>
        private uint _currentTotalPageCount;
        private Properties.Settings _appSettings;
        /// <summary>
        /// Per-label cost of each colour, rounded to three decimals by Calculate; _totalCost is
        /// their sum.
        /// </summary>
        private decimal _cyanCost;
        private decimal _magentCost;
        private decimal _yellowCost;
        private decimal _blackCost;
        private decimal _totalCost;
        /// <summary>
        /// How many labels of the last job's kind one full cartridge of each colour would cover,
        /// floored to whole labels; 0 for a colour the job did not use.
        /// </summary>
        private decimal _cyanLabelsRemain;
        private decimal _magentLabelsRemain;
        private decimal _yellowLabelsRemain;
        private decimal _blackLabelsRemain;
        /// <summary>
        /// Stream handed over by StartPrint and read by printDoc_PrintPage while the document
        /// prints.
        /// </summary>
        private Stream _streamToPrint;
        private string _streamType;

        /// <summary>
        /// Drop counts of the last job, replaced by Calculate; UpdateUI also tests
        /// MagentaJobDropCount, so both methods must see the same snapshot.
        /// </summary>
        private CartridgeDropCount _dropCounts;

        // From LX000 Monitored trigger file LFPDropCount:
        // Number of drops produced by one cartridge assuming 100% ink coverage over standard size for configured media type.
        // LXX000: 1cm X 80 media length
        private const long CyanMaxDropCount = 3188571429;
        private const long MagentaMaxDropCount = 3351428571;
        private const long YellowMaxDropCount = 3394285714;
        private const long BlackMaxDropCount = 5476666667;

        /// <summary>
        /// Selects which drop capacity and which price input CalculateInkCost and
        /// CalculateLabelsRemaining use.
        /// </summary>
        private enum Cartridges
        {
            Cyan,
            Magenta,
            Yellow,
            Black
        }

        /// <summary>
        /// The shared instances and settings are assigned before InitializeComponent, so they exist
        /// before any handler wired up there can run.
        /// </summary>
        public CostControl()
        {

            _trace = TracerST.Instance;
            _myString = StringHandlerST.Instance;
            _lxX000 = LXX000.Instance;
            _appSettings = Properties.Settings.Default;
            _dropCounts = new CartridgeDropCount();
            InitializeComponent();
        }

        private void CostControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads every visible text from _myString by key. It also copies the saved cartridge
        /// prices into the two inputs, which CalculateInkCost reads afterwards.
        /// </summary>
        public void UpdateStrings()
        {
            buttonXRefresh.Text = _myString.Get("Refresh");
            labelXColor.Text = _myString.Get("Color");
            labelXBlack.Text = _myString.Get("Black");
            labelXTotalPrints.Text = _myString.Get("TotalPrints");
            labelXCart1.Text = "/" + _myString.Get("Cart");
            labelXCart2.Text = "/" + _myString.Get("Cart");
 

            labelXTotalPrints.Text = _myString.Get("TotalPrints");
            labelXNote.Text = _myString.Get("CartCostNote");
            labelXInkCost.Text = _myString.Get("InkCost");

            // Cart cost group
            groupPanelCartridgeCostInput.Text = _myString.Get("CartridgeCost");
            doubleInputBlackCost.Value = _appSettings.BlackCartridgeCost;
            doubleInputColorCost.Value = _appSettings.ColorCartridgeCost;
        }

        /// <summary>
        /// Fills the result labels from the fields Calculate set. It uses the same two conditions
        /// Calculate checks, so results only appear when a calculation actually ran for a new job.
        /// </summary>
        private void UpdateUI()
        {
            // Update Total Page Count
            labelXTotalPrintCount.Text = _currentTotalPageCount.ToString();

            // If there are new prints since last Cost calculation
            if (_currentTotalPageCount > _appSettings.LastTotalPageCount && _dropCounts.MagentaJobDropCount > 0)
            {
                labelXTotalCostPerLabel.Text = _myString.Get("File") + " " +  _appSettings.LastPrintJobName;
                // F3 shows three decimals, matching the rounding applied in Calculate.
                labelXCost.Text = string.Format("{0} {1:F3} {2}", _myString.Get("EstimatedCost"), _totalCost, _myString.Get("PerLabel"));
                // F0 prints the floored labels-remaining value as a whole number.
                labelXCyanCost.Text = string.Format("{0}: {1:F3}, {2:F0} {3}", _myString.Get("CyanCost"), _cyanCost, _cyanLabelsRemain, _myString.Get("LabelsRemain"));
                labelXMagentaCost.Text = string.Format("{0}: {1:F3}, {2:F0} {3}", _myString.Get("MagentaCost"), _magentCost, _magentLabelsRemain, _myString.Get("LabelsRemain"));
                labelXYellowCost.Text = string.Format("{0}: {1:F3}, {2:F0} {3}", _myString.Get("YellowCost"), _yellowCost, _yellowLabelsRemain, _myString.Get("LabelsRemain"));
                labelXBlackCost.Text = string.Format("{0}: {1:F3}, {2:F0} {3}", _myString.Get("BlackCost"), _blackCost, _blackLabelsRemain, _myString.Get("LabelsRemain"));
                labelXLabelsLastJob.Text = _myString.Get("TotalLabelsLastJob") + " " + _appSettings.LastJobPageCount;
                labelXInkCost.Text = _myString.Get("InkCost");

                // Hide separate cost labels, their text is shown in the cost info label
                labelXBlackCost.Visible = labelXTotalCostPerLabel.Visible = labelXCyanCost.Visible = labelXMagentaCost.Visible = labelXYellowCost.Visible = false;

                // Update comic text label for quoting
                labelXCostInfo.Text = ("<b>" + labelXTotalCostPerLabel.Text + "<br/><br/>" + labelXInkCost.Text + "</b><br/>"
                                          + labelXCyanCost.Text + "<br/>"
                                          + labelXMagentaCost.Text + "<br/>"
                                          + labelXYellowCost.Text + "<br/>"
                                          + labelXBlackCost.Text + "<br/><br/>"
                                          + labelXLabelsLastJob.Text);
                }
            else
            {
                // Both checks run independently, so a job with no new pages and zero drops logs
                // two errors.
                if (_currentTotalPageCount <= _appSettings.LastTotalPageCount)
                {
                    _trace.LogError("Problem with the total page counts");
                }
                if(_dropCounts.MagentaJobDropCount == 0)
                {
                    _trace.LogError("Drop Counts 0");
                }
                
                labelXTotalCostPerLabel.Text = _myString.Get("LabelEstimateMsg");
                labelXTotalCostPerLabel.Visible = false;

                labelXCostInfo.Text = "<b>" + labelXTotalCostPerLabel.Text + "</b>";

                labelXCost.Text = "";
            }
            
        }

        /// <summary>
        /// Clears every result label and starts the spinner, so stale numbers are not shown while
        /// the background calculation runs.
        /// </summary>
        private void UpdateUICalculating()
        {
            circularProgressCalculating.IsRunning = true;
            circularProgressCalculating.Visible = true;

            // Update Total Page Count
            labelXTotalPrintCount.Text = _currentTotalPageCount.ToString();
            labelXTotalCostPerLabel.Text = "";
            labelXCostInfo.Text = "";
            labelXCalculatingCostProgress.Text = _myString.Get("CalculatingCost");
            labelXCalculatingCostProgress.Visible = true;
            labelXCost.Text = "";
            labelXCyanCost.Text = "";
            labelXMagentaCost.Text = "";
            labelXYellowCost.Text = "";
            labelXBlackCost.Text = "";
            labelXLabelsLastJob.Text = "";
            labelXInkCost.Text = "";
        }

        /// <summary>
        /// Shares CalculatingCostAsync with the visibility handler; the button stays disabled until
        /// that method finishes.
        /// </summary>
        private async void buttonXRefresh_Click(object sender, EventArgs e)
        {
            // Run Calculate and UI update on background thread since they are
            // needed when CostTab is selected
            await CalculatingCostAsync();
        }

        /// <summary>
        /// Records how many pages the newest job added. Example: total now 1066 and saved total
        /// 1000 gives LastJobPageCount 66. The greater-than check keeps the unsigned subtraction
        /// from wrapping below zero.
        /// </summary>
        private void UpdateSavedTotalPages()
        {
            _currentTotalPageCount = _lxX000.TotalPageCount;

            if (_currentTotalPageCount > _appSettings.LastTotalPageCount)
            {
                _appSettings.LastJobPageCount = _currentTotalPageCount - _appSettings.LastTotalPageCount;
                _appSettings.Save();
            }
        }

        /// <summary>
        /// Runs on the background task after UpdateSavedTotalPages, whose _currentTotalPageCount
        /// and saved LastJobPageCount it depends on. It does nothing unless the page count grew and
        /// the new magenta drop count is above zero.
        /// </summary>
        private void Calculate()
        {
            if (_currentTotalPageCount > _appSettings.LastTotalPageCount)
            {
                // Get new Monitored File Drop Counts
                _dropCounts = _lxX000.JobDropCounts;

                // Calculate costs using drop count 
                if (_dropCounts.MagentaJobDropCount > 0)
                {
                    _cyanCost = CalculateInkCost(_dropCounts.CyanJobDropCount, Cartridges.Cyan);
                    _magentCost = CalculateInkCost(_dropCounts.MagentaJobDropCount, Cartridges.Magenta);
                    _yellowCost = CalculateInkCost(_dropCounts.YellowJobDropCount, Cartridges.Yellow);
                    _blackCost = CalculateInkCost(_dropCounts.BlackJobDropCount, Cartridges.Black);

                    // Each colour is rounded before summing, so the total equals the sum of the
                    // three-decimal values shown.
                    _cyanCost = Math.Round(_cyanCost, 3);
                    _magentCost = Math.Round(_magentCost, 3);
                    _yellowCost = Math.Round(_yellowCost, 3);
                    _blackCost = Math.Round(_blackCost, 3);

                    _totalCost = _cyanCost + _magentCost + _yellowCost + _blackCost;
                  
                    _trace.LogMsg(string.Format("JobCost Cyan: {0:F3} Magenta: {1:F3} Yellow: {2:F3} Black: {3:F3}", _cyanCost, _magentCost, _yellowCost, _blackCost));
                    _trace.LogMsg(string.Format("Total Label Cost {0:F3}", _cyanCost + _magentCost + _yellowCost + _blackCost));
                    _trace.LogMsg(string.Format("CyanJobDropCount: {0} MagentaJobDropCount: {1} YellowJobDropCount: {2} BlackJobDropCount: {3}", _dropCounts.CyanJobDropCount, _dropCounts.MagentaJobDropCount, _dropCounts.YellowJobDropCount, _dropCounts.BlackJobDropCount));

                    _trace.LogMsg("Total Labels Last Job: " + TotalLabelsLastJob().ToString());

                    // Calculate Labels remain for display on UI; a colour this job did not use shows 0
                    _cyanLabelsRemain = _magentLabelsRemain = _yellowLabelsRemain = _blackLabelsRemain = 0;
                    CalculateLabelsRemaining(_dropCounts.CyanJobDropCount, Cartridges.Cyan);
                    CalculateLabelsRemaining(_dropCounts.MagentaJobDropCount, Cartridges.Magenta);
                    CalculateLabelsRemaining(_dropCounts.YellowJobDropCount, Cartridges.Yellow);
                    CalculateLabelsRemaining(_dropCounts.BlackJobDropCount, Cartridges.Black);

                }
            }
        }

        /// <summary>
        /// Divisor for every per-label calculation. A saved count of 0 is treated as a one-label
        /// job, so the whole job's ink is charged to a single label.
        /// </summary>
        private uint TotalLabelsLastJob()
        {
            // Prevent divide by 0
            if (_appSettings.LastJobPageCount != 0)
            {
                return _appSettings.LastJobPageCount;
            }
            else
            {
                return 1;
            }
            
        }

        // Test with drop counts: magenta 1221915735 cyan 321736033 black 0 yellow 806384840 job 66
        private decimal CalculateInkCost(long dropCount, Cartridges cartridge)
        {
            decimal cost;

            if (dropCount == 0)
            {
                cost = 0;
            }
            else
            {
                switch (cartridge)
                {
                    case Cartridges.Cyan:
                        cost = ((decimal)(dropCount) * 1000m / CyanMaxDropCount / (decimal)TotalLabelsLastJob()) * 100m * (decimal)doubleInputColorCost.Value / 100m;
                        break;
                    case Cartridges.Magenta:
                        cost = ((decimal)(dropCount) * 1000m / MagentaMaxDropCount / (decimal)TotalLabelsLastJob()) * 100m * (decimal)doubleInputColorCost.Value / 100m;
                        break;
                    case Cartridges.Yellow:
                        cost = ((decimal)(dropCount) * 1000m / YellowMaxDropCount / (decimal)TotalLabelsLastJob()) * 100m * (decimal)doubleInputColorCost.Value / 100m;
                        break;
                    case Cartridges.Black:
                        cost = ((decimal)(dropCount) * 1000m / BlackMaxDropCount / (decimal)TotalLabelsLastJob()) * 100m * (decimal)doubleInputBlackCost.Value / 100m;
                        break;
                    default:
                        cost = 0.0m;
                        break;
                }
            }

            return cost;
            
        }

        /// <summary>
        /// Computes the maximum drop count divided by the drops used per label, times 1000. This is
        /// the reciprocal of the cartridge fraction in CalculateInkCost, so the unrounded cost
        /// times this value equals the cartridge price. Example with magenta 1221915735 drops over
        /// 66 labels: 3351428571 times 66 divided by 1221915735000 is about 0.181, which floors to
        /// 0.
        /// </summary>
        private void CalculateLabelsRemaining(long dropCount, Cartridges cartridge)
        {
            // No ink of this color used, nothing to estimate
            if (dropCount == 0)
            {
                // Returning leaves this colour's remaining-labels field at the 0 that Calculate
                // set.
                return;
            }

            switch (cartridge)
            {
                case Cartridges.Cyan:
                    decimal cyanRemaining = (decimal)CyanMaxDropCount / ((decimal)(dropCount) * 1000m / (decimal)TotalLabelsLastJob());
                    _trace.LogMsg(string.Format("Labels Remain Cyan: {0:F2}", cyanRemaining));
                    _cyanLabelsRemain = Math.Floor(cyanRemaining);

                    break;
                case Cartridges.Magenta:
                    decimal magentaRemaining = (decimal)MagentaMaxDropCount / ((decimal)(dropCount) * 1000m / (decimal)TotalLabelsLastJob());
                    _trace.LogMsg(string.Format("Labels Remain Magenta: {0:F2}", magentaRemaining));
                    _magentLabelsRemain = Math.Floor(magentaRemaining);
                    break;
                case Cartridges.Yellow:
                    decimal yellowRemaining = (decimal)YellowMaxDropCount / ((decimal)(dropCount) * 1000m / (decimal)TotalLabelsLastJob());
                    _trace.LogMsg(string.Format("Labels Remain Yellow: {0:F2}", yellowRemaining));
                    _yellowLabelsRemain = Math.Floor(yellowRemaining);
                    break;
                case Cartridges.Black:
                    decimal blackRemaining = (decimal)BlackMaxDropCount / ((decimal)(dropCount) * 1000m / (decimal)TotalLabelsLastJob());
                    _trace.LogMsg(string.Format("Labels Remain Black: {0:F2}", blackRemaining));
                    _blackLabelsRemain = Math.Floor(blackRemaining);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Copies the control's on-screen pixels into a bitmap and writes it to a JPEG in the temp
        /// folder. It then prints that file and deletes it in the finally block, even if printing
        /// throws.
        /// </summary>
        private void buttonXPrintQuote_Click(object sender, EventArgs e)
        {
            // Create bitmap and graphics with same size as client area
            Graphics formGraphics = this.CreateGraphics();
            FormMain mainForm = (FormMain)this.Parent.Parent.Parent;
            Bitmap memoryImage = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, formGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            // Capture current form into bitmap
            IntPtr dc1 = formGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            // Copies the control's client area, pixel for pixel, from the screen device context
            // into the bitmap's context. Both handles are released before the Graphics objects are
            // disposed.
            BitBlt(dc2, 0, 0, ClientRectangle.Width, ClientRectangle.Height, dc1, 0, 0, 13369376);
            formGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
            memoryGraphics.Dispose();
            formGraphics.Dispose();

            // Save Image temporarily
            string imagePath = Path.GetTempPath() + "TorlafenQuote.jpg";
            memoryImage.Save(imagePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            memoryImage.Dispose();

            // Print 
            FileStream imageFile = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            try
            {
                StartPrint(imageFile, "Image");
            }
            finally
            {
                imageFile.Close();

                // Delete temp file
                if(File.Exists(imagePath))
                {
                    File.Delete(imagePath);
                }
            }
        }

        /// <summary>
        /// Takes the same screen capture as the print button, then offers to save it as JPEG. The
        /// default file name is the last job's name without its extension plus _Quote.jpg, for
        /// example labels.pdf becomes labels_Quote.jpg. Cancelling saves nothing, and the bitmap is
        /// disposed either way.
        /// </summary>
        private void buttonXSaveReport_Click(object sender, EventArgs e)
        {
            FormMain mainForm = (FormMain)this.Parent.Parent.Parent;

            // Create bitmap and graphics with same size as client area
            Graphics formGraphics = this.CreateGraphics();
            Image memoryImage = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, formGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);

            // Capture current form into bitmap
            IntPtr dc1 = formGraphics.GetHdc();
            IntPtr dc2 = memoryGraphics.GetHdc();
            BitBlt(dc2, 0, 0, ClientRectangle.Width, ClientRectangle.Height, dc1, 0, 0, 13369376);
            formGraphics.ReleaseHdc(dc1);
            memoryGraphics.ReleaseHdc(dc2);
            memoryGraphics.Dispose();
            formGraphics.Dispose();

            SaveFileDialog s = new System.Windows.Forms.SaveFileDialog();
            var job = Path.GetFileNameWithoutExtension(_appSettings.LastPrintJobName);
            s.Filter = "jpg files|*.jpg";
            s.FilterIndex = 1;
            s.RestoreDirectory = true;
            s.FileName = job + "_Quote.jpg";

            if (s.ShowDialog() == DialogResult.OK)
            {
                // Save the Bitmap into jpg
                memoryImage.Save(s.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            s.Dispose();
            memoryImage.Dispose();
        }

        // File Print
        // https://msdn.microsoft.com/en-us/library/kikce6e6(v=vs.110).aspx?f=255&MSPPError=-2147217396
        [DllImport("gdi32.dll")]
        static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        /// <summary>
        /// Draws one page from the image in _streamToPrint; HasMorePages is never set, so the job
        /// is a single page. If the printable area is narrower than the image, the image is scaled
        /// to that width at the page origin. Otherwise it is scaled to the margin width at the
        /// margin corner. Example: a 661 by 248 image with margin width 650 gives height 248 times
        /// 650 divided by 661, which is 243 in integer division.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Draw image onto paper, not bound to margins
            Image i = Image.FromStream(_streamToPrint);
            RectangleF m = e.PageSettings.PrintableArea;   // paper size

            int x = e.MarginBounds.X;
            int y = e.MarginBounds.Y;
            int width = i.Width;
            int height = i.Height;

            // Shrink image to printable area if too big
            if (m.Width < i.Width)
            {
                float w = m.Width;
                float h = (i.Height * w) / i.Width;
                e.Graphics.DrawImage(i, 0, 0, w, h);
            }
            else
            {
                // Resize image for display
                width = e.MarginBounds.Width;
                height = (i.Height * e.MarginBounds.Width) / i.Width;

                Rectangle destRect = new Rectangle(x, y, width, height);
                e.Graphics.DrawImage(i, destRect, 0, 0, i.Width, i.Height, GraphicsUnit.Pixel);
            }
            i.Dispose();
        }

        /// <summary>
        /// Removes the PrintPage handler before adding it, so repeated calls leave exactly one
        /// subscription. Printing happens only when the user confirms the dialog.
        /// </summary>
        public void StartPrint(Stream streamToPrint, string streamType)
        {
            printDocument1.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
            printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
            _streamToPrint = streamToPrint;
            _streamType = streamType;

            PrintDialog pd = new PrintDialog();
            pd.AllowSomePages = true;
            pd.ShowHelp = true;
            pd.Document = printDocument1;

            // Show print dialog 
            if (pd.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        /// <summary>
        /// Recalculates every time the control is shown. The DesignMode check keeps the designer
        /// from running the calculation.
        /// </summary>
        private async void CostControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && !this.DesignMode)
            {
                await CalculatingCostAsync();
            }
        }

        /// <summary>
        /// The order matters: inputs get their saved prices and the display is cleared first. The
        /// background task then updates the page counts before Calculate uses them. Code after the
        /// await continues on the UI thread, where it hides the spinner, re-enables Refresh and
        /// calls UpdateUI.
        /// </summary>
        private async Task CalculatingCostAsync()
        {
            // Start Progress bar and messaging for Calculating cost. Refresh waits for this
            // calculation, so two never run at once.
            buttonXRefresh.Enabled = false;
            UpdateStrings();
            UpdateUICalculating();

            await Task.Run(() => {

                UpdateSavedTotalPages();
                Calculate();

            });

            // Update UI for calculated Cost
            circularProgressCalculating.IsRunning = false;
            circularProgressCalculating.Visible = false;
            labelXCalculatingCostProgress.Visible = false;
            buttonXRefresh.Enabled = true;
            UpdateUI();
        }

        // Ink Cost input
        private void doubleInputColorCost_ValueChanged(object sender, EventArgs e)
        {
            // Persists the new colour cartridge price at once; displayed costs change only on the
            // next calculation.
            _appSettings.ColorCartridgeCost = doubleInputColorCost.Value;
            _appSettings.Save();
        }

        // Ink Cost input
        private void doubleInputBlackCost_ValueChanged(object sender, EventArgs e)
        {
            // Persists the new black cartridge price at once; displayed costs change only on the
            // next calculation.
            _appSettings.BlackCartridgeCost = doubleInputBlackCost.Value;
            _appSettings.Save();
        }

    }
}
