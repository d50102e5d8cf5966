namespace CalleLix.Controls
{
    partial class CartridgeControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CartridgeControl));
            this.panelExCartridge = new DevComponents.DotNetBar.PanelEx();
            this.buttonXNext = new DevComponents.DotNetBar.ButtonX();
            this.labelXCartridgeInstructions = new DevComponents.DotNetBar.LabelX();
            this.panelExCurrentCartridgeImage = new DevComponents.DotNetBar.PanelEx();
            this.panelExFirstLaunch = new DevComponents.DotNetBar.PanelEx();
            this.buttonXFirstNext = new DevComponents.DotNetBar.ButtonX();
            this.labelXFirstLaunchInstructions = new DevComponents.DotNetBar.LabelX();
            this.panelExFirstLaunchCurrentImage = new DevComponents.DotNetBar.PanelEx();
            this.circularProgressPrimePrintHead = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelExCartridgeOptions = new DevComponents.DotNetBar.PanelEx();
            this.buttonXChangeCartridge = new DevComponents.DotNetBar.ButtonX();
            this.buttonXAlignPrinthead = new DevComponents.DotNetBar.ButtonX();
            this.buttonXCleanPrinthead = new DevComponents.DotNetBar.ButtonX();
            this.labelXChangeCartridge = new DevComponents.DotNetBar.LabelX();
            this.panelExChangeCartImage = new DevComponents.DotNetBar.PanelEx();
            this.panelExAlignImage = new DevComponents.DotNetBar.PanelEx();
            this.labelXAlign = new DevComponents.DotNetBar.LabelX();
            this.panelExCleanImage = new DevComponents.DotNetBar.PanelEx();
            this.labelXClean = new DevComponents.DotNetBar.LabelX();
            this.panelExCartridge.SuspendLayout();
            this.panelExFirstLaunch.SuspendLayout();
            this.panelExFirstLaunchCurrentImage.SuspendLayout();
            this.panelExCartridgeOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExCartridge
            // 
            this.panelExCartridge.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCartridge.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCartridge.Controls.Add(this.buttonXNext);
            this.panelExCartridge.Controls.Add(this.labelXCartridgeInstructions);
            this.panelExCartridge.Controls.Add(this.panelExCurrentCartridgeImage);
            this.panelExCartridge.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCartridge.Location = new System.Drawing.Point(10, 7);
            this.panelExCartridge.Name = "panelExCartridge";
            this.panelExCartridge.Size = new System.Drawing.Size(640, 230);
            this.panelExCartridge.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCartridge.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExCartridge.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCartridge.Style.BorderWidth = 0;
            this.panelExCartridge.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCartridge.Style.GradientAngle = 90;
            this.panelExCartridge.TabIndex = 7;
            // 
            // buttonXNext
            // 
            this.buttonXNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXNext.FocusCuesEnabled = false;
            this.buttonXNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXNext.Location = new System.Drawing.Point(516, 4);
            this.buttonXNext.Name = "buttonXNext";
            this.buttonXNext.Size = new System.Drawing.Size(119, 54);
            this.buttonXNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXNext.TabIndex = 1;
            this.buttonXNext.Text = "Next";
            this.buttonXNext.Click += new System.EventHandler(this.buttonXNext_Click);
            // 
            // labelXCartridgeInstructions
            // 
            this.labelXCartridgeInstructions.BackColor = System.Drawing.Color.White;
            this.labelXCartridgeInstructions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCartridgeInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXCartridgeInstructions.ForeColor = System.Drawing.Color.Black;
            this.labelXCartridgeInstructions.Location = new System.Drawing.Point(3, 174);
            this.labelXCartridgeInstructions.Name = "labelXCartridgeInstructions";
            this.labelXCartridgeInstructions.Size = new System.Drawing.Size(634, 53);
            this.labelXCartridgeInstructions.TabIndex = 0;
            this.labelXCartridgeInstructions.Text = "Cartridge instructions go here";
            this.labelXCartridgeInstructions.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXCartridgeInstructions.WordWrap = true;
            // 
            // panelExCurrentCartridgeImage
            // 
            this.panelExCurrentCartridgeImage.CanvasColor = System.Drawing.Color.Transparent;
            this.panelExCurrentCartridgeImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCurrentCartridgeImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCurrentCartridgeImage.Location = new System.Drawing.Point(1, -1);
            this.panelExCurrentCartridgeImage.Name = "panelExCurrentCartridgeImage";
            this.panelExCurrentCartridgeImage.Size = new System.Drawing.Size(634, 177);
            this.panelExCurrentCartridgeImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExCurrentCartridgeImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExCurrentCartridgeImage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelExCurrentCartridgeImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCurrentCartridgeImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCurrentCartridgeImage.Style.GradientAngle = 90;
            this.panelExCurrentCartridgeImage.TabIndex = 2;
            // 
            // panelExFirstLaunch
            // 
            this.panelExFirstLaunch.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExFirstLaunch.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExFirstLaunch.Controls.Add(this.buttonXFirstNext);
            this.panelExFirstLaunch.Controls.Add(this.labelXFirstLaunchInstructions);
            this.panelExFirstLaunch.Controls.Add(this.panelExFirstLaunchCurrentImage);
            this.panelExFirstLaunch.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExFirstLaunch.Location = new System.Drawing.Point(9, 8);
            this.panelExFirstLaunch.Name = "panelExFirstLaunch";
            this.panelExFirstLaunch.Size = new System.Drawing.Size(640, 230);
            this.panelExFirstLaunch.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExFirstLaunch.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExFirstLaunch.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExFirstLaunch.Style.BorderWidth = 0;
            this.panelExFirstLaunch.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExFirstLaunch.Style.GradientAngle = 90;
            this.panelExFirstLaunch.TabIndex = 8;
            this.panelExFirstLaunch.Visible = false;
            // 
            // buttonXFirstNext
            // 
            this.buttonXFirstNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFirstNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXFirstNext.FocusCuesEnabled = false;
            this.buttonXFirstNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonXFirstNext.Location = new System.Drawing.Point(516, 4);
            this.buttonXFirstNext.Name = "buttonXFirstNext";
            this.buttonXFirstNext.Size = new System.Drawing.Size(121, 54);
            this.buttonXFirstNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonXFirstNext.TabIndex = 1;
            this.buttonXFirstNext.Text = "Next";
            this.buttonXFirstNext.Click += new System.EventHandler(this.buttonXNext_Click);
            // 
            // labelXFirstLaunchInstructions
            // 
            this.labelXFirstLaunchInstructions.BackColor = System.Drawing.Color.White;
            this.labelXFirstLaunchInstructions.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXFirstLaunchInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelXFirstLaunchInstructions.ForeColor = System.Drawing.Color.Black;
            this.labelXFirstLaunchInstructions.Location = new System.Drawing.Point(3, 181);
            this.labelXFirstLaunchInstructions.Name = "labelXFirstLaunchInstructions";
            this.labelXFirstLaunchInstructions.Size = new System.Drawing.Size(634, 46);
            this.labelXFirstLaunchInstructions.TabIndex = 0;
            this.labelXFirstLaunchInstructions.Text = "FirstLaunch instructions go here";
            this.labelXFirstLaunchInstructions.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.labelXFirstLaunchInstructions.WordWrap = true;
            // 
            // panelExFirstLaunchCurrentImage
            // 
            this.panelExFirstLaunchCurrentImage.CanvasColor = System.Drawing.Color.Transparent;
            this.panelExFirstLaunchCurrentImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExFirstLaunchCurrentImage.Controls.Add(this.circularProgressPrimePrintHead);
            this.panelExFirstLaunchCurrentImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExFirstLaunchCurrentImage.Location = new System.Drawing.Point(1, 0);
            this.panelExFirstLaunchCurrentImage.Name = "panelExFirstLaunchCurrentImage";
            this.panelExFirstLaunchCurrentImage.Size = new System.Drawing.Size(634, 177);
            this.panelExFirstLaunchCurrentImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExFirstLaunchCurrentImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExFirstLaunchCurrentImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExFirstLaunchCurrentImage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.Center;
            this.panelExFirstLaunchCurrentImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExFirstLaunchCurrentImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExFirstLaunchCurrentImage.Style.GradientAngle = 90;
            this.panelExFirstLaunchCurrentImage.TabIndex = 3;
            // 
            // circularProgressPrimePrintHead
            // 
            this.circularProgressPrimePrintHead.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressPrimePrintHead.Location = new System.Drawing.Point(200, 0);
            this.circularProgressPrimePrintHead.Name = "circularProgressPrimePrintHead";
            this.circularProgressPrimePrintHead.Size = new System.Drawing.Size(150, 150);
            this.circularProgressPrimePrintHead.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressPrimePrintHead.TabIndex = 0;
            this.circularProgressPrimePrintHead.Visible = false;
            // 
            // panelExCartridgeOptions
            // 
            this.panelExCartridgeOptions.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCartridgeOptions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExCartridgeOptions.Controls.Add(this.buttonXChangeCartridge);
            this.panelExCartridgeOptions.Controls.Add(this.buttonXAlignPrinthead);
            this.panelExCartridgeOptions.Controls.Add(this.buttonXCleanPrinthead);
            this.panelExCartridgeOptions.Controls.Add(this.labelXChangeCartridge);
            this.panelExCartridgeOptions.Controls.Add(this.panelExChangeCartImage);
            this.panelExCartridgeOptions.Controls.Add(this.panelExAlignImage);
            this.panelExCartridgeOptions.Controls.Add(this.labelXAlign);
            this.panelExCartridgeOptions.Controls.Add(this.panelExCleanImage);
            this.panelExCartridgeOptions.Controls.Add(this.labelXClean);
            this.panelExCartridgeOptions.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCartridgeOptions.Location = new System.Drawing.Point(10, 9);
            this.panelExCartridgeOptions.Name = "panelExCartridgeOptions";
            this.panelExCartridgeOptions.Size = new System.Drawing.Size(640, 230);
            this.panelExCartridgeOptions.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCartridgeOptions.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelExCartridgeOptions.Style.BackColor2.Color = System.Drawing.Color.White;
            this.panelExCartridgeOptions.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCartridgeOptions.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCartridgeOptions.Style.GradientAngle = 90;
            this.panelExCartridgeOptions.TabIndex = 47;
            // 
            // buttonXChangeCartridge
            // 
            this.buttonXChangeCartridge.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXChangeCartridge.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXChangeCartridge.FocusCuesEnabled = false;
            this.buttonXChangeCartridge.Location = new System.Drawing.Point(6, 22);
            this.buttonXChangeCartridge.Name = "buttonXChangeCartridge";
            this.buttonXChangeCartridge.Size = new System.Drawing.Size(132, 41);
            this.buttonXChangeCartridge.TabIndex = 49;
            this.buttonXChangeCartridge.Text = "Change Cartridge";
            this.buttonXChangeCartridge.Tooltip = "Guides you through a cartridge change procedure";
            this.buttonXChangeCartridge.Click += new System.EventHandler(this.buttonXChangeCartridge_Click);
            // 
            // buttonXAlignPrinthead
            // 
            this.buttonXAlignPrinthead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXAlignPrinthead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXAlignPrinthead.FocusCuesEnabled = false;
            this.buttonXAlignPrinthead.Location = new System.Drawing.Point(6, 95);
            this.buttonXAlignPrinthead.Name = "buttonXAlignPrinthead";
            this.buttonXAlignPrinthead.Size = new System.Drawing.Size(132, 41);
            this.buttonXAlignPrinthead.TabIndex = 47;
            this.buttonXAlignPrinthead.Text = "Align Printhead";
            this.buttonXAlignPrinthead.Tooltip = "Guides you through a printhead alignment procedure";
            this.buttonXAlignPrinthead.Click += new System.EventHandler(this.buttonXAlignPrintHead_Click);
            // 
            // buttonXCleanPrinthead
            // 
            this.buttonXCleanPrinthead.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXCleanPrinthead.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonXCleanPrinthead.FocusCuesEnabled = false;
            this.buttonXCleanPrinthead.Location = new System.Drawing.Point(6, 168);
            this.buttonXCleanPrinthead.Name = "buttonXCleanPrinthead";
            this.buttonXCleanPrinthead.Size = new System.Drawing.Size(132, 41);
            this.buttonXCleanPrinthead.TabIndex = 48;
            this.buttonXCleanPrinthead.Text = "Clean Printhead";
            this.buttonXCleanPrinthead.Tooltip = "Cleans the print head for quality issues";
            this.buttonXCleanPrinthead.Click += new System.EventHandler(this.buttonXCleanPrintHead_Click);
            // 
            // labelXChangeCartridge
            // 
            this.labelXChangeCartridge.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXChangeCartridge.ForeColor = System.Drawing.Color.Black;
            this.labelXChangeCartridge.Location = new System.Drawing.Point(270, 5);
            this.labelXChangeCartridge.Name = "labelXChangeCartridge";
            this.labelXChangeCartridge.Size = new System.Drawing.Size(365, 70);
            this.labelXChangeCartridge.TabIndex = 52;
            this.labelXChangeCartridge.Text = "<b>Change Cartridge</b><br/>Click the <b>Change Cartridge</b> button to guide you through a change procedure.";
            // 
            // panelExChangeCartImage
            // 
            this.panelExChangeCartImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExChangeCartImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExChangeCartImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExChangeCartImage.Location = new System.Drawing.Point(154, 14);
            this.panelExChangeCartImage.Name = "panelExChangeCartImage";
            this.panelExChangeCartImage.Size = new System.Drawing.Size(99, 56);
            this.panelExChangeCartImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExChangeCartImage.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExChangeCartImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExChangeCartImage.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExChangeCartImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExChangeCartImage.Style.BackgroundImage = global::CalleLix.Properties.Resources.CartridgeSmall;
            this.panelExChangeCartImage.Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.CenterLeft;
            this.panelExChangeCartImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExChangeCartImage.Style.BorderWidth = 0;
            this.panelExChangeCartImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExChangeCartImage.Style.GradientAngle = 90;
            this.panelExChangeCartImage.TabIndex = 53;
            // 
            // panelExAlignImage
            // 
            this.panelExAlignImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExAlignImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExAlignImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExAlignImage.Location = new System.Drawing.Point(154, 87);
            this.panelExAlignImage.Name = "panelExAlignImage";
            this.panelExAlignImage.Size = new System.Drawing.Size(99, 56);
            this.panelExAlignImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExAlignImage.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExAlignImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExAlignImage.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExAlignImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExAlignImage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExAlignImage.Style.BackgroundImage")));
            this.panelExAlignImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExAlignImage.Style.BorderWidth = 0;
            this.panelExAlignImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExAlignImage.Style.GradientAngle = 90;
            this.panelExAlignImage.TabIndex = 51;
            // 
            // labelXAlign
            // 
            this.labelXAlign.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXAlign.ForeColor = System.Drawing.Color.Black;
            this.labelXAlign.Location = new System.Drawing.Point(270, 80);
            this.labelXAlign.Name = "labelXAlign";
            this.labelXAlign.Size = new System.Drawing.Size(365, 70);
            this.labelXAlign.TabIndex = 50;
            this.labelXAlign.Text = "<b>Align Printhead</b><br/>Click the <b>Align Printhead</b> button to fix print quality issues.";
            // 
            // panelExCleanImage
            // 
            this.panelExCleanImage.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExCleanImage.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelExCleanImage.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExCleanImage.Location = new System.Drawing.Point(154, 160);
            this.panelExCleanImage.Name = "panelExCleanImage";
            this.panelExCleanImage.Size = new System.Drawing.Size(99, 56);
            this.panelExCleanImage.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExCleanImage.Style.BackColor1.Alpha = ((byte)(0));
            this.panelExCleanImage.Style.BackColor1.Color = System.Drawing.Color.Transparent;
            this.panelExCleanImage.Style.BackColor2.Alpha = ((byte)(0));
            this.panelExCleanImage.Style.BackColor2.Color = System.Drawing.Color.Transparent;
            this.panelExCleanImage.Style.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExCleanImage.Style.BackgroundImage")));
            this.panelExCleanImage.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExCleanImage.Style.BorderWidth = 0;
            this.panelExCleanImage.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExCleanImage.Style.GradientAngle = 90;
            this.panelExCleanImage.TabIndex = 55;
            // 
            // labelXClean
            // 
            this.labelXClean.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXClean.ForeColor = System.Drawing.Color.Black;
            this.labelXClean.Location = new System.Drawing.Point(270, 155);
            this.labelXClean.Name = "labelXClean";
            this.labelXClean.Size = new System.Drawing.Size(365, 70);
            this.labelXClean.TabIndex = 54;
            this.labelXClean.Text = "<b>Clean Printhead</b><br/>Click the <b>Clean Printhead</b> button to fix cartridge issues.";
            // 
            // CartridgeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelExCartridge);
            this.Controls.Add(this.panelExCartridgeOptions);
            this.Controls.Add(this.panelExFirstLaunch);
            this.Name = "CartridgeControl";
            this.Size = new System.Drawing.Size(661, 248);
            this.Load += new System.EventHandler(this.CartridgeControl_Load);
            this.panelExCartridge.ResumeLayout(false);
            this.panelExFirstLaunch.ResumeLayout(false);
            this.panelExFirstLaunchCurrentImage.ResumeLayout(false);
            this.panelExCartridgeOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelExCartridge;
        private DevComponents.DotNetBar.LabelX labelXCartridgeInstructions;
        private DevComponents.DotNetBar.ButtonX buttonXNext;
        private DevComponents.DotNetBar.PanelEx panelExFirstLaunch;
        private DevComponents.DotNetBar.ButtonX buttonXFirstNext;
        private DevComponents.DotNetBar.LabelX labelXFirstLaunchInstructions;
        private DevComponents.DotNetBar.PanelEx panelExCartridgeOptions;
        private DevComponents.DotNetBar.ButtonX buttonXChangeCartridge;
        private DevComponents.DotNetBar.ButtonX buttonXAlignPrinthead;
        private DevComponents.DotNetBar.ButtonX buttonXCleanPrinthead;
        private DevComponents.DotNetBar.LabelX labelXChangeCartridge;
        private DevComponents.DotNetBar.PanelEx panelExChangeCartImage;
        private DevComponents.DotNetBar.PanelEx panelExAlignImage;
        private DevComponents.DotNetBar.LabelX labelXAlign;
        private DevComponents.DotNetBar.PanelEx panelExCleanImage;
        private DevComponents.DotNetBar.LabelX labelXClean;
        private DevComponents.DotNetBar.PanelEx panelExCurrentCartridgeImage;
        private DevComponents.DotNetBar.PanelEx panelExFirstLaunchCurrentImage;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgressPrimePrintHead;
    }
}
