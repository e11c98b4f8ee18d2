namespace Valneno.UserInterface
{
    partial class UCPatient
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPatient));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbDiabetesType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpDiabetesConfirmDt = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPatientId = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPatientComment = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpPatientBrithday = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbPatientSex = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPatientFirstName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPatientLastName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPatientSave = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlRangeGraphic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHyperHighLimitUnit = new System.Windows.Forms.Label();
            this.lblHypoLowLimitUnit = new System.Windows.Forms.Label();
            this.lblBefMealUnit = new System.Windows.Forms.Label();
            this.lblAftMealUnit = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudBefMealLow = new System.Windows.Forms.NumericUpDown();
            this.nudHyperHighLimit = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nudBefMealHigh = new System.Windows.Forms.NumericUpDown();
            this.nudHypoLowLimit = new System.Windows.Forms.NumericUpDown();
            this.lblHyperHighLimit = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudAftMealLow = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.nudAftMealHigh = new System.Windows.Forms.NumericUpDown();
            this.btnGluRangeSave = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlTimeGraphic = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnWorkSave = new System.Windows.Forms.Button();
            this.cmbSunday = new System.Windows.Forms.ComboBox();
            this.cmbSaturday = new System.Windows.Forms.ComboBox();
            this.cmbFriday = new System.Windows.Forms.ComboBox();
            this.cmbThursday = new System.Windows.Forms.ComboBox();
            this.cmbWednesday = new System.Windows.Forms.ComboBox();
            this.cmbTuesday = new System.Windows.Forms.ComboBox();
            this.cmbMonday = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnTimeSlotSave = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.dtpNight = new System.Windows.Forms.DateTimePicker();
            this.label18 = new System.Windows.Forms.Label();
            this.dtpAftDinner = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.dtpBefDinner = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.dtpAftLunch = new System.Windows.Forms.DateTimePicker();
            this.label22 = new System.Windows.Forms.Label();
            this.dtpBefLunch = new System.Windows.Forms.DateTimePicker();
            this.label21 = new System.Windows.Forms.Label();
            this.dtpAftBreakfast = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpBefBreakfast = new System.Windows.Forms.DateTimePicker();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lstDeviceIDs = new System.Windows.Forms.ListView();
            this.label24 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAddPatient = new System.Windows.Forms.Button();
            this.pnlReportTitle = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblPatientName = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBefMealLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHyperHighLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBefMealHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHypoLowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAftMealLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAftMealHigh)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlReportTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.ImageList = this.imageList1;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.cmbDiabetesType);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.dtpDiabetesConfirmDt);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtPatientId);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtPatientComment);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.dtpPatientBrithday);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.cmbPatientSex);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtPatientFirstName);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtPatientLastName);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.btnPatientSave);
            this.tabPage1.Name = "tabPage1";
            // 
            // cmbDiabetesType
            // 
            resources.ApplyResources(this.cmbDiabetesType, "cmbDiabetesType");
            this.cmbDiabetesType.BackColor = System.Drawing.Color.White;
            this.cmbDiabetesType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiabetesType.FormattingEnabled = true;
            this.cmbDiabetesType.Name = "cmbDiabetesType";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // dtpDiabetesConfirmDt
            // 
            resources.ApplyResources(this.dtpDiabetesConfirmDt, "dtpDiabetesConfirmDt");
            this.dtpDiabetesConfirmDt.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDiabetesConfirmDt.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpDiabetesConfirmDt.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dtpDiabetesConfirmDt.Name = "dtpDiabetesConfirmDt";
            this.dtpDiabetesConfirmDt.Value = new System.DateTime(1980, 1, 1, 20, 30, 0, 0);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtPatientId
            // 
            resources.ApplyResources(this.txtPatientId, "txtPatientId");
            this.txtPatientId.BackColor = System.Drawing.SystemColors.Info;
            this.txtPatientId.Name = "txtPatientId";
            this.txtPatientId.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtPatientComment
            // 
            resources.ApplyResources(this.txtPatientComment, "txtPatientComment");
            this.txtPatientComment.Name = "txtPatientComment";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // dtpPatientBrithday
            // 
            resources.ApplyResources(this.dtpPatientBrithday, "dtpPatientBrithday");
            this.dtpPatientBrithday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPatientBrithday.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpPatientBrithday.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dtpPatientBrithday.Name = "dtpPatientBrithday";
            this.dtpPatientBrithday.Value = new System.DateTime(1980, 1, 1, 20, 30, 0, 0);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbPatientSex
            // 
            resources.ApplyResources(this.cmbPatientSex, "cmbPatientSex");
            this.cmbPatientSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPatientSex.FormattingEnabled = true;
            this.cmbPatientSex.Name = "cmbPatientSex";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPatientFirstName
            // 
            resources.ApplyResources(this.txtPatientFirstName, "txtPatientFirstName");
            this.txtPatientFirstName.Name = "txtPatientFirstName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtPatientLastName
            // 
            resources.ApplyResources(this.txtPatientLastName, "txtPatientLastName");
            this.txtPatientLastName.Name = "txtPatientLastName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnPatientSave
            // 
            resources.ApplyResources(this.btnPatientSave, "btnPatientSave");
            this.btnPatientSave.Name = "btnPatientSave";
            this.btnPatientSave.UseVisualStyleBackColor = true;
            this.btnPatientSave.Click += new System.EventHandler(this.btnPatientSave_Click);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.pnlRangeGraphic);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Name = "tabPage2";
            // 
            // pnlRangeGraphic
            // 
            resources.ApplyResources(this.pnlRangeGraphic, "pnlRangeGraphic");
            this.pnlRangeGraphic.Name = "pnlRangeGraphic";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblHyperHighLimitUnit);
            this.panel1.Controls.Add(this.lblHypoLowLimitUnit);
            this.panel1.Controls.Add(this.lblBefMealUnit);
            this.panel1.Controls.Add(this.lblAftMealUnit);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.nudBefMealLow);
            this.panel1.Controls.Add(this.nudHyperHighLimit);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.nudBefMealHigh);
            this.panel1.Controls.Add(this.nudHypoLowLimit);
            this.panel1.Controls.Add(this.lblHyperHighLimit);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.nudAftMealLow);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.nudAftMealHigh);
            this.panel1.Controls.Add(this.btnGluRangeSave);
            this.panel1.Name = "panel1";
            // 
            // lblHyperHighLimitUnit
            // 
            resources.ApplyResources(this.lblHyperHighLimitUnit, "lblHyperHighLimitUnit");
            this.lblHyperHighLimitUnit.Name = "lblHyperHighLimitUnit";
            // 
            // lblHypoLowLimitUnit
            // 
            resources.ApplyResources(this.lblHypoLowLimitUnit, "lblHypoLowLimitUnit");
            this.lblHypoLowLimitUnit.Name = "lblHypoLowLimitUnit";
            // 
            // lblBefMealUnit
            // 
            resources.ApplyResources(this.lblBefMealUnit, "lblBefMealUnit");
            this.lblBefMealUnit.Name = "lblBefMealUnit";
            // 
            // lblAftMealUnit
            // 
            resources.ApplyResources(this.lblAftMealUnit, "lblAftMealUnit");
            this.lblAftMealUnit.Name = "lblAftMealUnit";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // nudBefMealLow
            // 
            resources.ApplyResources(this.nudBefMealLow, "nudBefMealLow");
            this.nudBefMealLow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudBefMealLow.Name = "nudBefMealLow";
            // 
            // nudHyperHighLimit
            // 
            resources.ApplyResources(this.nudHyperHighLimit, "nudHyperHighLimit");
            this.nudHyperHighLimit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudHyperHighLimit.Name = "nudHyperHighLimit";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // nudBefMealHigh
            // 
            resources.ApplyResources(this.nudBefMealHigh, "nudBefMealHigh");
            this.nudBefMealHigh.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudBefMealHigh.Name = "nudBefMealHigh";
            // 
            // nudHypoLowLimit
            // 
            resources.ApplyResources(this.nudHypoLowLimit, "nudHypoLowLimit");
            this.nudHypoLowLimit.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudHypoLowLimit.Name = "nudHypoLowLimit";
            // 
            // lblHyperHighLimit
            // 
            resources.ApplyResources(this.lblHyperHighLimit, "lblHyperHighLimit");
            this.lblHyperHighLimit.ForeColor = System.Drawing.Color.Red;
            this.lblHyperHighLimit.Name = "lblHyperHighLimit";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label13.ForeColor = System.Drawing.Color.Green;
            this.label13.Name = "label13";
            // 
            // nudAftMealLow
            // 
            resources.ApplyResources(this.nudAftMealLow, "nudAftMealLow");
            this.nudAftMealLow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudAftMealLow.Name = "nudAftMealLow";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // nudAftMealHigh
            // 
            resources.ApplyResources(this.nudAftMealHigh, "nudAftMealHigh");
            this.nudAftMealHigh.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudAftMealHigh.Name = "nudAftMealHigh";
            // 
            // btnGluRangeSave
            // 
            resources.ApplyResources(this.btnGluRangeSave, "btnGluRangeSave");
            this.btnGluRangeSave.Name = "btnGluRangeSave";
            this.btnGluRangeSave.UseVisualStyleBackColor = true;
            this.btnGluRangeSave.Click += new System.EventHandler(this.btnGluRangeSave_Click);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.pnlTimeGraphic);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Name = "tabPage3";
            // 
            // pnlTimeGraphic
            // 
            resources.ApplyResources(this.pnlTimeGraphic, "pnlTimeGraphic");
            this.pnlTimeGraphic.Name = "pnlTimeGraphic";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Name = "panel3";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btnWorkSave);
            this.groupBox2.Controls.Add(this.cmbSunday);
            this.groupBox2.Controls.Add(this.cmbSaturday);
            this.groupBox2.Controls.Add(this.cmbFriday);
            this.groupBox2.Controls.Add(this.cmbThursday);
            this.groupBox2.Controls.Add(this.cmbWednesday);
            this.groupBox2.Controls.Add(this.cmbTuesday);
            this.groupBox2.Controls.Add(this.cmbMonday);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnWorkSave
            // 
            resources.ApplyResources(this.btnWorkSave, "btnWorkSave");
            this.btnWorkSave.Name = "btnWorkSave";
            this.btnWorkSave.UseVisualStyleBackColor = true;
            this.btnWorkSave.Click += new System.EventHandler(this.btnWorkSave_Click);
            // 
            // cmbSunday
            // 
            resources.ApplyResources(this.cmbSunday, "cmbSunday");
            this.cmbSunday.FormattingEnabled = true;
            this.cmbSunday.Name = "cmbSunday";
            // 
            // cmbSaturday
            // 
            resources.ApplyResources(this.cmbSaturday, "cmbSaturday");
            this.cmbSaturday.FormattingEnabled = true;
            this.cmbSaturday.Name = "cmbSaturday";
            // 
            // cmbFriday
            // 
            resources.ApplyResources(this.cmbFriday, "cmbFriday");
            this.cmbFriday.FormattingEnabled = true;
            this.cmbFriday.Name = "cmbFriday";
            // 
            // cmbThursday
            // 
            resources.ApplyResources(this.cmbThursday, "cmbThursday");
            this.cmbThursday.FormattingEnabled = true;
            this.cmbThursday.Name = "cmbThursday";
            // 
            // cmbWednesday
            // 
            resources.ApplyResources(this.cmbWednesday, "cmbWednesday");
            this.cmbWednesday.FormattingEnabled = true;
            this.cmbWednesday.Name = "cmbWednesday";
            // 
            // cmbTuesday
            // 
            resources.ApplyResources(this.cmbTuesday, "cmbTuesday");
            this.cmbTuesday.FormattingEnabled = true;
            this.cmbTuesday.Name = "cmbTuesday";
            // 
            // cmbMonday
            // 
            resources.ApplyResources(this.cmbMonday, "cmbMonday");
            this.cmbMonday.FormattingEnabled = true;
            this.cmbMonday.Name = "cmbMonday";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.btnTimeSlotSave);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.dtpNight);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.dtpAftDinner);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.dtpBefDinner);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.dtpAftLunch);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.dtpBefLunch);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.dtpAftBreakfast);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.dtpBefBreakfast);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnWorkSave_Click);
            // 
            // btnTimeSlotSave
            // 
            resources.ApplyResources(this.btnTimeSlotSave, "btnTimeSlotSave");
            this.btnTimeSlotSave.Name = "btnTimeSlotSave";
            this.btnTimeSlotSave.UseVisualStyleBackColor = true;
            this.btnTimeSlotSave.Click += new System.EventHandler(this.btnTimeSlotSave_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // dtpNight
            // 
            resources.ApplyResources(this.dtpNight, "dtpNight");
            this.dtpNight.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpNight.Name = "dtpNight";
            this.dtpNight.ShowUpDown = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // dtpAftDinner
            // 
            resources.ApplyResources(this.dtpAftDinner, "dtpAftDinner");
            this.dtpAftDinner.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAftDinner.Name = "dtpAftDinner";
            this.dtpAftDinner.ShowUpDown = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // dtpBefDinner
            // 
            resources.ApplyResources(this.dtpBefDinner, "dtpBefDinner");
            this.dtpBefDinner.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBefDinner.Name = "dtpBefDinner";
            this.dtpBefDinner.ShowUpDown = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // dtpAftLunch
            // 
            resources.ApplyResources(this.dtpAftLunch, "dtpAftLunch");
            this.dtpAftLunch.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAftLunch.Name = "dtpAftLunch";
            this.dtpAftLunch.ShowUpDown = true;
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // dtpBefLunch
            // 
            resources.ApplyResources(this.dtpBefLunch, "dtpBefLunch");
            this.dtpBefLunch.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBefLunch.Name = "dtpBefLunch";
            this.dtpBefLunch.ShowUpDown = true;
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // dtpAftBreakfast
            // 
            resources.ApplyResources(this.dtpAftBreakfast, "dtpAftBreakfast");
            this.dtpAftBreakfast.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAftBreakfast.Name = "dtpAftBreakfast";
            this.dtpAftBreakfast.ShowUpDown = true;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // dtpBefBreakfast
            // 
            resources.ApplyResources(this.dtpBefBreakfast, "dtpBefBreakfast");
            this.dtpBefBreakfast.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBefBreakfast.Name = "dtpBefBreakfast";
            this.dtpBefBreakfast.ShowUpDown = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.lstDeviceIDs);
            this.tabPage4.Controls.Add(this.label24);
            this.tabPage4.Name = "tabPage4";
            // 
            // lstDeviceIDs
            // 
            resources.ApplyResources(this.lstDeviceIDs, "lstDeviceIDs");
            this.lstDeviceIDs.Name = "lstDeviceIDs";
            this.lstDeviceIDs.UseCompatibleStateImageBehavior = false;
            this.lstDeviceIDs.View = System.Windows.Forms.View.List;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "20070405172949109.gif");
            this.imageList1.Images.SetKeyName(1, "20070405172953367.gif");
            this.imageList1.Images.SetKeyName(2, "20070405172954639.gif");
            this.imageList1.Images.SetKeyName(3, "20070405172959800.gif");
            // 
            // btnAddPatient
            // 
            resources.ApplyResources(this.btnAddPatient, "btnAddPatient");
            this.btnAddPatient.Name = "btnAddPatient";
            this.btnAddPatient.UseVisualStyleBackColor = true;
            this.btnAddPatient.Click += new System.EventHandler(this.btnAddPatient_Click);
            // 
            // pnlReportTitle
            // 
            resources.ApplyResources(this.pnlReportTitle, "pnlReportTitle");
            this.pnlReportTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportTitle.Controls.Add(this.btnDelete);
            this.pnlReportTitle.Controls.Add(this.btnAddPatient);
            this.pnlReportTitle.Controls.Add(this.lblPatientName);
            this.pnlReportTitle.Name = "pnlReportTitle";
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblPatientName
            // 
            resources.ApplyResources(this.lblPatientName, "lblPatientName");
            this.lblPatientName.Name = "lblPatientName";
            // 
            // UCPatient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnlReportTitle);
            this.Name = "UCPatient";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBefMealLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHyperHighLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBefMealHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHypoLowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAftMealLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAftMealHigh)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.pnlReportTitle.ResumeLayout(false);
            this.pnlReportTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel pnlReportTitle;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlRangeGraphic;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlTimeGraphic;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ListView lstDeviceIDs;
        private System.Windows.Forms.Label lblPatientName;
        private System.Windows.Forms.Button btnGluRangeSave;
        private System.Windows.Forms.Button btnPatientSave;
        private System.Windows.Forms.Button btnAddPatient;
        private System.Windows.Forms.TextBox txtPatientId;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPatientComment;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpPatientBrithday;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbPatientSex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPatientFirstName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPatientLastName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudBefMealLow;
        private System.Windows.Forms.NumericUpDown nudHyperHighLimit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudBefMealHigh;
        private System.Windows.Forms.NumericUpDown nudHypoLowLimit;
        private System.Windows.Forms.Label lblHyperHighLimit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudAftMealLow;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudAftMealHigh;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnWorkSave;
        private System.Windows.Forms.ComboBox cmbSunday;
        private System.Windows.Forms.ComboBox cmbSaturday;
        private System.Windows.Forms.ComboBox cmbFriday;
        private System.Windows.Forms.ComboBox cmbThursday;
        private System.Windows.Forms.ComboBox cmbWednesday;
        private System.Windows.Forms.ComboBox cmbTuesday;
        private System.Windows.Forms.ComboBox cmbMonday;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnTimeSlotSave;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DateTimePicker dtpNight;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpAftDinner;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DateTimePicker dtpBefDinner;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker dtpAftLunch;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker dtpBefLunch;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.DateTimePicker dtpAftBreakfast;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpBefBreakfast;
        private System.Windows.Forms.Label lblHyperHighLimitUnit;
        private System.Windows.Forms.Label lblHypoLowLimitUnit;
        private System.Windows.Forms.Label lblBefMealUnit;
        private System.Windows.Forms.Label lblAftMealUnit;
        private System.Windows.Forms.DateTimePicker dtpDiabetesConfirmDt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbDiabetesType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button button1;
    }
}
