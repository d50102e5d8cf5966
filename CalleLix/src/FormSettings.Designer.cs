namespace CalleLix
{
    partial class FormSettings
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.buttonXCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxXBetaUpdates = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.labelXNumberOfDays = new DevComponents.DotNetBar.LabelX();
            this.integerInputNumerOfDays = new DevComponents.Editors.IntegerInput();
            this.labelXFirmware = new DevComponents.DotNetBar.LabelX();
            this.labelXFirmwareVersion = new DevComponents.DotNetBar.LabelX();
            this.labelXApp = new DevComponents.DotNetBar.LabelX();
            this.labelXAppVersion = new DevComponents.DotNetBar.LabelX();
            this.buttonXGenerateReport = new DevComponents.DotNetBar.ButtonX();
            this.labelXMoreDetails = new DevComponents.DotNetBar.LabelX();
            this.tabControlSettings = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonXSetPrinterStatusFile = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrinterStatusFile = new DevComponents.DotNetBar.LabelX();
            this.textBoxXPrinterStatusFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxXShutDownMonitorAfterPrinting = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXLaunchMinimizedDuringPrint = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tabItemAppSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelAdvancedPrinterSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonXSetNoActivityTimeout = new DevComponents.DotNetBar.ButtonX();
            this.doubleInputNoActivityTimeout = new DevComponents.Editors.DoubleInput();
            this.labelXNoActivityTimeout = new DevComponents.DotNetBar.LabelX();
            this.labelXExternalStock = new DevComponents.DotNetBar.LabelX();
            this.switchButtonExternalStock = new DevComponents.DotNetBar.Controls.SwitchButton();
            this.comboBoxExPrintHeadGap = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelXPrintHeadGap = new DevComponents.DotNetBar.LabelX();
            this.tabItemAdvancedPrinterSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelUpdateSettings = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemUpdateSettings = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelPrinterSetupUtilities = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonXCalibrateLoopSensor = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCalibratePaperOut = new DevComponents.DotNetBar.ButtonX();
            this.labelXUpdateIP = new DevComponents.DotNetBar.LabelX();
            this.labelXPrinterSetupSoftware = new DevComponents.DotNetBar.LabelX();
            this.tabItemPrinterSetupUtilities = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.buttonXSetSpitInterval = new DevComponents.DotNetBar.ButtonX();
            this.labelXSpitInterval = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExSpitInterval = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.buttonXFanSet = new DevComponents.DotNetBar.ButtonX();
            this.labelXFanPower = new DevComponents.DotNetBar.LabelX();
            this.comboBoxExFanPower = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabItemSpeedQuality = new DevComponents.DotNetBar.TabItem(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.comboBoxExLanguage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputNumerOfDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).BeginInit();
            this.tabControlSettings.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanelAdvancedPrinterSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputNoActivityTimeout)).BeginInit();
            this.tabControlPanelUpdateSettings.SuspendLayout();
            this.tabControlPanelPrinterSetupUtilities.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonXCheckForUpdates
            // 
            this.buttonXCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCheckForUpdates.BackColor = System.Drawing.Color.Transparent;
            this.buttonXCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCheckForUpdates.FocusCuesEnabled = false;
            this.buttonXCheckForUpdates.Location = new System.Drawing.Point(4, 63);
            this.buttonXCheckForUpdates.Name = "buttonXCheckForUpdates";
            this.buttonXCheckForUpdates.Size = new System.Drawing.Size(174, 42);
            this.buttonXCheckForUpdates.TabIndex = 0;
            this.buttonXCheckForUpdates.Text = "Check for updates now";
            this.buttonXCheckForUpdates.Click += new System.EventHandler(this.buttonXCheckForUpdates_Click);
            // 
            // checkBoxXBetaUpdates
            // 
            this.checkBoxXBetaUpdates.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxXBetaUpdates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXBetaUpdates.FocusCuesEnabled = false;
            this.checkBoxXBetaUpdates.Location = new System.Drawing.Point(202, 82);
            this.checkBoxXBetaUpdates.Name = "checkBoxXBetaUpdates";
            this.checkBoxXBetaUpdates.Size = new System.Drawing.Size(202, 23);
            this.checkBoxXBetaUpdates.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.checkBoxXBetaUpdates.TabIndex = 1;
            this.checkBoxXBetaUpdates.Text = "Check for beta updates";
            this.checkBoxXBetaUpdates.TextColor = System.Drawing.Color.White;
            this.checkBoxXBetaUpdates.CheckedChanged += new System.EventHandler(this.checkBoxXBetaUpdates_CheckedChanged);
            // 
            // labelXNumberOfDays
            // 
            this.labelXNumberOfDays.BackColor = System.Drawing.Color.Transparent;
            this.labelXNumberOfDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.labelXNumberOfDays, DevComponents.DotNetBar.eAmbientSettings.None);
            this.labelXNumberOfDays.ForeColor = System.Drawing.Color.White;
            this.labelXNumberOfDays.Location = new System.Drawing.Point(72, 18);
            this.labelXNumberOfDays.Name = "labelXNumberOfDays";
            this.labelXNumberOfDays.Size = new System.Drawing.Size(326, 23);
            this.labelXNumberOfDays.TabIndex = 2;
            this.labelXNumberOfDays.Text = "Days between auto-check for updates";
            // 
            // integerInputNumerOfDays
            // 
            this.integerInputNumerOfDays.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputNumerOfDays.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputNumerOfDays.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputNumerOfDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.integerInputNumerOfDays.Location = new System.Drawing.Point(4, 15);
            this.integerInputNumerOfDays.MaxValue = 365;
            this.integerInputNumerOfDays.MinValue = 1;
            this.integerInputNumerOfDays.Name = "integerInputNumerOfDays";
            this.integerInputNumerOfDays.ShowUpDown = true;
            this.integerInputNumerOfDays.Size = new System.Drawing.Size(62, 26);
            this.integerInputNumerOfDays.TabIndex = 3;
            this.integerInputNumerOfDays.Value = 1;
            this.integerInputNumerOfDays.ValueChanged += new System.EventHandler(this.integerInputNumerOfDays_ValueChanged);
            // 
            // labelXFirmware
            // 
            this.labelXFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXFirmware.ForeColor = System.Drawing.Color.Black;
            this.labelXFirmware.Location = new System.Drawing.Point(12, 41);
            this.labelXFirmware.Name = "labelXFirmware";
            this.labelXFirmware.Size = new System.Drawing.Size(128, 23);
            this.labelXFirmware.TabIndex = 3;
            this.labelXFirmware.Text = "Firmware Version:";
            this.labelXFirmware.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXFirmwareVersion
            // 
            this.labelXFirmwareVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXFirmwareVersion.ForeColor = System.Drawing.Color.Black;
            this.labelXFirmwareVersion.Location = new System.Drawing.Point(146, 41);
            this.labelXFirmwareVersion.Name = "labelXFirmwareVersion";
            this.labelXFirmwareVersion.Size = new System.Drawing.Size(282, 23);
            this.labelXFirmwareVersion.TabIndex = 4;
            this.labelXFirmwareVersion.Text = "??";
            // 
            // labelXApp
            // 
            this.labelXApp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXApp.ForeColor = System.Drawing.Color.Black;
            this.labelXApp.Location = new System.Drawing.Point(19, 12);
            this.labelXApp.Name = "labelXApp";
            this.labelXApp.Size = new System.Drawing.Size(121, 23);
            this.labelXApp.TabIndex = 5;
            this.labelXApp.Text = "App Version:";
            this.labelXApp.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelXAppVersion
            // 
            this.labelXAppVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAppVersion.ForeColor = System.Drawing.Color.Black;
            this.labelXAppVersion.Location = new System.Drawing.Point(146, 12);
            this.labelXAppVersion.Name = "labelXAppVersion";
            this.labelXAppVersion.Size = new System.Drawing.Size(106, 23);
            this.labelXAppVersion.TabIndex = 6;
            this.labelXAppVersion.Text = "??";
            // 
            // buttonXGenerateReport
            // 
            this.buttonXGenerateReport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXGenerateReport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXGenerateReport.FocusCuesEnabled = false;
            this.buttonXGenerateReport.Location = new System.Drawing.Point(12, 108);
            this.buttonXGenerateReport.Name = "buttonXGenerateReport";
            this.buttonXGenerateReport.Size = new System.Drawing.Size(174, 42);
            this.buttonXGenerateReport.TabIndex = 7;
            this.buttonXGenerateReport.Text = "Save Log Files";
            this.buttonXGenerateReport.Click += new System.EventHandler(this.buttonXGenerateReport_Click);
            // 
            // labelXMoreDetails
            // 
            this.labelXMoreDetails.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMoreDetails.ForeColor = System.Drawing.Color.MediumBlue;
            this.labelXMoreDetails.Location = new System.Drawing.Point(12, 71);
            this.labelXMoreDetails.Name = "labelXMoreDetails";
            this.labelXMoreDetails.Size = new System.Drawing.Size(128, 23);
            this.labelXMoreDetails.TabIndex = 8;
            this.labelXMoreDetails.Text = "More Details...";
            this.labelXMoreDetails.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelXMoreDetails.Click += new System.EventHandler(this.labelXMoreDetails_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.BackColor = System.Drawing.Color.White;
            this.tabControlSettings.CanReorderTabs = false;
            this.tabControlSettings.ColorScheme.TabBackground = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabBackground2 = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabBorder = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabItemBackground = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemBackground2 = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemBorder = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemBorderDark = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemBorderLight = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemHotBackground = System.Drawing.Color.DarkGray;
            this.tabControlSettings.ColorScheme.TabItemHotBorder = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.Gray;
            this.tabControlSettings.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabItemSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControlSettings.ColorScheme.TabItemSeparator = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.White;
            this.tabControlSettings.ColorScheme.TabItemText = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControlSettings.ColorScheme.TabPanelBackground = System.Drawing.Color.Gray;
            this.tabControlSettings.ColorScheme.TabPanelBackground2 = System.Drawing.Color.Empty;
            this.tabControlSettings.ColorScheme.TabPanelBorder = System.Drawing.Color.Empty;
            this.tabControlSettings.Controls.Add(this.tabControlPanel2);
            this.tabControlSettings.Controls.Add(this.tabControlPanelUpdateSettings);
            this.tabControlSettings.Controls.Add(this.tabControlPanelAdvancedPrinterSettings);
            this.tabControlSettings.Controls.Add(this.tabControlPanelPrinterSetupUtilities);
            this.tabControlSettings.Controls.Add(this.tabControlPanel1);
            this.tabControlSettings.ForeColor = System.Drawing.Color.White;
            this.tabControlSettings.Location = new System.Drawing.Point(12, 158);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControlSettings.SelectedTabIndex = 1;
            this.tabControlSettings.Size = new System.Drawing.Size(427, 154);
            this.tabControlSettings.Style = DevComponents.DotNetBar.eTabStripStyle.Flat;
            this.tabControlSettings.TabIndex = 9;
            this.tabControlSettings.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlSettings.Tabs.Add(this.tabItemUpdateSettings);
            this.tabControlSettings.Tabs.Add(this.tabItemAdvancedPrinterSettings);
            this.tabControlSettings.Tabs.Add(this.tabItemPrinterSetupUtilities);
            this.tabControlSettings.Tabs.Add(this.tabItemSpeedQuality);
            this.tabControlSettings.Tabs.Add(this.tabItemAppSettings);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.buttonXSetPrinterStatusFile);
            this.tabControlPanel2.Controls.Add(this.labelXPrinterStatusFile);
            this.tabControlPanel2.Controls.Add(this.textBoxXPrinterStatusFile);
            this.tabControlPanel2.Controls.Add(this.checkBoxXShutDownMonitorAfterPrinting);
            this.tabControlPanel2.Controls.Add(this.checkBoxXLaunchMinimizedDuringPrint);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(427, 129);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 26;
            this.tabControlPanel2.TabItem = this.tabItemAppSettings;
            // 
            // buttonXSetPrinterStatusFile
            // 
            this.buttonXSetPrinterStatusFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetPrinterStatusFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetPrinterStatusFile.FocusCuesEnabled = false;
            this.buttonXSetPrinterStatusFile.Location = new System.Drawing.Point(314, 100);
            this.buttonXSetPrinterStatusFile.Name = "buttonXSetPrinterStatusFile";
            this.buttonXSetPrinterStatusFile.Size = new System.Drawing.Size(67, 26);
            this.buttonXSetPrinterStatusFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetPrinterStatusFile.TabIndex = 8;
            this.buttonXSetPrinterStatusFile.Text = "Set";
            this.buttonXSetPrinterStatusFile.Click += new System.EventHandler(this.buttonXSetPrinterStatusFile_Click);
            // 
            // labelXPrinterStatusFile
            // 
            this.labelXPrinterStatusFile.BackColor = System.Drawing.Color.Gray;
            this.labelXPrinterStatusFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrinterStatusFile.Location = new System.Drawing.Point(30, 77);
            this.labelXPrinterStatusFile.Name = "labelXPrinterStatusFile";
            this.labelXPrinterStatusFile.Size = new System.Drawing.Size(276, 23);
            this.labelXPrinterStatusFile.TabIndex = 3;
            this.labelXPrinterStatusFile.Text = "Printer Status File:";
            // 
            // textBoxXPrinterStatusFile
            // 
            this.textBoxXPrinterStatusFile.BackColor = System.Drawing.Color.Black;
            this.textBoxXPrinterStatusFile.Border.Class = "TextBoxBorder";
            this.textBoxXPrinterStatusFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxXPrinterStatusFile.DisabledBackColor = System.Drawing.Color.Black;
            this.textBoxXPrinterStatusFile.ForeColor = System.Drawing.Color.White;
            this.textBoxXPrinterStatusFile.Location = new System.Drawing.Point(30, 104);
            this.textBoxXPrinterStatusFile.Name = "textBoxXPrinterStatusFile";
            this.textBoxXPrinterStatusFile.PreventEnterBeep = true;
            this.textBoxXPrinterStatusFile.Size = new System.Drawing.Size(277, 20);
            this.textBoxXPrinterStatusFile.TabIndex = 2;
            // 
            // checkBoxXShutDownMonitorAfterPrinting
            // 
            this.checkBoxXShutDownMonitorAfterPrinting.BackColor = System.Drawing.Color.Gray;
            this.checkBoxXShutDownMonitorAfterPrinting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXShutDownMonitorAfterPrinting.Location = new System.Drawing.Point(30, 46);
            this.checkBoxXShutDownMonitorAfterPrinting.Name = "checkBoxXShutDownMonitorAfterPrinting";
            this.checkBoxXShutDownMonitorAfterPrinting.Size = new System.Drawing.Size(311, 23);
            this.checkBoxXShutDownMonitorAfterPrinting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXShutDownMonitorAfterPrinting.TabIndex = 1;
            this.checkBoxXShutDownMonitorAfterPrinting.Text = "Shutdown Monitor After Printing";
            this.checkBoxXShutDownMonitorAfterPrinting.TextColor = System.Drawing.Color.White;
            this.checkBoxXShutDownMonitorAfterPrinting.CheckedChanged += new System.EventHandler(this.checkBoxXShutDownMonitorAfterPrinting_CheckedChanged);
            // 
            // checkBoxXLaunchMinimizedDuringPrint
            // 
            this.checkBoxXLaunchMinimizedDuringPrint.BackColor = System.Drawing.Color.Gray;
            this.checkBoxXLaunchMinimizedDuringPrint.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXLaunchMinimizedDuringPrint.Location = new System.Drawing.Point(30, 15);
            this.checkBoxXLaunchMinimizedDuringPrint.Name = "checkBoxXLaunchMinimizedDuringPrint";
            this.checkBoxXLaunchMinimizedDuringPrint.Size = new System.Drawing.Size(291, 23);
            this.checkBoxXLaunchMinimizedDuringPrint.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXLaunchMinimizedDuringPrint.TabIndex = 0;
            this.checkBoxXLaunchMinimizedDuringPrint.Text = "Launch Minimized During Print";
            this.checkBoxXLaunchMinimizedDuringPrint.TextColor = System.Drawing.Color.White;
            this.checkBoxXLaunchMinimizedDuringPrint.CheckedChanged += new System.EventHandler(this.checkBoxXLaunchMinimizedDuringPrint_CheckedChanged);
            // 
            // tabItemAppSettings
            // 
            this.tabItemAppSettings.AttachedControl = this.tabControlPanel2;
            this.tabItemAppSettings.Name = "tabItemAppSettings";
            this.tabItemAppSettings.Text = "App Settings";
            // 
            // tabControlPanelAdvancedPrinterSettings
            // 
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.buttonXSetNoActivityTimeout);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.doubleInputNoActivityTimeout);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.labelXNoActivityTimeout);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.labelXExternalStock);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.switchButtonExternalStock);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.comboBoxExPrintHeadGap);
            this.tabControlPanelAdvancedPrinterSettings.Controls.Add(this.labelXPrintHeadGap);
            this.tabControlPanelAdvancedPrinterSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelAdvancedPrinterSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelAdvancedPrinterSettings.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelAdvancedPrinterSettings.Name = "tabControlPanelAdvancedPrinterSettings";
            this.tabControlPanelAdvancedPrinterSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelAdvancedPrinterSettings.Size = new System.Drawing.Size(427, 129);
            this.tabControlPanelAdvancedPrinterSettings.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.tabControlPanelAdvancedPrinterSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelAdvancedPrinterSettings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelAdvancedPrinterSettings.Style.GradientAngle = 90;
            this.tabControlPanelAdvancedPrinterSettings.TabIndex = 2;
            this.tabControlPanelAdvancedPrinterSettings.TabItem = this.tabItemAdvancedPrinterSettings;
            // 
            // buttonXSetNoActivityTimeout
            // 
            this.buttonXSetNoActivityTimeout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetNoActivityTimeout.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetNoActivityTimeout.FocusCuesEnabled = false;
            this.buttonXSetNoActivityTimeout.Location = new System.Drawing.Point(5, 70);
            this.buttonXSetNoActivityTimeout.Name = "buttonXSetNoActivityTimeout";
            this.buttonXSetNoActivityTimeout.Size = new System.Drawing.Size(67, 26);
            this.buttonXSetNoActivityTimeout.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetNoActivityTimeout.TabIndex = 7;
            this.buttonXSetNoActivityTimeout.Text = "Set";
            this.buttonXSetNoActivityTimeout.Click += new System.EventHandler(this.buttonXSetNoActivityTimeout_Click);
            // 
            // doubleInputNoActivityTimeout
            // 
            this.doubleInputNoActivityTimeout.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.doubleInputNoActivityTimeout.BackgroundStyle.BackColor2 = System.Drawing.Color.White;
            this.doubleInputNoActivityTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInputNoActivityTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInputNoActivityTimeout.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInputNoActivityTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doubleInputNoActivityTimeout.ForeColor = System.Drawing.Color.Black;
            this.doubleInputNoActivityTimeout.Increment = 0.1D;
            this.doubleInputNoActivityTimeout.Location = new System.Drawing.Point(78, 70);
            this.doubleInputNoActivityTimeout.MaxValue = 25.5D;
            this.doubleInputNoActivityTimeout.MinValue = 0.1D;
            this.doubleInputNoActivityTimeout.Name = "doubleInputNoActivityTimeout";
            this.doubleInputNoActivityTimeout.ShowUpDown = true;
            this.doubleInputNoActivityTimeout.Size = new System.Drawing.Size(75, 26);
            this.doubleInputNoActivityTimeout.TabIndex = 6;
            this.doubleInputNoActivityTimeout.Value = 0.1D;
            this.doubleInputNoActivityTimeout.ValueChanged += new System.EventHandler(this.doubleInputNoActivityTimeout_ValueChanged);
            // 
            // labelXNoActivityTimeout
            // 
            this.labelXNoActivityTimeout.BackColor = System.Drawing.Color.Transparent;
            this.labelXNoActivityTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXNoActivityTimeout.ForeColor = System.Drawing.Color.White;
            this.labelXNoActivityTimeout.Location = new System.Drawing.Point(159, 74);
            this.labelXNoActivityTimeout.Name = "labelXNoActivityTimeout";
            this.labelXNoActivityTimeout.Size = new System.Drawing.Size(242, 23);
            this.labelXNoActivityTimeout.TabIndex = 5;
            this.labelXNoActivityTimeout.Text = "No Activity Timeout (seconds)";
            // 
            // labelXExternalStock
            // 
            this.labelXExternalStock.BackColor = System.Drawing.Color.Transparent;
            this.labelXExternalStock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXExternalStock.ForeColor = System.Drawing.Color.White;
            this.labelXExternalStock.Location = new System.Drawing.Point(159, 33);
            this.labelXExternalStock.Name = "labelXExternalStock";
            this.labelXExternalStock.Size = new System.Drawing.Size(242, 31);
            this.labelXExternalStock.TabIndex = 3;
            this.labelXExternalStock.Text = "External Stock";
            // 
            // switchButtonExternalStock
            // 
            this.switchButtonExternalStock.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchButtonExternalStock.FocusCuesEnabled = false;
            this.switchButtonExternalStock.Location = new System.Drawing.Point(78, 32);
            this.switchButtonExternalStock.Name = "switchButtonExternalStock";
            this.switchButtonExternalStock.Size = new System.Drawing.Size(75, 32);
            this.switchButtonExternalStock.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.switchButtonExternalStock.TabIndex = 2;
            this.switchButtonExternalStock.ValueChanged += new System.EventHandler(this.switchButton1_ValueChanged);
            // 
            // comboBoxExPrintHeadGap
            // 
            this.comboBoxExPrintHeadGap.DisplayMember = "Text";
            this.comboBoxExPrintHeadGap.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExPrintHeadGap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExPrintHeadGap.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExPrintHeadGap.FormattingEnabled = true;
            this.comboBoxExPrintHeadGap.ItemHeight = 14;
            this.comboBoxExPrintHeadGap.Location = new System.Drawing.Point(5, 5);
            this.comboBoxExPrintHeadGap.Name = "comboBoxExPrintHeadGap";
            this.comboBoxExPrintHeadGap.Size = new System.Drawing.Size(148, 20);
            this.comboBoxExPrintHeadGap.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.comboBoxExPrintHeadGap.TabIndex = 1;
            this.comboBoxExPrintHeadGap.SelectionChangeCommitted += new System.EventHandler(this.comboBoxExPrintHeadGap_SelectionChangeCommitted);
            // 
            // labelXPrintHeadGap
            // 
            this.labelXPrintHeadGap.BackgroundStyle.BackColor = System.Drawing.Color.Gray;
            this.labelXPrintHeadGap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintHeadGap.ForeColor = System.Drawing.Color.White;
            this.labelXPrintHeadGap.Location = new System.Drawing.Point(159, 4);
            this.labelXPrintHeadGap.Name = "labelXPrintHeadGap";
            this.labelXPrintHeadGap.Size = new System.Drawing.Size(242, 23);
            this.superTooltip1.SetSuperTooltip(this.labelXPrintHeadGap, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "This setting sets the gap between the print head and the label stock during printing.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0)));
            this.labelXPrintHeadGap.TabIndex = 0;
            this.labelXPrintHeadGap.Text = "Print Head Gap";
            // 
            // tabItemAdvancedPrinterSettings
            // 
            this.tabItemAdvancedPrinterSettings.AttachedControl = this.tabControlPanelAdvancedPrinterSettings;
            this.tabItemAdvancedPrinterSettings.Name = "tabItemAdvancedPrinterSettings";
            this.tabItemAdvancedPrinterSettings.Text = "Printer Settings";
            // 
            // tabControlPanelUpdateSettings
            // 
            this.tabControlPanelUpdateSettings.Controls.Add(this.integerInputNumerOfDays);
            this.tabControlPanelUpdateSettings.Controls.Add(this.labelXNumberOfDays);
            this.tabControlPanelUpdateSettings.Controls.Add(this.buttonXCheckForUpdates);
            this.tabControlPanelUpdateSettings.Controls.Add(this.checkBoxXBetaUpdates);
            this.tabControlPanelUpdateSettings.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelUpdateSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelUpdateSettings.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelUpdateSettings.Name = "tabControlPanelUpdateSettings";
            this.tabControlPanelUpdateSettings.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelUpdateSettings.Size = new System.Drawing.Size(427, 129);
            this.tabControlPanelUpdateSettings.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.tabControlPanelUpdateSettings.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelUpdateSettings.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelUpdateSettings.Style.GradientAngle = 90;
            this.tabControlPanelUpdateSettings.TabIndex = 1;
            this.tabControlPanelUpdateSettings.TabItem = this.tabItemUpdateSettings;
            // 
            // tabItemUpdateSettings
            // 
            this.tabItemUpdateSettings.AttachedControl = this.tabControlPanelUpdateSettings;
            this.tabItemUpdateSettings.Name = "tabItemUpdateSettings";
            this.tabItemUpdateSettings.Text = "Update Settings";
            // 
            // tabControlPanelPrinterSetupUtilities
            // 
            this.tabControlPanelPrinterSetupUtilities.Controls.Add(this.buttonXCalibrateLoopSensor);
            this.tabControlPanelPrinterSetupUtilities.Controls.Add(this.buttonXCalibratePaperOut);
            this.tabControlPanelPrinterSetupUtilities.Controls.Add(this.labelXUpdateIP);
            this.tabControlPanelPrinterSetupUtilities.Controls.Add(this.labelXPrinterSetupSoftware);
            this.tabControlPanelPrinterSetupUtilities.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelPrinterSetupUtilities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelPrinterSetupUtilities.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelPrinterSetupUtilities.Name = "tabControlPanelPrinterSetupUtilities";
            this.tabControlPanelPrinterSetupUtilities.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelPrinterSetupUtilities.Size = new System.Drawing.Size(427, 129);
            this.tabControlPanelPrinterSetupUtilities.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.tabControlPanelPrinterSetupUtilities.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelPrinterSetupUtilities.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelPrinterSetupUtilities.Style.GradientAngle = 90;
            this.tabControlPanelPrinterSetupUtilities.TabIndex = 3;
            this.tabControlPanelPrinterSetupUtilities.TabItem = this.tabItemPrinterSetupUtilities;
            // 
            // buttonXCalibrateLoopSensor
            // 
            this.buttonXCalibrateLoopSensor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCalibrateLoopSensor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCalibrateLoopSensor.FocusCuesEnabled = false;
            this.buttonXCalibrateLoopSensor.Location = new System.Drawing.Point(134, 75);
            this.buttonXCalibrateLoopSensor.Name = "buttonXCalibrateLoopSensor";
            this.buttonXCalibrateLoopSensor.Size = new System.Drawing.Size(121, 39);
            this.buttonXCalibrateLoopSensor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCalibrateLoopSensor.TabIndex = 3;
            this.buttonXCalibrateLoopSensor.Text = "Calibrate Loop Sensor";
            this.buttonXCalibrateLoopSensor.Click += new System.EventHandler(this.buttonXCalibrateLoopSensor_Click);
            // 
            // buttonXCalibratePaperOut
            // 
            this.buttonXCalibratePaperOut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCalibratePaperOut.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCalibratePaperOut.FocusCuesEnabled = false;
            this.buttonXCalibratePaperOut.Location = new System.Drawing.Point(4, 75);
            this.buttonXCalibratePaperOut.Name = "buttonXCalibratePaperOut";
            this.buttonXCalibratePaperOut.Size = new System.Drawing.Size(121, 39);
            this.buttonXCalibratePaperOut.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCalibratePaperOut.TabIndex = 2;
            this.buttonXCalibratePaperOut.Text = "Calibrate Paper Out";
            this.buttonXCalibratePaperOut.Click += new System.EventHandler(this.buttonXCalibratePaperOut_Click);
            // 
            // labelXUpdateIP
            // 
            this.labelXUpdateIP.BackColor = System.Drawing.Color.Transparent;
            this.labelXUpdateIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXUpdateIP.ForeColor = System.Drawing.Color.Blue;
            this.labelXUpdateIP.Location = new System.Drawing.Point(4, 33);
            this.labelXUpdateIP.Name = "labelXUpdateIP";
            this.labelXUpdateIP.Size = new System.Drawing.Size(412, 23);
            this.labelXUpdateIP.TabIndex = 1;
            this.labelXUpdateIP.Text = "Update IP Address";
            this.labelXUpdateIP.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXUpdateIP_MarkupLinkClick);
            // 
            // labelXPrinterSetupSoftware
            // 
            this.labelXPrinterSetupSoftware.BackColor = System.Drawing.Color.Transparent;
            this.labelXPrinterSetupSoftware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrinterSetupSoftware.ForeColor = System.Drawing.Color.Blue;
            this.labelXPrinterSetupSoftware.Location = new System.Drawing.Point(4, 3);
            this.labelXPrinterSetupSoftware.Name = "labelXPrinterSetupSoftware";
            this.labelXPrinterSetupSoftware.Size = new System.Drawing.Size(412, 23);
            this.labelXPrinterSetupSoftware.TabIndex = 0;
            this.labelXPrinterSetupSoftware.Text = "Wireless/Ethernet/USB Connection Utility";
            this.labelXPrinterSetupSoftware.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXPrinterSetupSoftware_MarkupLinkClick);
            // 
            // tabItemPrinterSetupUtilities
            // 
            this.tabItemPrinterSetupUtilities.AttachedControl = this.tabControlPanelPrinterSetupUtilities;
            this.tabItemPrinterSetupUtilities.Name = "tabItemPrinterSetupUtilities";
            this.tabItemPrinterSetupUtilities.Text = "Utilities";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.buttonXSetSpitInterval);
            this.tabControlPanel1.Controls.Add(this.labelXSpitInterval);
            this.tabControlPanel1.Controls.Add(this.comboBoxExSpitInterval);
            this.tabControlPanel1.Controls.Add(this.buttonXFanSet);
            this.tabControlPanel1.Controls.Add(this.labelXFanPower);
            this.tabControlPanel1.Controls.Add(this.comboBoxExFanPower);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(427, 129);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.Gray;
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 13;
            this.tabControlPanel1.TabItem = this.tabItemSpeedQuality;
            // 
            // buttonXSetSpitInterval
            // 
            this.buttonXSetSpitInterval.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSetSpitInterval.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXSetSpitInterval.FocusCuesEnabled = false;
            this.buttonXSetSpitInterval.Location = new System.Drawing.Point(257, 38);
            this.buttonXSetSpitInterval.Name = "buttonXSetSpitInterval";
            this.buttonXSetSpitInterval.Size = new System.Drawing.Size(84, 23);
            this.buttonXSetSpitInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXSetSpitInterval.TabIndex = 5;
            this.buttonXSetSpitInterval.Text = "Set";
            this.buttonXSetSpitInterval.Visible = false;
            this.buttonXSetSpitInterval.Click += new System.EventHandler(this.buttonXSetSpitInterval_Click);
            // 
            // labelXSpitInterval
            // 
            this.labelXSpitInterval.BackColor = System.Drawing.Color.Transparent;
            this.labelXSpitInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSpitInterval.ForeColor = System.Drawing.Color.White;
            this.labelXSpitInterval.Location = new System.Drawing.Point(3, 38);
            this.labelXSpitInterval.Name = "labelXSpitInterval";
            this.labelXSpitInterval.SingleLineColor = System.Drawing.Color.DimGray;
            this.labelXSpitInterval.Size = new System.Drawing.Size(159, 23);
            this.superTooltip1.SetSuperTooltip(this.labelXSpitInterval, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Changing this setting will control the maintenance interval. Higher values may cause the print quality to degrade.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0)));
            this.labelXSpitInterval.TabIndex = 4;
            this.labelXSpitInterval.Text = "Maintenance Interval (sec.)";
            this.labelXSpitInterval.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxExSpitInterval
            // 
            this.comboBoxExSpitInterval.DisplayMember = "Text";
            this.comboBoxExSpitInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExSpitInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExSpitInterval.DropDownWidth = 100;
            this.comboBoxExSpitInterval.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExSpitInterval.FormattingEnabled = true;
            this.comboBoxExSpitInterval.ItemHeight = 14;
            this.comboBoxExSpitInterval.Location = new System.Drawing.Point(180, 39);
            this.comboBoxExSpitInterval.Name = "comboBoxExSpitInterval";
            this.comboBoxExSpitInterval.Size = new System.Drawing.Size(71, 20);
            this.comboBoxExSpitInterval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.superTooltip1.SetSuperTooltip(this.comboBoxExSpitInterval, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Changing this setting will control the maintenance interval. Higher values may cause the print quality to degrade.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0)));
            this.comboBoxExSpitInterval.TabIndex = 3;
            this.comboBoxExSpitInterval.SelectionChangeCommitted += new System.EventHandler(this.comboBoxExSpitInterval_SelectionChangeCommitted);
            // 
            // buttonXFanSet
            // 
            this.buttonXFanSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFanSet.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXFanSet.FocusCuesEnabled = false;
            this.buttonXFanSet.Location = new System.Drawing.Point(257, 9);
            this.buttonXFanSet.Name = "buttonXFanSet";
            this.buttonXFanSet.Size = new System.Drawing.Size(84, 23);
            this.buttonXFanSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXFanSet.TabIndex = 2;
            this.buttonXFanSet.Text = "Set";
            this.buttonXFanSet.Visible = false;
            this.buttonXFanSet.Click += new System.EventHandler(this.buttonXFanSet_Click);
            // 
            // labelXFanPower
            // 
            this.labelXFanPower.BackColor = System.Drawing.Color.Transparent;
            this.labelXFanPower.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXFanPower.ForeColor = System.Drawing.Color.White;
            this.labelXFanPower.Location = new System.Drawing.Point(3, 9);
            this.labelXFanPower.Name = "labelXFanPower";
            this.labelXFanPower.SingleLineColor = System.Drawing.Color.DimGray;
            this.labelXFanPower.Size = new System.Drawing.Size(159, 23);
            this.superTooltip1.SetSuperTooltip(this.labelXFanPower, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Changing this setting will control the power level to the internal fan. Higher percentage values may cause the print quality to degrade.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0)));
            this.labelXFanPower.TabIndex = 1;
            this.labelXFanPower.Text = "Fan Power";
            this.labelXFanPower.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // comboBoxExFanPower
            // 
            this.comboBoxExFanPower.DisplayMember = "Text";
            this.comboBoxExFanPower.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExFanPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExFanPower.DropDownWidth = 100;
            this.comboBoxExFanPower.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExFanPower.FormattingEnabled = true;
            this.comboBoxExFanPower.ItemHeight = 14;
            this.comboBoxExFanPower.Location = new System.Drawing.Point(180, 10);
            this.comboBoxExFanPower.Name = "comboBoxExFanPower";
            this.comboBoxExFanPower.Size = new System.Drawing.Size(56, 20);
            this.comboBoxExFanPower.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.superTooltip1.SetSuperTooltip(this.comboBoxExFanPower, new DevComponents.DotNetBar.SuperTooltipInfo("", "", "Changing this setting will control the power level to the internal fan. Higher percentage values may cause the print quality to degrade.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray, false, false, new System.Drawing.Size(0, 0)));
            this.comboBoxExFanPower.TabIndex = 0;
            this.comboBoxExFanPower.SelectionChangeCommitted += new System.EventHandler(this.comboBoxExFanPower_SelectionChangeCommitted);
            // 
            // tabItemSpeedQuality
            // 
            this.tabItemSpeedQuality.AttachedControl = this.tabControlPanel1;
            this.tabItemSpeedQuality.Name = "tabItemSpeedQuality";
            this.tabItemSpeedQuality.Text = "Speed/Quality";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // comboBoxExLanguage
            // 
            this.comboBoxExLanguage.DisplayMember = "Text";
            this.comboBoxExLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxExLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExLanguage.FocusCuesEnabled = false;
            this.comboBoxExLanguage.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxExLanguage.ForeColor = System.Drawing.Color.Black;
            this.comboBoxExLanguage.FormattingEnabled = true;
            this.comboBoxExLanguage.ItemHeight = 18;
            this.comboBoxExLanguage.Location = new System.Drawing.Point(234, 124);
            this.comboBoxExLanguage.Name = "comboBoxExLanguage";
            this.comboBoxExLanguage.Size = new System.Drawing.Size(205, 24);
            this.comboBoxExLanguage.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.comboBoxExLanguage.TabIndex = 10;
            this.comboBoxExLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxExLanguage_SelectedIndexChanged);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(451, 324);
            this.Controls.Add(this.comboBoxExLanguage);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.labelXMoreDetails);
            this.Controls.Add(this.buttonXGenerateReport);
            this.Controls.Add(this.labelXAppVersion);
            this.Controls.Add(this.labelXApp);
            this.Controls.Add(this.labelXFirmwareVersion);
            this.Controls.Add(this.labelXFirmware);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.Shown += new System.EventHandler(this.FormSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputNumerOfDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).EndInit();
            this.tabControlSettings.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanelAdvancedPrinterSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.doubleInputNoActivityTimeout)).EndInit();
            this.tabControlPanelUpdateSettings.ResumeLayout(false);
            this.tabControlPanelPrinterSetupUtilities.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX buttonXCheckForUpdates;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXBetaUpdates;
        private DevComponents.DotNetBar.StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.Editors.IntegerInput integerInputNumerOfDays;
        private DevComponents.DotNetBar.LabelX labelXNumberOfDays;
        private DevComponents.DotNetBar.LabelX labelXFirmware;
        private DevComponents.DotNetBar.LabelX labelXFirmwareVersion;
        private DevComponents.DotNetBar.LabelX labelXApp;
        private DevComponents.DotNetBar.LabelX labelXAppVersion;
        private DevComponents.DotNetBar.ButtonX buttonXGenerateReport;
        private DevComponents.DotNetBar.LabelX labelXMoreDetails;
        private DevComponents.DotNetBar.TabControl tabControlSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelUpdateSettings;
        private DevComponents.DotNetBar.TabItem tabItemUpdateSettings;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelAdvancedPrinterSettings;
        private DevComponents.DotNetBar.TabItem tabItemAdvancedPrinterSettings;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExPrintHeadGap;
        private DevComponents.DotNetBar.LabelX labelXPrintHeadGap;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.SwitchButton switchButtonExternalStock;
        private DevComponents.DotNetBar.LabelX labelXExternalStock;
        private DevComponents.DotNetBar.LabelX labelXNoActivityTimeout;
        private DevComponents.Editors.DoubleInput doubleInputNoActivityTimeout;
        private DevComponents.DotNetBar.ButtonX buttonXSetNoActivityTimeout;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExLanguage;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelPrinterSetupUtilities;
        private DevComponents.DotNetBar.TabItem tabItemPrinterSetupUtilities;
        private DevComponents.DotNetBar.LabelX labelXUpdateIP;
        private DevComponents.DotNetBar.LabelX labelXPrinterSetupSoftware;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.LabelX labelXFanPower;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExFanPower;
        private DevComponents.DotNetBar.TabItem tabItemSpeedQuality;
        private DevComponents.DotNetBar.ButtonX buttonXFanSet;
        private DevComponents.DotNetBar.ButtonX buttonXSetSpitInterval;
        private DevComponents.DotNetBar.LabelX labelXSpitInterval;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxExSpitInterval;
        private DevComponents.DotNetBar.ButtonX buttonXCalibrateLoopSensor;
        private DevComponents.DotNetBar.ButtonX buttonXCalibratePaperOut;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXLaunchMinimizedDuringPrint;
        private DevComponents.DotNetBar.TabItem tabItemAppSettings;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXShutDownMonitorAfterPrinting;
        private DevComponents.DotNetBar.LabelX labelXPrinterStatusFile;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxXPrinterStatusFile;
        private DevComponents.DotNetBar.ButtonX buttonXSetPrinterStatusFile;
    }
}
