namespace Valneno.UserInterface
{
    partial class UCGeneral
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGeneral));
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.lblLanguageNote = new System.Windows.Forms.Label();
            this.grpUnit = new System.Windows.Forms.GroupBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.chkAutoUnit = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpLanguage.SuspendLayout();
            this.grpUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLanguage
            // 
            resources.ApplyResources(this.grpLanguage, "grpLanguage");
            this.grpLanguage.Controls.Add(this.lblLanguageNote);
            this.grpLanguage.Controls.Add(this.cmbLanguage);
            this.grpLanguage.Controls.Add(this.lblLanguage);
            this.grpLanguage.Location = new System.Drawing.Point(15, 15);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(420, 100);
            this.grpLanguage.TabStop = false;
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Location = new System.Drawing.Point(15, 31);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(140, 20);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Items.AddRange(new object[] {
            resources.GetString("cmbLanguage.Items"),
            resources.GetString("cmbLanguage.Items1"),
            resources.GetString("cmbLanguage.Items2"),
            resources.GetString("cmbLanguage.Items3"),
            resources.GetString("cmbLanguage.Items4")});
            this.cmbLanguage.Location = new System.Drawing.Point(160, 28);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(240, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // lblLanguageNote
            // 
            resources.ApplyResources(this.lblLanguageNote, "lblLanguageNote");
            this.lblLanguageNote.Location = new System.Drawing.Point(160, 60);
            this.lblLanguageNote.Name = "lblLanguageNote";
            this.lblLanguageNote.Size = new System.Drawing.Size(240, 20);
            // 
            // grpUnit
            // 
            resources.ApplyResources(this.grpUnit, "grpUnit");
            this.grpUnit.Controls.Add(this.chkAutoUnit);
            this.grpUnit.Controls.Add(this.cmbUnit);
            this.grpUnit.Controls.Add(this.lblUnit);
            this.grpUnit.Location = new System.Drawing.Point(15, 130);
            this.grpUnit.Name = "grpUnit";
            this.grpUnit.Size = new System.Drawing.Size(420, 100);
            this.grpUnit.TabStop = false;
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Location = new System.Drawing.Point(15, 31);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(140, 20);
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(160, 28);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(240, 21);
            this.cmbUnit.TabIndex = 1;
            // 
            // chkAutoUnit
            // 
            resources.ApplyResources(this.chkAutoUnit, "chkAutoUnit");
            this.chkAutoUnit.Location = new System.Drawing.Point(160, 62);
            this.chkAutoUnit.Name = "chkAutoUnit";
            this.chkAutoUnit.Size = new System.Drawing.Size(240, 22);
            this.chkAutoUnit.TabIndex = 2;
            this.chkAutoUnit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Location = new System.Drawing.Point(175, 245);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UCGeneral
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpUnit);
            this.Controls.Add(this.grpLanguage);
            this.Name = "UCGeneral";
            this.Size = new System.Drawing.Size(460, 290);
            this.grpLanguage.ResumeLayout(false);
            this.grpUnit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpLanguage;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.Label lblLanguageNote;
        private System.Windows.Forms.GroupBox grpUnit;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.CheckBox chkAutoUnit;
        private System.Windows.Forms.Button btnSave;
    }
}
