using System;
using DevComponents.DotNetBar;
 
namespace CalleLix
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.buttonXPrinterList = new DevComponents.DotNetBar.ButtonX();
            this.labelItemPrinterList = new DevComponents.DotNetBar.LabelItem();
            this.buttonXSmallMode = new DevComponents.DotNetBar.ButtonX();
            this.labelXStatus = new DevComponents.DotNetBar.LabelX();
            this.buttonXInfo = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.panelExStatusMode = new DevComponents.DotNetBar.PanelEx();
            this.buttonXResetPrintCount = new DevComponents.DotNetBar.ButtonX();
            this.labelXPrintCountValue = new DevComponents.DotNetBar.LabelX();
            this.labelXPrintCounter = new DevComponents.DotNetBar.LabelX();
            this.circularProgressChangingPrinter = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.labelXChangingPrinter = new DevComponents.DotNetBar.LabelX();
            this.labelXCostTT = new DevComponents.DotNetBar.LabelX();
            this.labelXSettingsTT = new DevComponents.DotNetBar.LabelX();
            this.labelXCartMaintenanceTT = new DevComponents.DotNetBar.LabelX();
            this.labelXCartStatusTT = new DevComponents.DotNetBar.LabelX();
            this.buttonXRetry = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonXContinue = new DevComponents.DotNetBar.ButtonX();
            this.reflectionImage_Printer = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.panelExStatus = new DevComponents.DotNetBar.PanelEx();
            this.expandablePanelOrderInk = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelXOrderInkLinkAP = new DevComponents.DotNetBar.LabelX();
            this.labelXOrderInkLinkEU = new DevComponents.DotNetBar.LabelX();
            this.labelXOrderInkLinkUS = new DevComponents.DotNetBar.LabelX();
            this.labelXBlkLabelsLeft = new DevComponents.DotNetBar.LabelX();
            this.labelX1PrintHeadPercent = new DevComponents.DotNetBar.LabelX();
            this.panelExPrintHead = new DevComponents.DotNetBar.PanelEx();
            this.labelXYellowLabelsLeft = new DevComponents.DotNetBar.LabelX();
            this.labelXMagentaLabelsLeft = new DevComponents.DotNetBar.LabelX();
            this.labelXCyanLabelsLeft = new DevComponents.DotNetBar.LabelX();
            this.panelExBlackInk = new DevComponents.DotNetBar.PanelEx();
            this.panelExYellowInk = new DevComponents.DotNetBar.PanelEx();
            this.panelExMagentaInk = new DevComponents.DotNetBar.PanelEx();
            this.panelExCyanInk = new DevComponents.DotNetBar.PanelEx();
            this.panelExErrors = new DevComponents.DotNetBar.PanelEx();
            this.labelXErrorMsg = new DevComponents.DotNetBar.LabelX();
            this.labelXErrorTitle = new DevComponents.DotNetBar.LabelX();
            this.tabItemStatus = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelOffsets = new DevComponents.DotNetBar.TabControlPanel();
            this.offsetsControl = new CalleLix.Controls.OffsetsControl();
            this.tabItemOffsets = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCarts = new DevComponents.DotNetBar.TabControlPanel();
            this.cartridgeControl = new CalleLix.Controls.CartridgeControl();
            this.tabItemCarts = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCost = new DevComponents.DotNetBar.TabControlPanel();
            this.costControl = new CalleLix.Controls.CostControl();
            this.tabItemCost = new DevComponents.DotNetBar.TabItem(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.styleManagerAmbient1 = new DevComponents.DotNetBar.StyleManagerAmbient(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panelExStatusMode.SuspendLayout();
            this.panelExStatus.SuspendLayout();
            this.expandablePanelOrderInk.SuspendLayout();
            this.panelExErrors.SuspendLayout();
            this.tabControlPanelOffsets.SuspendLayout();
            this.tabControlPanelCarts.SuspendLayout();
            this.tabControlPanelCost.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.DimGray;
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.VisualStudio2012Dark;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204))))));
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.buttonXPrinterList);
            this.panelEx2.Controls.Add(this.buttonXSmallMode);
            this.panelEx2.Controls.Add(this.labelXStatus);
            this.panelEx2.Controls.Add(this.buttonXInfo);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(718, 36);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelEx2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelEx2.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.BorderWidth = 0;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 76;
            // 
            // buttonXPrinterList
            // 
            this.buttonXPrinterList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXPrinterList.BackColor = System.Drawing.Color.Transparent;
            this.buttonXPrinterList.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXPrinterList.FocusCuesEnabled = false;
            this.buttonXPrinterList.Location = new System.Drawing.Point(3, 5);
            this.buttonXPrinterList.Name = "buttonXPrinterList";
            this.buttonXPrinterList.Size = new System.Drawing.Size(47, 28);
            this.buttonXPrinterList.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonXPrinterList.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItemPrinterList});
            this.buttonXPrinterList.SubItemsExpandWidth = 47;
            this.buttonXPrinterList.TabIndex = 77;
            // 
            // labelItemPrinterList
            // 
            this.labelItemPrinterList.BackColor = System.Drawing.Color.Blue;
            this.labelItemPrinterList.ForeColor = System.Drawing.Color.White;
            this.labelItemPrinterList.Name = "labelItemPrinterList";
            this.labelItemPrinterList.Text = "Printers";
            // 
            // buttonXSmallMode
            // 
            this.buttonXSmallMode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXSmallMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXSmallMode.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXSmallMode.FocusCuesEnabled = false;
            this.buttonXSmallMode.Image = ((System.Drawing.Image)(resources.GetObject("buttonXSmallMode.Image")));
            this.buttonXSmallMode.Location = new System.Drawing.Point(633, 5);
            this.buttonXSmallMode.Name = "buttonXSmallMode";
            this.buttonXSmallMode.Size = new System.Drawing.Size(38, 28);
            this.buttonXSmallMode.TabIndex = 76;
            this.buttonXSmallMode.Visible = false;
            // 
            // labelXStatus
            // 
            this.labelXStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.labelXStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXStatus.ForeColor = System.Drawing.Color.White;
            this.labelXStatus.Location = new System.Drawing.Point(56, 3);
            this.labelXStatus.Name = "labelXStatus";
            this.labelXStatus.Size = new System.Drawing.Size(571, 30);
            this.labelXStatus.TabIndex = 62;
            this.labelXStatus.Text = "Ready";
            this.labelXStatus.Visible = false;
            // 
            // buttonXInfo
            // 
            this.buttonXInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXInfo.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonXInfo.FocusCuesEnabled = false;
            this.buttonXInfo.Image = ((System.Drawing.Image)(resources.GetObject("buttonXInfo.Image")));
            this.buttonXInfo.Location = new System.Drawing.Point(677, 5);
            this.buttonXInfo.Name = "buttonXInfo";
            this.buttonXInfo.Size = new System.Drawing.Size(38, 28);
            this.buttonXInfo.TabIndex = 75;
            this.buttonXInfo.Click += new System.EventHandler(this.buttonX_testForm_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            // 
            // 
            // 
            this.tabControl1.CanReorderTabs = false;
            this.tabControl1.CloseButtonOnTabsAlwaysDisplayed = false;
            // 
            // 
            // 
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabControl1.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(170)))), ((int)(((byte)(176))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(129)))), ((int)(((byte)(139))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(117)))), ((int)(((byte)(123))))), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180))))), 1F)});
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.Empty;
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(151)))), ((int)(((byte)(234))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 1F)});
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(151)))), ((int)(((byte)(234)))));
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204))))), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.Empty, 1F)});
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.White;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanelOffsets);
            this.tabControl1.Controls.Add(this.tabControlPanelCarts);
            this.tabControl1.Controls.Add(this.tabControlPanelCost);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.FixedTabSize = new System.Drawing.Size(54, 54);
            this.tabControl1.ForeColor = System.Drawing.Color.White;
            this.tabControl1.Location = new System.Drawing.Point(0, 36);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.ShowFocusRectangle = false;
            this.tabControl1.Size = new System.Drawing.Size(718, 248);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010Backstage;
            this.tabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.tabControl1.TabIndex = 77;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItemStatus);
            this.tabControl1.Tabs.Add(this.tabItemCarts);
            this.tabControl1.Tabs.Add(this.tabItemOffsets);
            this.tabControl1.Tabs.Add(this.tabItemCost);
            this.tabControl1.SelectedTabChanging += new DevComponents.DotNetBar.TabStrip.SelectedTabChangingEventHandler(this.tabControl1_SelectedTabChanging);
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.panelExStatusMode);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(57, 0);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(661, 248);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItemStatus;
            this.tabControlPanel2.UseCustomStyle = true;
            // 
            // panelExStatusMode
            // 
            this.panelExStatusMode.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExStatusMode.Controls.Add(this.buttonXResetPrintCount);
            this.panelExStatusMode.Controls.Add(this.labelXPrintCountValue);
            this.panelExStatusMode.Controls.Add(this.labelXPrintCounter);
            this.panelExStatusMode.Controls.Add(this.circularProgressChangingPrinter);
            this.panelExStatusMode.Controls.Add(this.labelXChangingPrinter);
            this.panelExStatusMode.Controls.Add(this.labelXCostTT);
            this.panelExStatusMode.Controls.Add(this.labelXSettingsTT);
            this.panelExStatusMode.Controls.Add(this.labelXCartMaintenanceTT);
            this.panelExStatusMode.Controls.Add(this.labelXCartStatusTT);
            this.panelExStatusMode.Controls.Add(this.buttonXRetry);
            this.panelExStatusMode.Controls.Add(this.buttonXCancel);
            this.panelExStatusMode.Controls.Add(this.buttonXContinue);
            this.panelExStatusMode.Controls.Add(this.reflectionImage_Printer);
            this.panelExStatusMode.Controls.Add(this.panelExStatus);
            this.panelExStatusMode.Controls.Add(this.panelExErrors);
            this.panelExStatusMode.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExStatusMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExStatusMode.Location = new System.Drawing.Point(1, 1);
            this.panelExStatusMode.Name = "panelExStatusMode";
            this.panelExStatusMode.Size = new System.Drawing.Size(659, 246);
            this.panelExStatusMode.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExStatusMode.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExStatusMode.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExStatusMode.Style.GradientAngle = 90;
            this.panelExStatusMode.TabIndex = 0;
            // 
            // buttonXResetPrintCount
            // 
            this.buttonXResetPrintCount.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXResetPrintCount.BackColor = System.Drawing.Color.White;
            this.buttonXResetPrintCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonXResetPrintCount.BackgroundImage")));
            this.buttonXResetPrintCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonXResetPrintCount.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonXResetPrintCount.FocusCuesEnabled = false;
            this.buttonXResetPrintCount.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.buttonXResetPrintCount.Location = new System.Drawing.Point(139, 219);
            this.buttonXResetPrintCount.Name = "buttonXResetPrintCount";
            this.buttonXResetPrintCount.Size = new System.Drawing.Size(20, 20);
            this.buttonXResetPrintCount.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2013;
            this.buttonXResetPrintCount.TabIndex = 87;
            this.buttonXResetPrintCount.Click += new System.EventHandler(this.buttonXResetPrintCount_Click);
            // 
            // labelXPrintCountValue
            // 
            // 
            // 
            // 
            this.labelXPrintCountValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintCountValue.ForeColor = System.Drawing.Color.Black;
            this.labelXPrintCountValue.Location = new System.Drawing.Point(91, 219);
            this.labelXPrintCountValue.Name = "labelXPrintCountValue";
            this.labelXPrintCountValue.Size = new System.Drawing.Size(60, 23);
            this.labelXPrintCountValue.TabIndex = 86;
            this.labelXPrintCountValue.Text = "0";
            // 
            // labelXPrintCounter
            // 
            // 
            // 
            // 
            this.labelXPrintCounter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXPrintCounter.ForeColor = System.Drawing.Color.Black;
            this.labelXPrintCounter.Location = new System.Drawing.Point(4, 219);
            this.labelXPrintCounter.Name = "labelXPrintCounter";
            this.labelXPrintCounter.Size = new System.Drawing.Size(87, 23);
            this.labelXPrintCounter.TabIndex = 85;
            this.labelXPrintCounter.Text = "Print Counter:";
            // 
            // circularProgressChangingPrinter
            // 
            this.circularProgressChangingPrinter.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.circularProgressChangingPrinter.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.circularProgressChangingPrinter.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.circularProgressChangingPrinter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.circularProgressChangingPrinter, DevComponents.DotNetBar.eAmbientSettings.None);
            this.circularProgressChangingPrinter.FocusCuesEnabled = false;
            this.circularProgressChangingPrinter.Location = new System.Drawing.Point(164, 9);
            this.circularProgressChangingPrinter.Name = "circularProgressChangingPrinter";
            this.circularProgressChangingPrinter.PieBorderLight = System.Drawing.Color.White;
            this.circularProgressChangingPrinter.Size = new System.Drawing.Size(470, 188);
            this.circularProgressChangingPrinter.SpokeBorderLight = System.Drawing.Color.White;
            this.circularProgressChangingPrinter.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressChangingPrinter.TabIndex = 73;
            this.circularProgressChangingPrinter.Visible = false;
            // 
            // labelXChangingPrinter
            // 
            this.labelXChangingPrinter.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXChangingPrinter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXChangingPrinter.ForeColor = System.Drawing.Color.Black;
            this.labelXChangingPrinter.Location = new System.Drawing.Point(166, 193);
            this.labelXChangingPrinter.Name = "labelXChangingPrinter";
            this.labelXChangingPrinter.Size = new System.Drawing.Size(470, 55);
            this.labelXChangingPrinter.TabIndex = 74;
            this.labelXChangingPrinter.Text = "Changing Printer Status";
            this.labelXChangingPrinter.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXChangingPrinter.Visible = false;
            // 
            // labelXCostTT
            // 
            // 
            // 
            // 
            this.labelXCostTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCostTT.Location = new System.Drawing.Point(4, 176);
            this.labelXCostTT.Name = "labelXCostTT";
            this.labelXCostTT.Size = new System.Drawing.Size(14, 50);
            this.labelXCostTT.TabIndex = 78;
            // 
            // labelXSettingsTT
            // 
            // 
            // 
            // 
            this.labelXSettingsTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXSettingsTT.Location = new System.Drawing.Point(3, 116);
            this.labelXSettingsTT.Name = "labelXSettingsTT";
            this.labelXSettingsTT.Size = new System.Drawing.Size(14, 54);
            this.labelXSettingsTT.TabIndex = 77;
            // 
            // labelXCartMaintenanceTT
            // 
            // 
            // 
            // 
            this.labelXCartMaintenanceTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCartMaintenanceTT.Location = new System.Drawing.Point(3, 65);
            this.labelXCartMaintenanceTT.Name = "labelXCartMaintenanceTT";
            this.labelXCartMaintenanceTT.Size = new System.Drawing.Size(14, 44);
            this.labelXCartMaintenanceTT.TabIndex = 76;
            // 
            // labelXCartStatusTT
            // 
            // 
            // 
            // 
            this.labelXCartStatusTT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCartStatusTT.Location = new System.Drawing.Point(3, 8);
            this.labelXCartStatusTT.Name = "labelXCartStatusTT";
            this.labelXCartStatusTT.Size = new System.Drawing.Size(14, 51);
            this.labelXCartStatusTT.TabIndex = 75;
            // 
            // buttonXRetry
            // 
            this.buttonXRetry.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXRetry.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonXRetry.Location = new System.Drawing.Point(24, 178);
            this.buttonXRetry.Name = "buttonXRetry";
            this.buttonXRetry.Size = new System.Drawing.Size(127, 32);
            this.buttonXRetry.TabIndex = 72;
            this.buttonXRetry.Text = "Retry";
            this.buttonXRetry.Visible = false;
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonXCancel.Location = new System.Drawing.Point(24, 107);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new System.Drawing.Size(127, 32);
            this.buttonXCancel.TabIndex = 69;
            this.buttonXCancel.Text = "Cancel";
            this.buttonXCancel.Visible = false;
            this.buttonXCancel.Click += new System.EventHandler(this.buttonXCancel_Click);
            // 
            // buttonXContinue
            // 
            this.buttonXContinue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXContinue.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonXContinue.Location = new System.Drawing.Point(24, 143);
            this.buttonXContinue.Name = "buttonXContinue";
            this.buttonXContinue.Size = new System.Drawing.Size(127, 32);
            this.buttonXContinue.TabIndex = 68;
            this.buttonXContinue.Text = "Continue";
            this.buttonXContinue.Visible = false;
            // 
            // reflectionImage_Printer
            // 
            this.reflectionImage_Printer.BackgroundStyle.BackgroundImage = global::CalleLix.Properties.Resources.LX2000;
            this.reflectionImage_Printer.BackgroundStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.Center;
            this.reflectionImage_Printer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reflectionImage_Printer.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.reflectionImage_Printer.Location = new System.Drawing.Point(24, 3);
            this.reflectionImage_Printer.Name = "reflectionImage_Printer";
            this.reflectionImage_Printer.ReflectionEnabled = false;
            this.reflectionImage_Printer.Size = new System.Drawing.Size(133, 107);
            this.reflectionImage_Printer.TabIndex = 66;
            // 
            // panelExStatus
            // 
            this.panelExStatus.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExStatus.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExStatus.Controls.Add(this.expandablePanelOrderInk);
            this.panelExStatus.Controls.Add(this.labelXBlkLabelsLeft);
            this.panelExStatus.Controls.Add(this.labelX1PrintHeadPercent);
            this.panelExStatus.Controls.Add(this.panelExPrintHead);
            this.panelExStatus.Controls.Add(this.labelXYellowLabelsLeft);
            this.panelExStatus.Controls.Add(this.labelXMagentaLabelsLeft);
            this.panelExStatus.Controls.Add(this.labelXCyanLabelsLeft);
            this.panelExStatus.Controls.Add(this.panelExBlackInk);
            this.panelExStatus.Controls.Add(this.panelExYellowInk);
            this.panelExStatus.Controls.Add(this.panelExMagentaInk);
            this.panelExStatus.Controls.Add(this.panelExCyanInk);
            this.panelExStatus.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExStatus.Location = new System.Drawing.Point(168, 9);
            this.panelExStatus.Name = "panelExStatus";
            this.panelExStatus.Size = new System.Drawing.Size(469, 234);
            this.panelExStatus.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExStatus.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExStatus.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExStatus.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExStatus.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExStatus.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExStatus.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExStatus.Style.BorderWidth = 0;
            this.panelExStatus.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExStatus.Style.GradientAngle = 90;
            this.panelExStatus.TabIndex = 70;
            // 
            // expandablePanelOrderInk
            // 
            this.expandablePanelOrderInk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanelOrderInk.Controls.Add(this.labelXOrderInkLinkAP);
            this.expandablePanelOrderInk.Controls.Add(this.labelXOrderInkLinkEU);
            this.expandablePanelOrderInk.Controls.Add(this.labelXOrderInkLinkUS);
            this.expandablePanelOrderInk.DisabledBackColor = System.Drawing.Color.Empty;
            this.styleManagerAmbient1.SetEnableAmbientSettings(this.expandablePanelOrderInk, DevComponents.DotNetBar.eAmbientSettings.None);
            this.expandablePanelOrderInk.Expanded = false;
            this.expandablePanelOrderInk.ExpandedBounds = new System.Drawing.Rectangle(140, 126, 305, 112);
            this.expandablePanelOrderInk.ExpandOnTitleClick = true;
            this.expandablePanelOrderInk.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandablePanelOrderInk.HideControlsWhenCollapsed = true;
            this.expandablePanelOrderInk.Location = new System.Drawing.Point(140, 126);
            this.expandablePanelOrderInk.Name = "expandablePanelOrderInk";
            this.expandablePanelOrderInk.Size = new System.Drawing.Size(305, 26);
            this.expandablePanelOrderInk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelOrderInk.Style.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelOrderInk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanelOrderInk.Style.GradientAngle = 90;
            this.expandablePanelOrderInk.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelOrderInk.StyleMouseDown.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandablePanelOrderInk.StyleMouseDown.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandablePanelOrderInk.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.expandablePanelOrderInk.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.expandablePanelOrderInk.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelOrderInk.StyleMouseOver.BackColor1.Color = System.Drawing.Color.White;
            this.expandablePanelOrderInk.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.expandablePanelOrderInk.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.expandablePanelOrderInk.TabIndex = 85;
            this.expandablePanelOrderInk.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelOrderInk.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandablePanelOrderInk.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandablePanelOrderInk.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.Raised;
            this.expandablePanelOrderInk.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.expandablePanelOrderInk.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanelOrderInk.TitleStyle.GradientAngle = 90;
            this.expandablePanelOrderInk.TitleStyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanelOrderInk.TitleText = "Order Ink";
            // 
            // labelXOrderInkLinkAP
            // 
            this.labelXOrderInkLinkAP.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXOrderInkLinkAP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXOrderInkLinkAP.ForeColor = System.Drawing.Color.Blue;
            this.labelXOrderInkLinkAP.Location = new System.Drawing.Point(4, 84);
            this.labelXOrderInkLinkAP.Name = "labelXOrderInkLinkAP";
            this.labelXOrderInkLinkAP.SingleLineColor = System.Drawing.Color.White;
            this.labelXOrderInkLinkAP.Size = new System.Drawing.Size(298, 23);
            this.labelXOrderInkLinkAP.TabIndex = 3;
            this.labelXOrderInkLinkAP.Text = "Asia Pacific";
            this.labelXOrderInkLinkAP.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXOrderInkLinkAP_MarkupLinkClick);
            // 
            // labelXOrderInkLinkEU
            // 
            this.labelXOrderInkLinkEU.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXOrderInkLinkEU.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXOrderInkLinkEU.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXOrderInkLinkEU.ForeColor = System.Drawing.Color.Blue;
            this.labelXOrderInkLinkEU.Location = new System.Drawing.Point(3, 46);
            this.labelXOrderInkLinkEU.Name = "labelXOrderInkLinkEU";
            this.labelXOrderInkLinkEU.SingleLineColor = System.Drawing.Color.White;
            this.labelXOrderInkLinkEU.Size = new System.Drawing.Size(299, 40);
            this.labelXOrderInkLinkEU.TabIndex = 2;
            this.labelXOrderInkLinkEU.Text = "EU / Scandinavia / Middle East / Africa";
            this.labelXOrderInkLinkEU.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXOrderInkLinkEU_MarkupLinkClick);
            // 
            // labelXOrderInkLinkUS
            // 
            this.labelXOrderInkLinkUS.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.labelXOrderInkLinkUS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXOrderInkLinkUS.ForeColor = System.Drawing.Color.Blue;
            this.labelXOrderInkLinkUS.Location = new System.Drawing.Point(4, 26);
            this.labelXOrderInkLinkUS.Name = "labelXOrderInkLinkUS";
            this.labelXOrderInkLinkUS.SingleLineColor = System.Drawing.Color.White;
            this.labelXOrderInkLinkUS.Size = new System.Drawing.Size(298, 23);
            this.labelXOrderInkLinkUS.TabIndex = 1;
            this.labelXOrderInkLinkUS.Text = "USA / Canada / Latin America";
            this.labelXOrderInkLinkUS.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.labelXOrderInkLinkUS_MarkupLinkClick);
            // 
            // labelXBlkLabelsLeft
            // 
            // 
            // 
            // 
            this.labelXBlkLabelsLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXBlkLabelsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXBlkLabelsLeft.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelXBlkLabelsLeft.Location = new System.Drawing.Point(356, 104);
            this.labelXBlkLabelsLeft.Name = "labelXBlkLabelsLeft";
            this.labelXBlkLabelsLeft.SingleLineColor = System.Drawing.SystemColors.ControlLight;
            this.labelXBlkLabelsLeft.Size = new System.Drawing.Size(78, 29);
            this.labelXBlkLabelsLeft.TabIndex = 76;
            this.labelXBlkLabelsLeft.Text = "xxx%";
            this.labelXBlkLabelsLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXBlkLabelsLeft.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXBlkLabelsLeft.Visible = false;
            // 
            // labelX1PrintHeadPercent
            // 
            // 
            // 
            // 
            this.labelX1PrintHeadPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1PrintHeadPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX1PrintHeadPercent.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelX1PrintHeadPercent.Location = new System.Drawing.Point(49, 112);
            this.labelX1PrintHeadPercent.Name = "labelX1PrintHeadPercent";
            this.labelX1PrintHeadPercent.Size = new System.Drawing.Size(49, 23);
            this.labelX1PrintHeadPercent.TabIndex = 84;
            this.labelX1PrintHeadPercent.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX1PrintHeadPercent.TextLineAlignment = System.Drawing.StringAlignment.Near;
            // 
            // panelExPrintHead
            // 
            this.panelExPrintHead.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExPrintHead.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExPrintHead.Location = new System.Drawing.Point(49, 5);
            this.panelExPrintHead.Name = "panelExPrintHead";
            this.panelExPrintHead.Size = new System.Drawing.Size(49, 105);
            this.panelExPrintHead.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExPrintHead.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExPrintHead.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelExPrintHead.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExPrintHead.Style.BackgroundImage")));
            this.panelExPrintHead.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelExPrintHead.Style.BorderColor.Color = System.Drawing.Color.White;
            this.panelExPrintHead.Style.ForeColor.Color = System.Drawing.Color.Transparent;
            this.panelExPrintHead.Style.GradientAngle = 90;
            this.panelExPrintHead.TabIndex = 83;
            // 
            // labelXYellowLabelsLeft
            // 
            // 
            // 
            // 
            this.labelXYellowLabelsLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXYellowLabelsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXYellowLabelsLeft.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelXYellowLabelsLeft.Location = new System.Drawing.Point(288, 105);
            this.labelXYellowLabelsLeft.Name = "labelXYellowLabelsLeft";
            this.labelXYellowLabelsLeft.SingleLineColor = System.Drawing.SystemColors.ControlLight;
            this.labelXYellowLabelsLeft.Size = new System.Drawing.Size(64, 29);
            this.labelXYellowLabelsLeft.TabIndex = 79;
            this.labelXYellowLabelsLeft.Text = "xxx%";
            this.labelXYellowLabelsLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXYellowLabelsLeft.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXYellowLabelsLeft.Visible = false;
            // 
            // labelXMagentaLabelsLeft
            // 
            // 
            // 
            // 
            this.labelXMagentaLabelsLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXMagentaLabelsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXMagentaLabelsLeft.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelXMagentaLabelsLeft.Location = new System.Drawing.Point(152, 105);
            this.labelXMagentaLabelsLeft.Name = "labelXMagentaLabelsLeft";
            this.labelXMagentaLabelsLeft.SingleLineColor = System.Drawing.SystemColors.ControlLight;
            this.labelXMagentaLabelsLeft.Size = new System.Drawing.Size(64, 29);
            this.labelXMagentaLabelsLeft.TabIndex = 78;
            this.labelXMagentaLabelsLeft.Text = "xxx%";
            this.labelXMagentaLabelsLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXMagentaLabelsLeft.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXMagentaLabelsLeft.Visible = false;
            // 
            // labelXCyanLabelsLeft
            // 
            // 
            // 
            // 
            this.labelXCyanLabelsLeft.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCyanLabelsLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCyanLabelsLeft.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelXCyanLabelsLeft.Location = new System.Drawing.Point(220, 105);
            this.labelXCyanLabelsLeft.Name = "labelXCyanLabelsLeft";
            this.labelXCyanLabelsLeft.SingleLineColor = System.Drawing.SystemColors.ControlLight;
            this.labelXCyanLabelsLeft.Size = new System.Drawing.Size(64, 29);
            this.labelXCyanLabelsLeft.TabIndex = 77;
            this.labelXCyanLabelsLeft.Text = "xxx%";
            this.labelXCyanLabelsLeft.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelXCyanLabelsLeft.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXCyanLabelsLeft.Visible = false;
            // 
            // panelExBlackInk
            // 
            this.panelExBlackInk.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExBlackInk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExBlackInk.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExBlackInk.Location = new System.Drawing.Point(355, -1);
            this.panelExBlackInk.Name = "panelExBlackInk";
            this.panelExBlackInk.Size = new System.Drawing.Size(78, 110);
            this.panelExBlackInk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExBlackInk.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExBlackInk.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExBlackInk.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExBlackInk.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExBlackInk.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExBlackInk.Style.BackgroundImage")));
            this.panelExBlackInk.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExBlackInk.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExBlackInk.Style.BorderWidth = 0;
            this.panelExBlackInk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExBlackInk.Style.GradientAngle = 90;
            this.panelExBlackInk.TabIndex = 63;
            // 
            // panelExYellowInk
            // 
            this.panelExYellowInk.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExYellowInk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExYellowInk.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExYellowInk.Location = new System.Drawing.Point(287, 0);
            this.panelExYellowInk.Name = "panelExYellowInk";
            this.panelExYellowInk.Size = new System.Drawing.Size(64, 110);
            this.panelExYellowInk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExYellowInk.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExYellowInk.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExYellowInk.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExYellowInk.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExYellowInk.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExYellowInk.Style.BackgroundImage")));
            this.panelExYellowInk.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExYellowInk.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExYellowInk.Style.BorderWidth = 0;
            this.panelExYellowInk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExYellowInk.Style.GradientAngle = 90;
            this.panelExYellowInk.TabIndex = 63;
            // 
            // panelExMagentaInk
            // 
            this.panelExMagentaInk.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExMagentaInk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExMagentaInk.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExMagentaInk.Location = new System.Drawing.Point(151, 0);
            this.panelExMagentaInk.Name = "panelExMagentaInk";
            this.panelExMagentaInk.Size = new System.Drawing.Size(64, 110);
            this.panelExMagentaInk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExMagentaInk.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExMagentaInk.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExMagentaInk.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExMagentaInk.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExMagentaInk.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExMagentaInk.Style.BackgroundImage")));
            this.panelExMagentaInk.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExMagentaInk.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExMagentaInk.Style.BorderWidth = 0;
            this.panelExMagentaInk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExMagentaInk.Style.GradientAngle = 90;
            this.panelExMagentaInk.TabIndex = 63;
            // 
            // panelExCyanInk
            // 
            this.panelExCyanInk.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCyanInk.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCyanInk.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCyanInk.Location = new System.Drawing.Point(219, 0);
            this.panelExCyanInk.Name = "panelExCyanInk";
            this.panelExCyanInk.Size = new System.Drawing.Size(64, 110);
            this.panelExCyanInk.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCyanInk.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExCyanInk.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExCyanInk.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExCyanInk.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExCyanInk.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExCyanInk.Style.BackgroundImage")));
            this.panelExCyanInk.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExCyanInk.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCyanInk.Style.BorderWidth = 0;
            this.panelExCyanInk.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCyanInk.Style.GradientAngle = 90;
            this.panelExCyanInk.TabIndex = 62;
            // 
            // panelExErrors
            // 
            this.panelExErrors.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExErrors.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExErrors.Controls.Add(this.labelXErrorMsg);
            this.panelExErrors.Controls.Add(this.labelXErrorTitle);
            this.panelExErrors.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExErrors.Location = new System.Drawing.Point(163, 9);
            this.panelExErrors.Name = "panelExErrors";
            this.panelExErrors.Size = new System.Drawing.Size(474, 222);
            this.panelExErrors.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExErrors.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExErrors.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExErrors.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExErrors.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExErrors.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Left;
            this.panelExErrors.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExErrors.Style.BorderWidth = 0;
            this.panelExErrors.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExErrors.Style.GradientAngle = 90;
            this.panelExErrors.TabIndex = 71;
            // 
            // labelXErrorMsg
            // 
            // 
            // 
            // 
            this.labelXErrorMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXErrorMsg.ForeColor = System.Drawing.Color.Black;
            this.labelXErrorMsg.Location = new System.Drawing.Point(9, 45);
            this.labelXErrorMsg.Name = "labelXErrorMsg";
            this.labelXErrorMsg.Size = new System.Drawing.Size(462, 174);
            this.labelXErrorMsg.TabIndex = 1;
            this.labelXErrorMsg.Text = "Error Message";
            this.labelXErrorMsg.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXErrorMsg.WordWrap = true;
            // 
            // labelXErrorTitle
            // 
            // 
            // 
            // 
            this.labelXErrorTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXErrorTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXErrorTitle.ForeColor = System.Drawing.Color.Black;
            this.labelXErrorTitle.Location = new System.Drawing.Point(9, 5);
            this.labelXErrorTitle.Name = "labelXErrorTitle";
            this.labelXErrorTitle.Size = new System.Drawing.Size(462, 33);
            this.labelXErrorTitle.TabIndex = 0;
            this.labelXErrorTitle.Text = "Error Title";
            // 
            // tabItemStatus
            // 
            this.tabItemStatus.AttachedControl = this.tabControlPanel2;
            this.tabItemStatus.Image = ((System.Drawing.Image)(resources.GetObject("tabItemStatus.Image")));
            this.tabItemStatus.Name = "tabItemStatus";
            this.tabItemStatus.Text = "";
            this.tabItemStatus.MouseEnter += new System.EventHandler(this.tabItemStatus_MouseEnter);
            this.tabItemStatus.Click += new System.EventHandler(this.tabItemStatus_Click);
            // 
            // tabControlPanelOffsets
            // 
            this.tabControlPanelOffsets.Controls.Add(this.offsetsControl);
            this.tabControlPanelOffsets.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelOffsets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelOffsets.Location = new System.Drawing.Point(57, 0);
            this.tabControlPanelOffsets.Name = "tabControlPanelOffsets";
            this.tabControlPanelOffsets.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelOffsets.Size = new System.Drawing.Size(661, 248);
            // 
            // 
            // 
            this.tabControlPanelOffsets.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelOffsets.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelOffsets.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelOffsets.Style.BorderColor.Color = System.Drawing.Color.White;
            this.tabControlPanelOffsets.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelOffsets.TabIndex = 3;
            this.tabControlPanelOffsets.TabItem = this.tabItemOffsets;
            // 
            // offsetsControl
            // 
            this.offsetsControl.BackColor = System.Drawing.Color.White;
            this.offsetsControl.Location = new System.Drawing.Point(0, 0);
            this.offsetsControl.Name = "offsetsControl";
            this.offsetsControl.Size = new System.Drawing.Size(661, 248);
            this.offsetsControl.TabIndex = 0;
            // 
            // tabItemOffsets
            // 
            this.tabItemOffsets.AttachedControl = this.tabControlPanelOffsets;
            this.tabItemOffsets.CloseButtonVisible = false;
            this.tabItemOffsets.Image = ((System.Drawing.Image)(resources.GetObject("tabItemOffsets.Image")));
            this.tabItemOffsets.Name = "tabItemOffsets";
            this.tabItemOffsets.Text = "";
            this.tabItemOffsets.MouseEnter += new System.EventHandler(this.tabItemOffsets_MouseEnter);
            this.tabItemOffsets.Click += new System.EventHandler(this.tabItemOffsets_Click);
            // 
            // tabControlPanelCarts
            // 
            this.tabControlPanelCarts.Controls.Add(this.cartridgeControl);
            this.tabControlPanelCarts.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelCarts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCarts.Location = new System.Drawing.Point(57, 0);
            this.tabControlPanelCarts.Name = "tabControlPanelCarts";
            this.tabControlPanelCarts.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCarts.Size = new System.Drawing.Size(661, 248);
            // 
            // 
            // 
            this.tabControlPanelCarts.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelCarts.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelCarts.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelCarts.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.tabControlPanelCarts.TabIndex = 1;
            this.tabControlPanelCarts.TabItem = this.tabItemCarts;
            this.tabControlPanelCarts.UseCustomStyle = true;
            // 
            // cartridgeControl
            // 
            this.cartridgeControl.BackColor = System.Drawing.Color.White;
            this.cartridgeControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cartridgeControl.Location = new System.Drawing.Point(0, 0);
            this.cartridgeControl.Name = "cartridgeControl";
            this.cartridgeControl.Size = new System.Drawing.Size(661, 248);
            this.cartridgeControl.TabIndex = 0;
            // 
            // tabItemCarts
            // 
            this.tabItemCarts.AttachedControl = this.tabControlPanelCarts;
            this.tabItemCarts.CloseButtonVisible = false;
            this.tabItemCarts.Image = ((System.Drawing.Image)(resources.GetObject("tabItemCarts.Image")));
            this.tabItemCarts.Name = "tabItemCarts";
            this.tabItemCarts.Text = "";
            this.tabItemCarts.MouseEnter += new System.EventHandler(this.tabItemCarts_MouseEnter);
            this.tabItemCarts.Click += new System.EventHandler(this.tabItemCarts_Click);
            // 
            // tabControlPanelCost
            // 
            this.tabControlPanelCost.Controls.Add(this.costControl);
            this.tabControlPanelCost.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelCost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCost.Location = new System.Drawing.Point(57, 0);
            this.tabControlPanelCost.Name = "tabControlPanelCost";
            this.tabControlPanelCost.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCost.Size = new System.Drawing.Size(661, 248);
            // 
            // 
            // 
            this.tabControlPanelCost.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelCost.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelCost.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCost.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanelCost.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelCost.TabIndex = 4;
            this.tabControlPanelCost.TabItem = this.tabItemCost;
            this.tabControlPanelCost.UseCustomStyle = true;
            // 
            // costControl
            // 
            this.costControl.BackColor = System.Drawing.Color.White;
            this.costControl.Location = new System.Drawing.Point(0, 0);
            this.costControl.Margin = new System.Windows.Forms.Padding(4);
            this.costControl.Name = "costControl";
            this.costControl.Size = new System.Drawing.Size(661, 248);
            this.costControl.TabIndex = 0;
            // 
            // tabItemCost
            // 
            this.tabItemCost.AttachedControl = this.tabControlPanelCost;
            this.tabItemCost.CloseButtonVisible = false;
            this.tabItemCost.Image = ((System.Drawing.Image)(resources.GetObject("tabItemCost.Image")));
            this.tabItemCost.Name = "tabItemCost";
            this.tabItemCost.Text = "";
            this.tabItemCost.MouseEnter += new System.EventHandler(this.tabItemCost_MouseEnter);
            this.tabItemCost.Click += new System.EventHandler(this.tabItemCost_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Office2003);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(718, 284);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelEx2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Color Label 2000";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelExStatusMode.ResumeLayout(false);
            this.panelExStatus.ResumeLayout(false);
            this.expandablePanelOrderInk.ResumeLayout(false);
            this.panelExErrors.ResumeLayout(false);
            this.tabControlPanelOffsets.ResumeLayout(false);
            this.tabControlPanelCarts.ResumeLayout(false);
            this.tabControlPanelCost.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ButtonX buttonXSmallMode;
        private DevComponents.DotNetBar.LabelX labelXStatus;
        private ButtonX buttonXInfo;
        private TabControl tabControl1;
        private TabControlPanel tabControlPanel2;
        private PanelEx panelExStatusMode;
        private ButtonX buttonXRetry;
        private ButtonX buttonXCancel;
        private ButtonX buttonXContinue;
        private DevComponents.DotNetBar.Controls.ReflectionImage reflectionImage_Printer;
        private PanelEx panelExStatus;
        private LabelX labelXBlkLabelsLeft;
        private LabelX labelX1PrintHeadPercent;
        private PanelEx panelExPrintHead;
        private LabelX labelXYellowLabelsLeft;
        private LabelX labelXMagentaLabelsLeft;
        private LabelX labelXCyanLabelsLeft;
        private PanelEx panelExBlackInk;
        private PanelEx panelExYellowInk;
        private PanelEx panelExMagentaInk;
        private PanelEx panelExCyanInk;
        private PanelEx panelExErrors;
        private TabItem tabItemStatus;
        private TabControlPanel tabControlPanelCost;
        private TabItem tabItemCost;
        private TabControlPanel tabControlPanelCarts;
        private TabItem tabItemCarts;
        private TabControlPanel tabControlPanelOffsets;
        private TabItem tabItemOffsets;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Controls.OffsetsControl offsetsControl;
        private Controls.CartridgeControl cartridgeControl;
        private Controls.CostControl costControl;
        private LabelX labelXErrorMsg;
        private LabelX labelXErrorTitle;
        private ButtonX buttonXPrinterList;
        private DevComponents.DotNetBar.LabelItem labelItemPrinterList;
        private LabelX labelXChangingPrinter;
        private StyleManagerAmbient styleManagerAmbient1;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressChangingPrinter;
        private SuperTooltip superTooltip1;
        private LabelX labelXCostTT;
        private LabelX labelXSettingsTT;
        private LabelX labelXCartMaintenanceTT;
        private LabelX labelXCartStatusTT;
        private ExpandablePanel expandablePanelOrderInk;
        private LabelX labelXOrderInkLinkAP;
        private LabelX labelXOrderInkLinkEU;
        private LabelX labelXOrderInkLinkUS;
        private ButtonX buttonXResetPrintCount;
        private LabelX labelXPrintCountValue;
        private LabelX labelXPrintCounter;

    }
}
