namespace Valneno.UserInterface
{
    partial class UCDoctorInfos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDoctorInfos));
            this.lblId = new System.Windows.Forms.Label();
            this.lblDoctorId = new System.Windows.Forms.Label();
            this.lblLevel = new System.Windows.Forms.Label();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPasswordConfirm = new System.Windows.Forms.Label();
            this.txtPasswordConfirm = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lvDoctors = new System.Windows.Forms.ListView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblNewId = new System.Windows.Forms.Label();
            this.txtNewId = new System.Windows.Forms.TextBox();
            this.lblNewLevel = new System.Windows.Forms.Label();
            this.cmbNewLevel = new System.Windows.Forms.ComboBox();
            this.lblNewLastName = new System.Windows.Forms.Label();
            this.txtNewLastName = new System.Windows.Forms.TextBox();
            this.lblNewFirstName = new System.Windows.Forms.Label();
            this.txtNewFirstName = new System.Windows.Forms.TextBox();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.lblNewPasswordConfirm = new System.Windows.Forms.Label();
            this.txtNewPasswordConfirm = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colLastName = new System.Windows.Forms.ColumnHeader();
            this.colFirstName = new System.Windows.Forms.ColumnHeader();
            this.colLevel = new System.Windows.Forms.ColumnHeader();
            this.grpMyInfo = new System.Windows.Forms.GroupBox();
            this.grpDoctors = new System.Windows.Forms.GroupBox();
            this.grpMyInfo.SuspendLayout();
            this.grpDoctors.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblId
            // 
            resources.ApplyResources(this.lblId, "lblId");
            this.lblId.Location = new System.Drawing.Point(15, 31);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(125, 20);
            // 
            // lblDoctorId
            // 
            this.lblDoctorId.Location = new System.Drawing.Point(145, 28);
            this.lblDoctorId.Name = "lblDoctorId";
            this.lblDoctorId.Size = new System.Drawing.Size(215, 20);
            // 
            // lblLevel
            // 
            resources.ApplyResources(this.lblLevel, "lblLevel");
            this.lblLevel.Location = new System.Drawing.Point(15, 63);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(125, 20);
            // 
            // cmbLevel
            // 
            this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel.Location = new System.Drawing.Point(145, 60);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(215, 21);
            this.cmbLevel.TabIndex = 0;
            // 
            // lblLastName
            // 
            resources.ApplyResources(this.lblLastName, "lblLastName");
            this.lblLastName.Location = new System.Drawing.Point(15, 95);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(125, 20);
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(145, 92);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(215, 20);
            this.txtLastName.TabIndex = 1;
            // 
            // lblFirstName
            // 
            resources.ApplyResources(this.lblFirstName, "lblFirstName");
            this.lblFirstName.Location = new System.Drawing.Point(15, 127);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(125, 20);
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(145, 124);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(215, 20);
            this.txtFirstName.TabIndex = 2;
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Location = new System.Drawing.Point(15, 159);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(125, 20);
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(145, 156);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(215, 20);
            this.txtComment.TabIndex = 3;
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Location = new System.Drawing.Point(15, 191);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(125, 20);
            // 
            // txtPassword
            // 
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(145, 188);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(215, 20);
            this.txtPassword.TabIndex = 4;
            // 
            // lblPasswordConfirm
            // 
            resources.ApplyResources(this.lblPasswordConfirm, "lblPasswordConfirm");
            this.lblPasswordConfirm.Location = new System.Drawing.Point(15, 223);
            this.lblPasswordConfirm.Name = "lblPasswordConfirm";
            this.lblPasswordConfirm.Size = new System.Drawing.Size(125, 20);
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Location = new System.Drawing.Point(145, 220);
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.Size = new System.Drawing.Size(215, 20);
            this.txtPasswordConfirm.TabIndex = 5;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Location = new System.Drawing.Point(145, 260);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 6;
            // 
            // lvDoctors
            // 
            this.lvDoctors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colId, this.colLastName, this.colFirstName, this.colLevel });
            this.lvDoctors.FullRowSelect = true;
            this.lvDoctors.HideSelection = false;
            this.lvDoctors.View = System.Windows.Forms.View.Details;
            this.lvDoctors.Location = new System.Drawing.Point(15, 25);
            this.lvDoctors.Name = "lvDoctors";
            this.lvDoctors.Size = new System.Drawing.Size(430, 190);
            this.lvDoctors.TabIndex = 7;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove.Location = new System.Drawing.Point(15, 222);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 28);
            this.btnRemove.TabIndex = 8;
            // 
            // lblNewId
            // 
            resources.ApplyResources(this.lblNewId, "lblNewId");
            this.lblNewId.Location = new System.Drawing.Point(15, 271);
            this.lblNewId.Name = "lblNewId";
            this.lblNewId.Size = new System.Drawing.Size(125, 20);
            // 
            // txtNewId
            // 
            this.txtNewId.Location = new System.Drawing.Point(145, 268);
            this.txtNewId.Name = "txtNewId";
            this.txtNewId.Size = new System.Drawing.Size(215, 20);
            this.txtNewId.TabIndex = 9;
            // 
            // lblNewLevel
            // 
            resources.ApplyResources(this.lblNewLevel, "lblNewLevel");
            this.lblNewLevel.Location = new System.Drawing.Point(15, 303);
            this.lblNewLevel.Name = "lblNewLevel";
            this.lblNewLevel.Size = new System.Drawing.Size(125, 20);
            // 
            // cmbNewLevel
            // 
            this.cmbNewLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNewLevel.Location = new System.Drawing.Point(145, 300);
            this.cmbNewLevel.Name = "cmbNewLevel";
            this.cmbNewLevel.Size = new System.Drawing.Size(215, 21);
            this.cmbNewLevel.TabIndex = 10;
            // 
            // lblNewLastName
            // 
            resources.ApplyResources(this.lblNewLastName, "lblNewLastName");
            this.lblNewLastName.Location = new System.Drawing.Point(15, 335);
            this.lblNewLastName.Name = "lblNewLastName";
            this.lblNewLastName.Size = new System.Drawing.Size(125, 20);
            // 
            // txtNewLastName
            // 
            this.txtNewLastName.Location = new System.Drawing.Point(145, 332);
            this.txtNewLastName.Name = "txtNewLastName";
            this.txtNewLastName.Size = new System.Drawing.Size(215, 20);
            this.txtNewLastName.TabIndex = 11;
            // 
            // lblNewFirstName
            // 
            resources.ApplyResources(this.lblNewFirstName, "lblNewFirstName");
            this.lblNewFirstName.Location = new System.Drawing.Point(15, 367);
            this.lblNewFirstName.Name = "lblNewFirstName";
            this.lblNewFirstName.Size = new System.Drawing.Size(125, 20);
            // 
            // txtNewFirstName
            // 
            this.txtNewFirstName.Location = new System.Drawing.Point(145, 364);
            this.txtNewFirstName.Name = "txtNewFirstName";
            this.txtNewFirstName.Size = new System.Drawing.Size(215, 20);
            this.txtNewFirstName.TabIndex = 12;
            // 
            // lblNewPassword
            // 
            resources.ApplyResources(this.lblNewPassword, "lblNewPassword");
            this.lblNewPassword.Location = new System.Drawing.Point(15, 399);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(125, 20);
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.PasswordChar = '*';
            this.txtNewPassword.Location = new System.Drawing.Point(145, 396);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(215, 20);
            this.txtNewPassword.TabIndex = 13;
            // 
            // lblNewPasswordConfirm
            // 
            resources.ApplyResources(this.lblNewPasswordConfirm, "lblNewPasswordConfirm");
            this.lblNewPasswordConfirm.Location = new System.Drawing.Point(15, 431);
            this.lblNewPasswordConfirm.Name = "lblNewPasswordConfirm";
            this.lblNewPasswordConfirm.Size = new System.Drawing.Size(125, 20);
            // 
            // txtNewPasswordConfirm
            // 
            this.txtNewPasswordConfirm.PasswordChar = '*';
            this.txtNewPasswordConfirm.Location = new System.Drawing.Point(145, 428);
            this.txtNewPasswordConfirm.Name = "txtNewPasswordConfirm";
            this.txtNewPasswordConfirm.Size = new System.Drawing.Size(215, 20);
            this.txtNewPasswordConfirm.TabIndex = 14;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.Location = new System.Drawing.Point(145, 468);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 28);
            this.btnAdd.TabIndex = 15;
            // 
            // colId
            // 
            resources.ApplyResources(this.colId, "colId");
            this.colId.Width = 110;
            // 
            // colLastName
            // 
            resources.ApplyResources(this.colLastName, "colLastName");
            this.colLastName.Width = 110;
            // 
            // colFirstName
            // 
            resources.ApplyResources(this.colFirstName, "colFirstName");
            this.colFirstName.Width = 110;
            // 
            // colLevel
            // 
            resources.ApplyResources(this.colLevel, "colLevel");
            this.colLevel.Width = 96;
            // 
            // grpMyInfo
            // 
            resources.ApplyResources(this.grpMyInfo, "grpMyInfo");
            this.grpMyInfo.Controls.Add(this.btnSave);
            this.grpMyInfo.Controls.Add(this.txtPasswordConfirm);
            this.grpMyInfo.Controls.Add(this.lblPasswordConfirm);
            this.grpMyInfo.Controls.Add(this.txtPassword);
            this.grpMyInfo.Controls.Add(this.lblPassword);
            this.grpMyInfo.Controls.Add(this.txtComment);
            this.grpMyInfo.Controls.Add(this.lblComment);
            this.grpMyInfo.Controls.Add(this.txtFirstName);
            this.grpMyInfo.Controls.Add(this.lblFirstName);
            this.grpMyInfo.Controls.Add(this.txtLastName);
            this.grpMyInfo.Controls.Add(this.lblLastName);
            this.grpMyInfo.Controls.Add(this.cmbLevel);
            this.grpMyInfo.Controls.Add(this.lblLevel);
            this.grpMyInfo.Controls.Add(this.lblDoctorId);
            this.grpMyInfo.Controls.Add(this.lblId);
            this.grpMyInfo.Location = new System.Drawing.Point(15, 15);
            this.grpMyInfo.Name = "grpMyInfo";
            this.grpMyInfo.Size = new System.Drawing.Size(380, 310);
            this.grpMyInfo.TabStop = false;
            // 
            // grpDoctors
            // 
            resources.ApplyResources(this.grpDoctors, "grpDoctors");
            this.grpDoctors.Controls.Add(this.btnAdd);
            this.grpDoctors.Controls.Add(this.txtNewPasswordConfirm);
            this.grpDoctors.Controls.Add(this.lblNewPasswordConfirm);
            this.grpDoctors.Controls.Add(this.txtNewPassword);
            this.grpDoctors.Controls.Add(this.lblNewPassword);
            this.grpDoctors.Controls.Add(this.txtNewFirstName);
            this.grpDoctors.Controls.Add(this.lblNewFirstName);
            this.grpDoctors.Controls.Add(this.txtNewLastName);
            this.grpDoctors.Controls.Add(this.lblNewLastName);
            this.grpDoctors.Controls.Add(this.cmbNewLevel);
            this.grpDoctors.Controls.Add(this.lblNewLevel);
            this.grpDoctors.Controls.Add(this.txtNewId);
            this.grpDoctors.Controls.Add(this.lblNewId);
            this.grpDoctors.Controls.Add(this.btnRemove);
            this.grpDoctors.Controls.Add(this.lvDoctors);
            this.grpDoctors.Location = new System.Drawing.Point(410, 15);
            this.grpDoctors.Name = "grpDoctors";
            this.grpDoctors.Size = new System.Drawing.Size(460, 510);
            this.grpDoctors.TabStop = false;
            // 
            // UCDoctorInfos
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.grpDoctors);
            this.Controls.Add(this.grpMyInfo);
            this.Name = "UCDoctorInfos";
            this.Size = new System.Drawing.Size(890, 560);
            this.grpMyInfo.ResumeLayout(false);
            this.grpMyInfo.PerformLayout();
            this.grpDoctors.ResumeLayout(false);
            this.grpDoctors.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblDoctorId;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPasswordConfirm;
        private System.Windows.Forms.TextBox txtPasswordConfirm;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListView lvDoctors;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblNewId;
        private System.Windows.Forms.TextBox txtNewId;
        private System.Windows.Forms.Label lblNewLevel;
        private System.Windows.Forms.ComboBox cmbNewLevel;
        private System.Windows.Forms.Label lblNewLastName;
        private System.Windows.Forms.TextBox txtNewLastName;
        private System.Windows.Forms.Label lblNewFirstName;
        private System.Windows.Forms.TextBox txtNewFirstName;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.Label lblNewPasswordConfirm;
        private System.Windows.Forms.TextBox txtNewPasswordConfirm;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colLastName;
        private System.Windows.Forms.ColumnHeader colFirstName;
        private System.Windows.Forms.ColumnHeader colLevel;
        private System.Windows.Forms.GroupBox grpMyInfo;
        private System.Windows.Forms.GroupBox grpDoctors;
    }
}
