namespace Valneno.UserInterface
{
    partial class FrmHourglass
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHourglass));
            this.lblInfo = new System.Windows.Forms.Label();
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(336, 30);
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbWait
            // 
            this.pbWait.Location = new System.Drawing.Point(12, 55);
            this.pbWait.MarqueeAnimationSpeed = 50;
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(336, 22);
            this.pbWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // FrmHourglass
            // 
            resources.ApplyResources(this, "$this");
            this.ClientSize = new System.Drawing.Size(360, 95);
            this.ControlBox = false;
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHourglass";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ProgressBar pbWait;
    }
}
