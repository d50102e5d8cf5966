using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;


namespace CalleLix
{
    public partial class CheckingForUpdates
    {
        private CircularProgress circularProgressCheckingForUpdates;
        private LabelX labelXCheckingForUpdates;



        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Which components to dispose</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method designs the form
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckingForUpdates));
            this.circularProgressCheckingForUpdates = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.labelXCheckingForUpdates = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // circularProgressCheckingForUpdates
            // 
            this.circularProgressCheckingForUpdates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgressCheckingForUpdates.FocusCuesEnabled = false;
            this.circularProgressCheckingForUpdates.Location = new Point(224, 63);
            this.circularProgressCheckingForUpdates.Name = "circularProgressCheckingForUpdates";
            this.circularProgressCheckingForUpdates.Size = new Size(75, 75);
            this.circularProgressCheckingForUpdates.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgressCheckingForUpdates.TabIndex = 0;
            // 
            // labelXCheckingForUpdates
            // 
            this.labelXCheckingForUpdates.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelXCheckingForUpdates.ForeColor = Color.Black;
            this.labelXCheckingForUpdates.Location = new Point(12, 151);
            this.labelXCheckingForUpdates.Name = "labelXCheckingForUpdates";
            this.labelXCheckingForUpdates.Size = new Size(498, 23);
            this.labelXCheckingForUpdates.TabIndex = 1;
            this.labelXCheckingForUpdates.Text = "Checking for updates";
            this.labelXCheckingForUpdates.TextAlignment = StringAlignment.Center;
            // 
            // CheckingForUpdates
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(522, 245);
            this.Controls.Add(this.labelXCheckingForUpdates);
            this.Controls.Add(this.circularProgressCheckingForUpdates);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckingForUpdates";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CheckingForUpdates";
            this.Shown += CheckingForUpdates_Shown;
            this.ResumeLayout(false);
        }
    }
}
