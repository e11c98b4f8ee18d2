namespace JALMELIO.UserInterface
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.cmbPatients = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnPatient = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnGeneral = new System.Windows.Forms.Button();
            this.btnDevice = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDoctor = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlMainCenter = new System.Windows.Forms.Panel();
            this.pnlMainRight = new System.Windows.Forms.Panel();
            this.pnlMainLeft = new System.Windows.Forms.Panel();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlAll.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.cmbPatients);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.btnReport);
            this.panel4.Controls.Add(this.btnPatient);
            this.panel4.Controls.Add(this.btnHelp);
            this.panel4.Controls.Add(this.btnGeneral);
            this.panel4.Controls.Add(this.btnDevice);
            this.panel4.Name = "panel4";
            // 
            // cmbPatients
            // 
            resources.ApplyResources(this.cmbPatients, "cmbPatients");
            this.cmbPatients.BackColor = System.Drawing.Color.White;
            this.cmbPatients.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatients.DropDownWidth = 200;
            this.cmbPatients.FormattingEnabled = true;
            this.cmbPatients.Name = "cmbPatients";
            this.cmbPatients.SelectedIndexChanged += new System.EventHandler(this.cmbPatients_SelectedIndexChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnReport
            // 
            resources.ApplyResources(this.btnReport, "btnReport");
            this.btnReport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReport.Name = "btnReport";
            this.btnReport.UseVisualStyleBackColor = false;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnPatient
            // 
            resources.ApplyResources(this.btnPatient, "btnPatient");
            this.btnPatient.Name = "btnPatient";
            this.btnPatient.UseVisualStyleBackColor = true;
            this.btnPatient.Click += new System.EventHandler(this.btnPatient_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnGeneral
            // 
            resources.ApplyResources(this.btnGeneral, "btnGeneral");
            this.btnGeneral.Name = "btnGeneral";
            this.btnGeneral.UseVisualStyleBackColor = true;
            this.btnGeneral.Click += new System.EventHandler(this.btnGeneral_Click);
            // 
            // btnDevice
            // 
            resources.ApplyResources(this.btnDevice, "btnDevice");
            this.btnDevice.Name = "btnDevice";
            this.btnDevice.UseVisualStyleBackColor = true;
            this.btnDevice.Click += new System.EventHandler(this.btnDevice_Click);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.btnDoctor);
            this.panel3.Name = "panel3";
            // 
            // btnDoctor
            // 
            resources.ApplyResources(this.btnDoctor, "btnDoctor");
            this.btnDoctor.Name = "btnDoctor";
            this.btnDoctor.UseVisualStyleBackColor = true;
            this.btnDoctor.Click += new System.EventHandler(this.btnDoctor_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pnlAll
            // 
            resources.ApplyResources(this.pnlAll, "pnlAll");
            this.pnlAll.BackColor = System.Drawing.Color.Transparent;
            this.pnlAll.Controls.Add(this.pnlMain);
            this.pnlAll.Controls.Add(this.pnlTop);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAll_Paint);
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.pnlMainCenter);
            this.pnlMain.Controls.Add(this.pnlMainRight);
            this.pnlMain.Controls.Add(this.pnlMainLeft);
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlMainCenter
            // 
            resources.ApplyResources(this.pnlMainCenter, "pnlMainCenter");
            this.pnlMainCenter.Name = "pnlMainCenter";
            // 
            // pnlMainRight
            // 
            resources.ApplyResources(this.pnlMainRight, "pnlMainRight");
            this.pnlMainRight.Name = "pnlMainRight";
            this.pnlMainRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMainRight_Paint);
            // 
            // pnlMainLeft
            // 
            resources.ApplyResources(this.pnlMainLeft, "pnlMainLeft");
            this.pnlMainLeft.Name = "pnlMainLeft";
            this.pnlMainLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMainLeft_Paint);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlAll.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Button btnPatient;
        private System.Windows.Forms.Button btnDevice;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnDoctor;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel pnlAll;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlMainCenter;
        private System.Windows.Forms.Panel pnlMainRight;
        private System.Windows.Forms.Panel pnlMainLeft;
        private System.Windows.Forms.ComboBox cmbPatients;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnGeneral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
    }
}
