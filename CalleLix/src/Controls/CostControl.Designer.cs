namespace CalleLix.Controls
{
    partial class CostControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CostControl));
            this.labelXTotalPrints = new DevComponents.DotNetBar.LabelX();
            this.labelXTotalPrintCount = new DevComponents.DotNetBar.LabelX();
            this.doubleInputColorCost = new DevComponents.Editors.DoubleInput();
            this.doubleInputBlackCost = new DevComponents.Editors.DoubleInput();
            this.groupPanelCartridgeCostInput = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelXCart2 = new DevComponents.DotNetBar.LabelX();
            this.labelXCart1 = new DevComponents.DotNetBar.LabelX();
            this.labelXBlack = new DevComponents.DotNetBar.LabelX();
            this.labelXColor = new DevComponents.DotNetBar.LabelX();
            this.buttonXRefresh = new DevComponents.DotNetBar.ButtonX();
            this.labelXTotalCostPerLabel = new DevComponents.DotNetBar.LabelX();
            this.labelXCost = new DevComponents.DotNetBar.LabelX();
            this.labelXCyanCost = new DevComponents.DotNetBar.LabelX();
            this.labelXMagentaCost = new DevComponents.DotNetBar.LabelX();
            this.labelXYellowCost = new DevComponents.DotNetBar.LabelX();
            this.labelXBlackCost = new DevComponents.DotNetBar.LabelX();
            this.labelXNote = new DevComponents.DotNetBar.LabelX();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.labelXCopyright = new DevComponents.DotNetBar.LabelX();
            this.labelXCalculatingCostProgress = new DevComponents.DotNetBar.LabelX();
            this.circularProgressCalculating = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.labelXLabelsLastJob = new DevComponents.DotNetBar.LabelX();
            this.buttonXPrintQuote = new DevComponents.DotNetBar.ButtonX();
            this.buttonXSaveReport = new DevComponents.DotNetBar.ButtonX();
            this.labelXInkCost = new DevComponents.DotNetBar.LabelX();
            this.labelXCostInfo = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputColorCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputBlackCost)).BeginInit();
            this.groupPanelCartridgeCostInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelXTotalPrints
            // 
            this.labelXTotalPrints.BackColor = System.Drawing.Color.White;
            this.labelXTotalPrints.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTotalPrints.ForeColor = System.Drawing.Color.Black;
            this.labelXTotalPrints.Location = new System.Drawing.Point(355, 226);
            this.labelXTotalPrints.Name = "labelXTotalPrints";
            this.labelXTotalPrints.Size = new System.Drawing.Size(216, 19);
            this.labelXTotalPrints.TabIndex = 0;
            this.labelXTotalPrints.Text = "Total Prints:";
            this.labelXTotalPrints.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXTotalPrintCount
            // 
            this.labelXTotalPrintCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTotalPrintCount.ForeColor = System.Drawing.Color.Black;
            this.labelXTotalPrintCount.Location = new System.Drawing.Point(578, 225);
            this.labelXTotalPrintCount.Name = "labelXTotalPrintCount";
            this.labelXTotalPrintCount.Size = new System.Drawing.Size(75, 20);
            this.labelXTotalPrintCount.TabIndex = 1;
            this.labelXTotalPrintCount.Text = "0";
            // 
            // doubleInputColorCost
            // 
            this.doubleInputColorCost.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.doubleInputColorCost.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInputColorCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInputColorCost.BackgroundStyle.TextColor = System.Drawing.Color.Black;
            this.doubleInputColorCost.ButtonFreeText.Checked = true;
            this.doubleInputColorCost.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInputColorCost.ForeColor = System.Drawing.Color.Black;
            this.doubleInputColorCost.FreeTextEntryMode = true;
            this.doubleInputColorCost.Increment = 1D;
            this.doubleInputColorCost.Location = new System.Drawing.Point(89, 13);
            this.doubleInputColorCost.MaxValue = 5000D;
            this.doubleInputColorCost.MinValue = 0D;
            this.doubleInputColorCost.Name = "doubleInputColorCost";
            this.doubleInputColorCost.ShowUpDown = true;
            this.doubleInputColorCost.Size = new System.Drawing.Size(80, 20);
            this.doubleInputColorCost.TabIndex = 2;
            this.doubleInputColorCost.Value = 28.95D;
            this.doubleInputColorCost.ValueChanged += new System.EventHandler(this.doubleInputColorCost_ValueChanged);
            // 
            // doubleInputBlackCost
            // 
            this.doubleInputBlackCost.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.doubleInputBlackCost.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInputBlackCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInputBlackCost.BackgroundStyle.TextColor = System.Drawing.Color.Black;
            this.doubleInputBlackCost.ButtonFreeText.Checked = true;
            this.doubleInputBlackCost.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInputBlackCost.ForeColor = System.Drawing.Color.Black;
            this.doubleInputBlackCost.FreeTextEntryMode = true;
            this.doubleInputBlackCost.Increment = 1D;
            this.doubleInputBlackCost.Location = new System.Drawing.Point(89, 56);
            this.doubleInputBlackCost.MaxValue = 5000D;
            this.doubleInputBlackCost.MinValue = 0D;
            this.doubleInputBlackCost.Name = "doubleInputBlackCost";
            this.doubleInputBlackCost.ShowUpDown = true;
            this.doubleInputBlackCost.Size = new System.Drawing.Size(80, 20);
            this.doubleInputBlackCost.TabIndex = 3;
            this.doubleInputBlackCost.Value = 54.95D;
            this.doubleInputBlackCost.ValueChanged += new System.EventHandler(this.doubleInputBlackCost_ValueChanged);
            // 
            // groupPanelCartridgeCostInput
            // 
            this.groupPanelCartridgeCostInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.groupPanelCartridgeCostInput.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelCartridgeCostInput.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelCartridgeCostInput.Controls.Add(this.labelXCart2);
            this.groupPanelCartridgeCostInput.Controls.Add(this.labelXCart1);
            this.groupPanelCartridgeCostInput.Controls.Add(this.labelXBlack);
            this.groupPanelCartridgeCostInput.Controls.Add(this.labelXColor);
            this.groupPanelCartridgeCostInput.Controls.Add(this.doubleInputColorCost);
            this.groupPanelCartridgeCostInput.Controls.Add(this.doubleInputBlackCost);
            this.groupPanelCartridgeCostInput.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelCartridgeCostInput.Location = new System.Drawing.Point(418, 29);
            this.groupPanelCartridgeCostInput.Name = "groupPanelCartridgeCostInput";
            this.groupPanelCartridgeCostInput.Size = new System.Drawing.Size(241, 119);
            this.groupPanelCartridgeCostInput.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanelCartridgeCostInput.Style.BackColorGradientAngle = 90;
            this.groupPanelCartridgeCostInput.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanelCartridgeCostInput.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCartridgeCostInput.Style.BorderBottomWidth = 1;
            this.groupPanelCartridgeCostInput.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelCartridgeCostInput.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCartridgeCostInput.Style.BorderLeftWidth = 1;
            this.groupPanelCartridgeCostInput.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCartridgeCostInput.Style.BorderRightWidth = 1;
            this.groupPanelCartridgeCostInput.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelCartridgeCostInput.Style.BorderTopWidth = 1;
            this.groupPanelCartridgeCostInput.Style.CornerDiameter = 4;
            this.groupPanelCartridgeCostInput.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelCartridgeCostInput.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelCartridgeCostInput.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelCartridgeCostInput.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelCartridgeCostInput.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCartridgeCostInput.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelCartridgeCostInput.TabIndex = 4;
            this.groupPanelCartridgeCostInput.Text = "Cartridge Cost";
            // 
            // labelXCart2
            // 
            this.labelXCart2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCart2.Location = new System.Drawing.Point(175, 51);
            this.labelXCart2.Name = "labelXCart2";
            this.labelXCart2.Size = new System.Drawing.Size(56, 31);
            this.labelXCart2.TabIndex = 7;
            this.labelXCart2.Text = "/Cart";
            this.labelXCart2.WordWrap = true;
            // 
            // labelXCart1
            // 
            this.labelXCart1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCart1.Location = new System.Drawing.Point(175, 8);
            this.labelXCart1.Name = "labelXCart1";
            this.labelXCart1.Size = new System.Drawing.Size(56, 31);
            this.labelXCart1.TabIndex = 6;
            this.labelXCart1.Text = "/Cart";
            this.labelXCart1.WordWrap = true;
            // 
            // labelXBlack
            // 
            this.labelXBlack.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBlack.Location = new System.Drawing.Point(7, 51);
            this.labelXBlack.Name = "labelXBlack";
            this.labelXBlack.Size = new System.Drawing.Size(76, 31);
            this.labelXBlack.TabIndex = 5;
            this.labelXBlack.Text = "Black";
            this.labelXBlack.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXBlack.WordWrap = true;
            // 
            // labelXColor
            // 
            this.labelXColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXColor.Location = new System.Drawing.Point(7, 8);
            this.labelXColor.Name = "labelXColor";
            this.labelXColor.Size = new System.Drawing.Size(76, 31);
            this.labelXColor.TabIndex = 4;
            this.labelXColor.Text = "Color";
            this.labelXColor.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXColor.WordWrap = true;
            // 
            // buttonXRefresh
            // 
            this.buttonXRefresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRefresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXRefresh.FocusCuesEnabled = false;
            this.buttonXRefresh.Location = new System.Drawing.Point(418, 157);
            this.buttonXRefresh.Name = "buttonXRefresh";
            this.buttonXRefresh.Size = new System.Drawing.Size(104, 37);
            this.buttonXRefresh.TabIndex = 5;
            this.buttonXRefresh.Text = "Refresh";
            this.buttonXRefresh.Click += new System.EventHandler(this.buttonXRefresh_Click);
            // 
            // labelXTotalCostPerLabel
            // 
            this.labelXTotalCostPerLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXTotalCostPerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXTotalCostPerLabel.ForeColor = System.Drawing.Color.Black;
            this.labelXTotalCostPerLabel.Location = new System.Drawing.Point(3, 2);
            this.labelXTotalCostPerLabel.Name = "labelXTotalCostPerLabel";
            this.labelXTotalCostPerLabel.Size = new System.Drawing.Size(637, 63);
            this.labelXTotalCostPerLabel.TabIndex = 6;
            this.labelXTotalCostPerLabel.Text = "Total cost per label for job";
            this.labelXTotalCostPerLabel.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXTotalCostPerLabel.WordWrap = true;
            // 
            // labelXCost
            // 
            this.labelXCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCost.ForeColor = System.Drawing.Color.Black;
            this.labelXCost.Location = new System.Drawing.Point(3, 163);
            this.labelXCost.Name = "labelXCost";
            this.labelXCost.Size = new System.Drawing.Size(404, 36);
            this.labelXCost.TabIndex = 7;
            this.labelXCost.Text = ".00";
            // 
            // labelXCyanCost
            // 
            this.labelXCyanCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCyanCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCyanCost.ForeColor = System.Drawing.Color.Black;
            this.labelXCyanCost.Location = new System.Drawing.Point(14, 54);
            this.labelXCyanCost.Name = "labelXCyanCost";
            this.labelXCyanCost.Size = new System.Drawing.Size(393, 23);
            this.labelXCyanCost.TabIndex = 8;
            this.labelXCyanCost.Text = "Cyan Cost";
            this.labelXCyanCost.WordWrap = true;
            // 
            // labelXMagentaCost
            // 
            this.labelXMagentaCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMagentaCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMagentaCost.ForeColor = System.Drawing.Color.Black;
            this.labelXMagentaCost.Location = new System.Drawing.Point(14, 74);
            this.labelXMagentaCost.Name = "labelXMagentaCost";
            this.labelXMagentaCost.Size = new System.Drawing.Size(393, 30);
            this.labelXMagentaCost.TabIndex = 9;
            this.labelXMagentaCost.Text = "Magenta Cost";
            this.labelXMagentaCost.WordWrap = true;
            // 
            // labelXYellowCost
            // 
            this.labelXYellowCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXYellowCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXYellowCost.ForeColor = System.Drawing.Color.Black;
            this.labelXYellowCost.Location = new System.Drawing.Point(14, 102);
            this.labelXYellowCost.Name = "labelXYellowCost";
            this.labelXYellowCost.Size = new System.Drawing.Size(393, 23);
            this.labelXYellowCost.TabIndex = 10;
            this.labelXYellowCost.Text = "Yellow Cost";
            this.labelXYellowCost.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXYellowCost.WordWrap = true;
            // 
            // labelXBlackCost
            // 
            this.labelXBlackCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBlackCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXBlackCost.ForeColor = System.Drawing.Color.Black;
            this.labelXBlackCost.Location = new System.Drawing.Point(14, 125);
            this.labelXBlackCost.Name = "labelXBlackCost";
            this.labelXBlackCost.Size = new System.Drawing.Size(393, 23);
            this.labelXBlackCost.TabIndex = 11;
            this.labelXBlackCost.Text = "Black Cost";
            this.labelXBlackCost.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXBlackCost.WordWrap = true;
            // 
            // labelXNote
            // 
            this.labelXNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelXNote.BackColor = System.Drawing.Color.Transparent;
            this.labelXNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXNote.ForeColor = System.Drawing.Color.Red;
            this.labelXNote.Location = new System.Drawing.Point(3, 196);
            this.labelXNote.Name = "labelXNote";
            this.labelXNote.Size = new System.Drawing.Size(595, 40);
            this.labelXNote.TabIndex = 36;
            this.labelXNote.Text = "NOTE: You must print at least 10 labels to get an accurate cost estimate.";
            this.labelXNote.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXNote.WordWrap = true;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // labelXCopyright
            // 
            this.labelXCopyright.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labelXCopyright.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCopyright.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelXCopyright.Location = new System.Drawing.Point(3, 233);
            this.labelXCopyright.Name = "labelXCopyright";
            this.labelXCopyright.Size = new System.Drawing.Size(390, 21);
            this.labelXCopyright.TabIndex = 39;
            this.labelXCopyright.Text = "© 2017 Torlafen Technology, Inc. All rights reserved.";
            this.labelXCopyright.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXCopyright.WordWrap = true;
            // 
            // labelXCalculatingCostProgress
            // 
            this.labelXCalculatingCostProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCalculatingCostProgress.ForeColor = System.Drawing.Color.Black;
            this.labelXCalculatingCostProgress.Location = new System.Drawing.Point(30, 124);
            this.labelXCalculatingCostProgress.Name = "labelXCalculatingCostProgress";
            this.labelXCalculatingCostProgress.Size = new System.Drawing.Size(237, 23);
            this.labelXCalculatingCostProgress.TabIndex = 41;
            this.labelXCalculatingCostProgress.Text = "Calculating Cost...";
            this.labelXCalculatingCostProgress.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // circularProgressCalculating
            // 
            this.circularProgressCalculating.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressCalculating.Location = new System.Drawing.Point(79, 49);
            this.circularProgressCalculating.Name = "circularProgressCalculating";
            this.circularProgressCalculating.Size = new System.Drawing.Size(138, 76);
            this.circularProgressCalculating.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressCalculating.TabIndex = 40;
            // 
            // labelXLabelsLastJob
            // 
            this.labelXLabelsLastJob.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXLabelsLastJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXLabelsLastJob.ForeColor = System.Drawing.Color.Black;
            this.labelXLabelsLastJob.Location = new System.Drawing.Point(14, 141);
            this.labelXLabelsLastJob.Name = "labelXLabelsLastJob";
            this.labelXLabelsLastJob.Size = new System.Drawing.Size(393, 25);
            this.labelXLabelsLastJob.TabIndex = 42;
            this.labelXLabelsLastJob.Text = "Total Labels Last Job:";
            this.labelXLabelsLastJob.WordWrap = true;
            // 
            // buttonXPrintQuote
            // 
            this.buttonXPrintQuote.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPrintQuote.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonXPrintQuote.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXPrintQuote.FocusCuesEnabled = false;
            this.buttonXPrintQuote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXPrintQuote.Image = global::CalleLix.Properties.Resources.Printer_Laser;
            this.buttonXPrintQuote.Location = new System.Drawing.Point(615, 192);
            this.buttonXPrintQuote.Name = "buttonXPrintQuote";
            this.buttonXPrintQuote.Size = new System.Drawing.Size(36, 28);
            this.buttonXPrintQuote.TabIndex = 37;
            this.buttonXPrintQuote.Click += new System.EventHandler(this.buttonXPrintQuote_Click);
            // 
            // buttonXSaveReport
            // 
            this.buttonXSaveReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSaveReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonXSaveReport.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXSaveReport.FocusCuesEnabled = false;
            this.buttonXSaveReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXSaveReport.Image = ((System.Drawing.Image)(resources.GetObject("buttonXSaveReport.Image")));
            this.buttonXSaveReport.Location = new System.Drawing.Point(615, 158);
            this.buttonXSaveReport.Name = "buttonXSaveReport";
            this.buttonXSaveReport.Size = new System.Drawing.Size(36, 28);
            this.buttonXSaveReport.TabIndex = 38;
            this.buttonXSaveReport.Click += new System.EventHandler(this.buttonXSaveReport_Click);
            // 
            // labelXInkCost
            // 
            this.labelXInkCost.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXInkCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXInkCost.ForeColor = System.Drawing.Color.Black;
            this.labelXInkCost.Location = new System.Drawing.Point(3, 40);
            this.labelXInkCost.Name = "labelXInkCost";
            this.labelXInkCost.Size = new System.Drawing.Size(390, 23);
            this.labelXInkCost.TabIndex = 43;
            this.labelXInkCost.Text = "Ink Cost per label";
            this.labelXInkCost.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // labelXCostInfo
            // 
            this.labelXCostInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCostInfo.ForeColor = System.Drawing.Color.Black;
            this.labelXCostInfo.Location = new System.Drawing.Point(0, 0);
            this.labelXCostInfo.Name = "labelXCostInfo";
            this.labelXCostInfo.Size = new System.Drawing.Size(415, 167);
            this.labelXCostInfo.TabIndex = 44;
            this.labelXCostInfo.WordWrap = true;
            // 
            // CostControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelXCost);
            this.Controls.Add(this.labelXTotalPrints);
            this.Controls.Add(this.labelXCopyright);
            this.Controls.Add(this.labelXCalculatingCostProgress);
            this.Controls.Add(this.circularProgressCalculating);
            this.Controls.Add(this.buttonXPrintQuote);
            this.Controls.Add(this.buttonXSaveReport);
            this.Controls.Add(this.buttonXRefresh);
            this.Controls.Add(this.groupPanelCartridgeCostInput);
            this.Controls.Add(this.labelXTotalPrintCount);
            this.Controls.Add(this.labelXNote);
            this.Controls.Add(this.labelXCostInfo);
            this.Controls.Add(this.labelXLabelsLastJob);
            this.Controls.Add(this.labelXBlackCost);
            this.Controls.Add(this.labelXMagentaCost);
            this.Controls.Add(this.labelXCyanCost);
            this.Controls.Add(this.labelXInkCost);
            this.Controls.Add(this.labelXTotalCostPerLabel);
            this.Controls.Add(this.labelXYellowCost);
            this.Name = "CostControl";
            this.Size = new System.Drawing.Size(661, 248);
            this.Load += new System.EventHandler(this.CostControl_Load);
            this.VisibleChanged += new System.EventHandler(this.CostControl_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputColorCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputBlackCost)).EndInit();
            this.groupPanelCartridgeCostInput.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelXTotalPrints;
        private DevComponents.DotNetBar.LabelX labelXTotalPrintCount;
        private DevComponents.Editors.DoubleInput doubleInputColorCost;
        private DevComponents.Editors.DoubleInput doubleInputBlackCost;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelCartridgeCostInput;
        private DevComponents.DotNetBar.LabelX labelXBlack;
        private DevComponents.DotNetBar.LabelX labelXColor;
        private DevComponents.DotNetBar.ButtonX buttonXRefresh;
        private DevComponents.DotNetBar.LabelX labelXTotalCostPerLabel;
        private DevComponents.DotNetBar.LabelX labelXCost;
        private DevComponents.DotNetBar.LabelX labelXCyanCost;
        private DevComponents.DotNetBar.LabelX labelXMagentaCost;
        private DevComponents.DotNetBar.LabelX labelXYellowCost;
        private DevComponents.DotNetBar.LabelX labelXBlackCost;
        private DevComponents.DotNetBar.LabelX labelXCart2;
        private DevComponents.DotNetBar.LabelX labelXCart1;
        private DevComponents.DotNetBar.LabelX labelXNote;
        private DevComponents.DotNetBar.ButtonX buttonXPrintQuote;
        private DevComponents.DotNetBar.ButtonX buttonXSaveReport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private DevComponents.DotNetBar.LabelX labelXCopyright;
        private DevComponents.DotNetBar.LabelX labelXCalculatingCostProgress;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressCalculating;
        private DevComponents.DotNetBar.LabelX labelXLabelsLastJob;
        private DevComponents.DotNetBar.LabelX labelXInkCost;
        private DevComponents.DotNetBar.LabelX labelXCostInfo;
    }
}
