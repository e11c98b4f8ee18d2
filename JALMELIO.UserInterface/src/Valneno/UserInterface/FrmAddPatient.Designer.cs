namespace Valneno.UserInterface
{
    partial class FrmAddPatient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddPatient));
            this.lblPatientId = new System.Windows.Forms.Label();
            this.txtPatientId = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtPatientLastName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtPatientFirstName = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cmbPatientSex = new System.Windows.Forms.ComboBox();
            this.lblBirthday = new System.Windows.Forms.Label();
            this.dtpPatientBirthday = new System.Windows.Forms.DateTimePicker();
            this.lblDiabetesType = new System.Windows.Forms.Label();
            this.cmbDiabetesType = new System.Windows.Forms.ComboBox();
            this.lblDiabetesConfirmDt = new System.Windows.Forms.Label();
            this.dtpDiabetesConfirmDt = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPatientId
            // 
            resources.ApplyResources(this.lblPatientId, "lblPatientId");
            this.lblPatientId.Location = new System.Drawing.Point(20, 23);
            this.lblPatientId.Name = "lblPatientId";
            this.lblPatientId.Size = new System.Drawing.Size(130, 20);
            // 
            // txtPatientId
            // 
            this.txtPatientId.Location = new System.Drawing.Point(155, 20);
            this.txtPatientId.Name = "txtPatientId";
            this.txtPatientId.Size = new System.Drawing.Size(200, 20);
            this.txtPatientId.TabIndex = 0;
            // 
            // lblLastName
            // 
            resources.ApplyResources(this.lblLastName, "lblLastName");
            this.lblLastName.Location = new System.Drawing.Point(20, 58);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(130, 20);
            // 
            // txtPatientLastName
            // 
            this.txtPatientLastName.Location = new System.Drawing.Point(155, 55);
            this.txtPatientLastName.Name = "txtPatientLastName";
            this.txtPatientLastName.Size = new System.Drawing.Size(200, 20);
            this.txtPatientLastName.TabIndex = 1;
            // 
            // lblFirstName
            // 
            resources.ApplyResources(this.lblFirstName, "lblFirstName");
            this.lblFirstName.Location = new System.Drawing.Point(20, 93);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(130, 20);
            // 
            // txtPatientFirstName
            // 
            this.txtPatientFirstName.Location = new System.Drawing.Point(155, 90);
            this.txtPatientFirstName.Name = "txtPatientFirstName";
            this.txtPatientFirstName.Size = new System.Drawing.Size(200, 20);
            this.txtPatientFirstName.TabIndex = 2;
            // 
            // lblSex
            // 
            resources.ApplyResources(this.lblSex, "lblSex");
            this.lblSex.Location = new System.Drawing.Point(20, 128);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(130, 20);
            // 
            // cmbPatientSex
            // 
            this.cmbPatientSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatientSex.Location = new System.Drawing.Point(155, 125);
            this.cmbPatientSex.Name = "cmbPatientSex";
            this.cmbPatientSex.Size = new System.Drawing.Size(200, 21);
            this.cmbPatientSex.TabIndex = 3;
            // 
            // lblBirthday
            // 
            resources.ApplyResources(this.lblBirthday, "lblBirthday");
            this.lblBirthday.Location = new System.Drawing.Point(20, 163);
            this.lblBirthday.Name = "lblBirthday";
            this.lblBirthday.Size = new System.Drawing.Size(130, 20);
            // 
            // dtpPatientBirthday
            // 
            this.dtpPatientBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPatientBirthday.Location = new System.Drawing.Point(155, 160);
            this.dtpPatientBirthday.Name = "dtpPatientBirthday";
            this.dtpPatientBirthday.Size = new System.Drawing.Size(200, 20);
            this.dtpPatientBirthday.TabIndex = 4;
            // 
            // lblDiabetesType
            // 
            resources.ApplyResources(this.lblDiabetesType, "lblDiabetesType");
            this.lblDiabetesType.Location = new System.Drawing.Point(20, 198);
            this.lblDiabetesType.Name = "lblDiabetesType";
            this.lblDiabetesType.Size = new System.Drawing.Size(130, 20);
            // 
            // cmbDiabetesType
            // 
            this.cmbDiabetesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiabetesType.Location = new System.Drawing.Point(155, 195);
            this.cmbDiabetesType.Name = "cmbDiabetesType";
            this.cmbDiabetesType.Size = new System.Drawing.Size(200, 21);
            this.cmbDiabetesType.TabIndex = 5;
            // 
            // lblDiabetesConfirmDt
            // 
            resources.ApplyResources(this.lblDiabetesConfirmDt, "lblDiabetesConfirmDt");
            this.lblDiabetesConfirmDt.Location = new System.Drawing.Point(20, 233);
            this.lblDiabetesConfirmDt.Name = "lblDiabetesConfirmDt";
            this.lblDiabetesConfirmDt.Size = new System.Drawing.Size(130, 20);
            // 
            // dtpDiabetesConfirmDt
            // 
            this.dtpDiabetesConfirmDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDiabetesConfirmDt.Location = new System.Drawing.Point(155, 230);
            this.dtpDiabetesConfirmDt.Name = "dtpDiabetesConfirmDt";
            this.dtpDiabetesConfirmDt.Size = new System.Drawing.Size(200, 20);
            this.dtpDiabetesConfirmDt.TabIndex = 6;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Location = new System.Drawing.Point(155, 275);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 28);
            this.btnOK.TabIndex = 7;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmAddPatient
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 325);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtpDiabetesConfirmDt);
            this.Controls.Add(this.lblDiabetesConfirmDt);
            this.Controls.Add(this.cmbDiabetesType);
            this.Controls.Add(this.lblDiabetesType);
            this.Controls.Add(this.dtpPatientBirthday);
            this.Controls.Add(this.lblBirthday);
            this.Controls.Add(this.cmbPatientSex);
            this.Controls.Add(this.lblSex);
            this.Controls.Add(this.txtPatientFirstName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtPatientLastName);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.txtPatientId);
            this.Controls.Add(this.lblPatientId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddPatient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPatientId;
        private System.Windows.Forms.TextBox txtPatientId;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtPatientLastName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtPatientFirstName;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.ComboBox cmbPatientSex;
        private System.Windows.Forms.Label lblBirthday;
        private System.Windows.Forms.DateTimePicker dtpPatientBirthday;
        private System.Windows.Forms.Label lblDiabetesType;
        private System.Windows.Forms.ComboBox cmbDiabetesType;
        private System.Windows.Forms.Label lblDiabetesConfirmDt;
        private System.Windows.Forms.DateTimePicker dtpDiabetesConfirmDt;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
