/*
 * Shows the current patient's glucose readings in five tabs: a logbook grid with a detail and edit
 * panel, a trend chart of single readings, a trend chart of daily before-meal, after-meal and
 * night averages, a set of above/within/below pie charts, and a statistics table. The header combo
 * boxes and date pickers write the chosen range and work-off type into the shared query-time
 * manager. They then ask the current patient to recalculate and call
 * tbCResults_SelectedIndexChanged, which rebuilds only the tab that is showing. Every refresh
 * reads the current patient from PatientManager and converts stored values into the display unit
 * through UnitManager. Three boolean fields stop the combo box and the two pickers from
 * recalculating again while they set each other's values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using JALMELIO.Forms;
using Valneno.UI.Common.PC;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;

namespace Valneno.UserInterface
{
    public partial class UCReports : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        override protected void Dispose( bool disposing )
        {
            // disposing is true only when Dispose() is called directly, not from a finalizer; only
            // then may the managed container be touched.
            if ( disposing )
            {
                // components was created in InitializeComponent and holds imageList1, because that
                // list was constructed with the container.
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            // The base class disposes the child controls as well, including the grids and charts
            // the constructor adds in code.
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCReports));
            this.pnlReportTitle = new System.Windows.Forms.Panel();
            this.btnGetResult = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWorkOff = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.cmbQueryType = new System.Windows.Forms.ComboBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblPatientInfo = new System.Windows.Forms.Label();
            this.tbCResults = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlLogBookDgv = new System.Windows.Forms.Panel();
            this.pnlLogBookInfo = new System.Windows.Forms.Panel();
            this.lblResultTime = new System.Windows.Forms.Label();
            this.chkEnableInCalc = new System.Windows.Forms.CheckBox();
            this.btnLogBookInfoSave = new System.Windows.Forms.Button();
            this.txtLogBookInfo = new System.Windows.Forms.TextBox();
            this.pnlLogBookInfoTop = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlLogBookBttom = new System.Windows.Forms.Panel();
            this.btnManualAdd = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLogBookHighLimitHyper = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lblLogBookLowLimitHypo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlTrendGraphic = new System.Windows.Forms.Panel();
            this.pnlTrendBottom = new System.Windows.Forms.Panel();
            this.chkNight = new System.Windows.Forms.CheckBox();
            this.chkAftMeal = new System.Windows.Forms.CheckBox();
            this.chkBefMeal = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlMealABTrendGraphic = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chkMealABNight = new System.Windows.Forms.CheckBox();
            this.chkMealABAftMeal = new System.Windows.Forms.CheckBox();
            this.chkMealABBefMeal = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pnlTrendPie = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pnlStatistics = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlReportTitle.SuspendLayout();
            this.tbCResults.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlLogBookInfo.SuspendLayout();
            this.pnlLogBookInfoTop.SuspendLayout();
            this.pnlLogBookBttom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.pnlTrendBottom.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlReportTitle
            // 
            resources.ApplyResources(this.pnlReportTitle, "pnlReportTitle");
            this.pnlReportTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlReportTitle.Controls.Add(this.btnGetResult);
            this.pnlReportTitle.Controls.Add(this.label2);
            this.pnlReportTitle.Controls.Add(this.cmbWorkOff);
            this.pnlReportTitle.Controls.Add(this.label10);
            this.pnlReportTitle.Controls.Add(this.dtpEndTime);
            this.pnlReportTitle.Controls.Add(this.label3);
            this.pnlReportTitle.Controls.Add(this.dtpStartTime);
            this.pnlReportTitle.Controls.Add(this.cmbQueryType);
            this.pnlReportTitle.Controls.Add(this.btnExport);
            this.pnlReportTitle.Controls.Add(this.lblPatientInfo);
            this.pnlReportTitle.Name = "pnlReportTitle";
            // 
            // btnGetResult
            // 
            resources.ApplyResources(this.btnGetResult, "btnGetResult");
            this.btnGetResult.Name = "btnGetResult";
            this.btnGetResult.UseVisualStyleBackColor = true;
            this.btnGetResult.Click += new System.EventHandler(this.btnGetResult_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbWorkOff
            // 
            resources.ApplyResources(this.cmbWorkOff, "cmbWorkOff");
            this.cmbWorkOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkOff.FormattingEnabled = true;
            this.cmbWorkOff.Name = "cmbWorkOff";
            this.cmbWorkOff.SelectedIndexChanged += new System.EventHandler(this.cmbWorkOff_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // dtpEndTime
            // 
            resources.ApplyResources(this.dtpEndTime, "dtpEndTime");
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndTime.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpEndTime.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dtpStartTime
            // 
            resources.ApplyResources(this.dtpStartTime, "dtpStartTime");
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartTime.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dtpStartTime.MinDate = new System.DateTime(1800, 1, 1, 0, 0, 0, 0);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            // 
            // cmbQueryType
            // 
            resources.ApplyResources(this.cmbQueryType, "cmbQueryType");
            this.cmbQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQueryType.FormattingEnabled = true;
            this.cmbQueryType.Name = "cmbQueryType";
            this.cmbQueryType.SelectedIndexChanged += new System.EventHandler(this.cmbQueryType_SelectedIndexChanged);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblPatientInfo
            // 
            resources.ApplyResources(this.lblPatientInfo, "lblPatientInfo");
            this.lblPatientInfo.Name = "lblPatientInfo";
            // 
            // tbCResults
            // 
            resources.ApplyResources(this.tbCResults, "tbCResults");
            this.tbCResults.Controls.Add(this.tabPage1);
            this.tbCResults.Controls.Add(this.tabPage3);
            this.tbCResults.Controls.Add(this.tabPage5);
            this.tbCResults.Controls.Add(this.tabPage2);
            this.tbCResults.Controls.Add(this.tabPage4);
            this.tbCResults.ImageList = this.imageList1;
            this.tbCResults.Name = "tbCResults";
            this.tbCResults.SelectedIndex = 0;
            this.tbCResults.SelectedIndexChanged += new System.EventHandler(this.tbCResults_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.pnlLogBookDgv);
            this.tabPage1.Controls.Add(this.pnlLogBookInfo);
            this.tabPage1.Controls.Add(this.pnlLogBookBttom);
            this.tabPage1.Name = "tabPage1";
            // 
            // pnlLogBookDgv
            // 
            resources.ApplyResources(this.pnlLogBookDgv, "pnlLogBookDgv");
            this.pnlLogBookDgv.Name = "pnlLogBookDgv";
            // 
            // pnlLogBookInfo
            // 
            resources.ApplyResources(this.pnlLogBookInfo, "pnlLogBookInfo");
            this.pnlLogBookInfo.Controls.Add(this.lblResultTime);
            this.pnlLogBookInfo.Controls.Add(this.chkEnableInCalc);
            this.pnlLogBookInfo.Controls.Add(this.btnLogBookInfoSave);
            this.pnlLogBookInfo.Controls.Add(this.txtLogBookInfo);
            this.pnlLogBookInfo.Controls.Add(this.pnlLogBookInfoTop);
            this.pnlLogBookInfo.Name = "pnlLogBookInfo";
            // 
            // lblResultTime
            // 
            resources.ApplyResources(this.lblResultTime, "lblResultTime");
            this.lblResultTime.Name = "lblResultTime";
            // 
            // chkEnableInCalc
            // 
            resources.ApplyResources(this.chkEnableInCalc, "chkEnableInCalc");
            this.chkEnableInCalc.Name = "chkEnableInCalc";
            this.chkEnableInCalc.UseVisualStyleBackColor = true;
            this.chkEnableInCalc.CheckedChanged += new System.EventHandler(this.chkEnableInCalc_CheckedChanged);
            // 
            // btnLogBookInfoSave
            // 
            resources.ApplyResources(this.btnLogBookInfoSave, "btnLogBookInfoSave");
            this.btnLogBookInfoSave.Name = "btnLogBookInfoSave";
            this.btnLogBookInfoSave.UseVisualStyleBackColor = true;
            this.btnLogBookInfoSave.Click += new System.EventHandler(this.btnLogBookInfoSave_Click);
            // 
            // txtLogBookInfo
            // 
            resources.ApplyResources(this.txtLogBookInfo, "txtLogBookInfo");
            this.txtLogBookInfo.Name = "txtLogBookInfo";
            // 
            // pnlLogBookInfoTop
            // 
            resources.ApplyResources(this.pnlLogBookInfoTop, "pnlLogBookInfoTop");
            this.pnlLogBookInfoTop.Controls.Add(this.label4);
            this.pnlLogBookInfoTop.Name = "pnlLogBookInfoTop";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pnlLogBookBttom
            // 
            resources.ApplyResources(this.pnlLogBookBttom, "pnlLogBookBttom");
            this.pnlLogBookBttom.Controls.Add(this.btnManualAdd);
            this.pnlLogBookBttom.Controls.Add(this.label17);
            this.pnlLogBookBttom.Controls.Add(this.label7);
            this.pnlLogBookBttom.Controls.Add(this.pictureBox2);
            this.pnlLogBookBttom.Controls.Add(this.pictureBox1);
            this.pnlLogBookBttom.Controls.Add(this.label1);
            this.pnlLogBookBttom.Controls.Add(this.label9);
            this.pnlLogBookBttom.Controls.Add(this.panel2);
            this.pnlLogBookBttom.Controls.Add(this.lblLogBookHighLimitHyper);
            this.pnlLogBookBttom.Controls.Add(this.panel1);
            this.pnlLogBookBttom.Controls.Add(this.label8);
            this.pnlLogBookBttom.Controls.Add(this.lblLogBookLowLimitHypo);
            this.pnlLogBookBttom.Controls.Add(this.label5);
            this.pnlLogBookBttom.Name = "pnlLogBookBttom";
            // 
            // btnManualAdd
            // 
            resources.ApplyResources(this.btnManualAdd, "btnManualAdd");
            this.btnManualAdd.Name = "btnManualAdd";
            this.btnManualAdd.UseVisualStyleBackColor = true;
            this.btnManualAdd.Click += new System.EventHandler(this.btnManualAdd_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Red;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Name = "panel2";
            // 
            // lblLogBookHighLimitHyper
            // 
            resources.ApplyResources(this.lblLogBookHighLimitHyper, "lblLogBookHighLimitHyper");
            this.lblLogBookHighLimitHyper.Name = "lblLogBookHighLimitHyper";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Green;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Name = "panel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblLogBookLowLimitHypo
            // 
            resources.ApplyResources(this.lblLogBookLowLimitHypo, "lblLogBookLowLimitHypo");
            this.lblLogBookLowLimitHypo.Name = "lblLogBookLowLimitHypo";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.pnlTrendGraphic);
            this.tabPage3.Controls.Add(this.pnlTrendBottom);
            this.tabPage3.Name = "tabPage3";
            // 
            // pnlTrendGraphic
            // 
            resources.ApplyResources(this.pnlTrendGraphic, "pnlTrendGraphic");
            this.pnlTrendGraphic.Name = "pnlTrendGraphic";
            // 
            // pnlTrendBottom
            // 
            resources.ApplyResources(this.pnlTrendBottom, "pnlTrendBottom");
            this.pnlTrendBottom.Controls.Add(this.chkNight);
            this.pnlTrendBottom.Controls.Add(this.chkAftMeal);
            this.pnlTrendBottom.Controls.Add(this.chkBefMeal);
            this.pnlTrendBottom.Controls.Add(this.label6);
            this.pnlTrendBottom.Controls.Add(this.panel5);
            this.pnlTrendBottom.Controls.Add(this.label11);
            this.pnlTrendBottom.Controls.Add(this.panel3);
            this.pnlTrendBottom.Controls.Add(this.panel4);
            this.pnlTrendBottom.Controls.Add(this.label12);
            this.pnlTrendBottom.Controls.Add(this.label14);
            this.pnlTrendBottom.Name = "pnlTrendBottom";
            // 
            // chkNight
            // 
            resources.ApplyResources(this.chkNight, "chkNight");
            this.chkNight.Checked = true;
            this.chkNight.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNight.Name = "chkNight";
            this.chkNight.UseVisualStyleBackColor = true;
            this.chkNight.CheckedChanged += new System.EventHandler(this.chkNight_CheckedChanged);
            // 
            // chkAftMeal
            // 
            resources.ApplyResources(this.chkAftMeal, "chkAftMeal");
            this.chkAftMeal.Checked = true;
            this.chkAftMeal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAftMeal.Name = "chkAftMeal";
            this.chkAftMeal.UseVisualStyleBackColor = true;
            this.chkAftMeal.CheckedChanged += new System.EventHandler(this.chkAftMeal_CheckedChanged);
            // 
            // chkBefMeal
            // 
            resources.ApplyResources(this.chkBefMeal, "chkBefMeal");
            this.chkBefMeal.Checked = true;
            this.chkBefMeal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBefMeal.Name = "chkBefMeal";
            this.chkBefMeal.UseVisualStyleBackColor = true;
            this.chkBefMeal.CheckedChanged += new System.EventHandler(this.chkBefMeal_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.Blue;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Name = "panel5";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Green;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.Yellow;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Name = "panel4";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.BackColor = System.Drawing.Color.Transparent;
            this.tabPage5.Controls.Add(this.pnlMealABTrendGraphic);
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Name = "tabPage5";
            // 
            // pnlMealABTrendGraphic
            // 
            resources.ApplyResources(this.pnlMealABTrendGraphic, "pnlMealABTrendGraphic");
            this.pnlMealABTrendGraphic.BackColor = System.Drawing.Color.Transparent;
            this.pnlMealABTrendGraphic.Name = "pnlMealABTrendGraphic";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this.chkMealABNight);
            this.panel6.Controls.Add(this.chkMealABAftMeal);
            this.panel6.Controls.Add(this.chkMealABBefMeal);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.panel11);
            this.panel6.Controls.Add(this.label19);
            this.panel6.Controls.Add(this.panel12);
            this.panel6.Controls.Add(this.panel13);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Name = "panel6";
            // 
            // chkMealABNight
            // 
            resources.ApplyResources(this.chkMealABNight, "chkMealABNight");
            this.chkMealABNight.Name = "chkMealABNight";
            this.chkMealABNight.UseVisualStyleBackColor = true;
            this.chkMealABNight.CheckedChanged += new System.EventHandler(this.chkMealABNight_CheckedChanged);
            // 
            // chkMealABAftMeal
            // 
            resources.ApplyResources(this.chkMealABAftMeal, "chkMealABAftMeal");
            this.chkMealABAftMeal.Checked = true;
            this.chkMealABAftMeal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMealABAftMeal.ForeColor = System.Drawing.Color.Orchid;
            this.chkMealABAftMeal.Name = "chkMealABAftMeal";
            this.chkMealABAftMeal.UseVisualStyleBackColor = true;
            this.chkMealABAftMeal.CheckedChanged += new System.EventHandler(this.chkMealABAftMeal_CheckedChanged);
            // 
            // chkMealABBefMeal
            // 
            resources.ApplyResources(this.chkMealABBefMeal, "chkMealABBefMeal");
            this.chkMealABBefMeal.Checked = true;
            this.chkMealABBefMeal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMealABBefMeal.ForeColor = System.Drawing.Color.Red;
            this.chkMealABBefMeal.Name = "chkMealABBefMeal";
            this.chkMealABBefMeal.UseVisualStyleBackColor = true;
            this.chkMealABBefMeal.CheckedChanged += new System.EventHandler(this.chkMealABBefMeal_CheckedChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.Color.Blue;
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel11.Name = "panel11";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackColor = System.Drawing.Color.Green;
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel12.Name = "panel12";
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BackColor = System.Drawing.Color.Yellow;
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel13.Name = "panel13";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.pnlTrendPie);
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Name = "tabPage2";
            // 
            // pnlTrendPie
            // 
            resources.ApplyResources(this.pnlTrendPie, "pnlTrendPie");
            this.pnlTrendPie.Name = "pnlTrendPie";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.label13);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.label15);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Name = "panel7";
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.Orchid;
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel8.Name = "panel8";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.Color.DodgerBlue;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Name = "panel9";
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackColor = System.Drawing.Color.Yellow;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel10.Name = "panel10";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.pnlStatistics);
            this.tabPage4.Name = "tabPage4";
            // 
            // pnlStatistics
            // 
            resources.ApplyResources(this.pnlStatistics, "pnlStatistics");
            this.pnlStatistics.Name = "pnlStatistics";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "20070405173116717.gif");
            this.imageList1.Images.SetKeyName(1, "20070405173117401.gif");
            this.imageList1.Images.SetKeyName(2, "20070405173037563.gif");
            this.imageList1.Images.SetKeyName(3, "20070405173044253.gif");
            // 
            // UCReports
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbCResults);
            this.Controls.Add(this.pnlReportTitle);
            this.Name = "UCReports";
            this.pnlReportTitle.ResumeLayout(false);
            this.pnlReportTitle.PerformLayout();
            this.tbCResults.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlLogBookInfo.ResumeLayout(false);
            this.pnlLogBookInfo.PerformLayout();
            this.pnlLogBookInfoTop.ResumeLayout(false);
            this.pnlLogBookBttom.ResumeLayout(false);
            this.pnlLogBookBttom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.pnlTrendBottom.ResumeLayout(false);
            this.pnlTrendBottom.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Panel pnlReportTitle;
        private TabControl tbCResults;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private ImageList imageList1;
        private Label lblPatientInfo;
        private Button btnExport;
        private Label label2;
        private ComboBox cmbQueryType;
        private Label label3;
        private DateTimePicker dtpStartTime;
        private Panel pnlLogBookBttom;
        private Panel pnlLogBookInfo;
        private DateTimePicker dtpEndTime;
        private Panel pnlLogBookInfoTop;
        private Label label4;
        private Label label5;
        private Label lblLogBookLowLimitHypo;
        private Panel panel1;
        private Panel panel2;
        private Label lblLogBookHighLimitHyper;
        private Label label8;
        private Label label9;
        private TextBox txtLogBookInfo;
        private Button btnLogBookInfoSave;
        private Label label10;
        private ComboBox cmbWorkOff;
        private Panel pnlTrendBottom;
        private Panel panel3;
        private Panel panel4;
        private Label label12;
        private Label label14;
        private Panel panel5;
        private Label label11;
        private Panel pnlStatistics;
        private TabPage tabPage2;
        private Panel pnlTrendGraphic;
        private Panel pnlTrendPie;
        private Panel panel7;
        private Panel panel8;
        private Label label13;
        private Panel panel9;
        private Panel panel10;
        private Label label15;
        private Label label16;
        private Panel pnlLogBookDgv;
        /// <summary>
        /// The logbook and statistics columns below are created in code by InitialDgvLogBook and
        /// InitialDgvStatistics, not by the designer. Their Index values are used to address cells,
        /// so each column must be added to its grid before any row is filled.
        /// </summary>
        private DataGridViewTextBoxColumn _clogDT;
        private DataGridViewTextImageColumn _clogBefBreakfast;
        private DataGridViewTextImageColumn _clogAftBreakfast;
        private DataGridViewTextImageColumn _clogBefLunch;
        private DataGridViewTextImageColumn _clogAftLunch;
        private DataGridViewTextImageColumn _clogBefDinner;
        private DataGridViewTextImageColumn _clogAftDinner;
        private DataGridViewTextImageColumn _clogNight;
        /// <summary>
        /// The three chart controls are created in the constructor and docked into their designer
        /// panels. The trend and meal-average charts keep one GraphPane that is cleared and
        /// refilled; the pie chart gets a fresh set of panes on each refresh.
        /// </summary>
        private ZedGraphControl _graphicTrend;
        private Label label1;
        private ZedGraphControl _graphicMealABTrend;
        private ZedGraphControl _graphicPie;
        private DataGridViewTextBoxColumn _cstatisticsName;
        private DataGridViewTextBoxColumn _cstatisticsBefBreakfast;
        private DataGridViewTextBoxColumn _cstatisticsAftBreakfast;
        private DataGridViewTextBoxColumn _cstatisticsBefLunch;
        private DataGridViewTextBoxColumn _cstatisticsAftLunch;
        private DataGridViewTextBoxColumn _cstatisticsBefDinner;
        private DataGridViewTextBoxColumn _cstatisticsAftDinner;
        private DataGridViewTextBoxColumn _cstatisticsNight;
        private DataGridViewTextBoxColumn _cstatisticsTotal;
        private CheckBox chkEnableInCalc;
        private Label lblResultTime;
        private Button btnGetResult;
        private Label label6;
        private CheckBox chkNight;
        private CheckBox chkAftMeal;
        private CheckBox chkBefMeal;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label17;
        private Label label7;
        private Button btnManualAdd;
        private TabPage tabPage5;
        private Panel pnlMealABTrendGraphic;
        private Panel panel6;
        private CheckBox chkMealABNight;
        private CheckBox chkMealABAftMeal;
        private CheckBox chkMealABBefMeal;
        private Label label18;
        private Panel panel11;
        private Label label19;
        private Panel panel12;
        private Panel panel13;
        private Label label20;
        private Label label21;

        /// <summary>
        /// The unit singleton supplies ShowUnit and AutoUnit, which decide the display unit, and
        /// FuncGetShowValue, which converts stored values into it. Comparisons against patient
        /// limits are done on the stored values, and only the displayed text is converted.
        /// </summary>
        private UnitManager _unitManager = UnitManager.GetInstance();
        /// <summary>
        /// Shared holder for the query type, start and end date and work-off type. The header
        /// handlers write into it before they ask the current patient to recalculate.
        /// </summary>
        private QueryTimeManager _queryTimeManager = QueryTimeManager.GetInstance();

        /// <summary>
        /// Built here rather than by the designer: InitialDgvLogBook adds its columns and the
        /// constructor docks it into pnlLogBookDgv.
        /// </summary>
        private DataGridView _dgvLogBook = new DataGridView();

        /// <summary>
        /// High readings get this colour as text colour and low readings get _logbookLowColor.
        /// Readings excluded from calculation get _logbookUnEnableColor as cell background instead,
        /// and that case takes precedence over high and low.
        /// </summary>
        private Color _logbookHighColor = Color.Red;
        private Color _logbookLowColor = Color.Green;
        private Color _logbookUnEnableColor = Color.Gray;

        /// <summary>
        /// Band colours for the single-reading trend chart: the before-meal range alone, the
        /// after-meal range alone, and the part where both ranges overlap. The designer legend
        /// panels on the trend tab use the same three colours.
        /// </summary>
        private Color _graphicTrendBefMealColor = Color.Yellow;
        private Color _graphicTrendAftMealColor = Color.Green;
        private Color _graphicTrendOverlapColor = Color.Blue;

        private Color _graphicMealABTrendBefMealColor = Color.Yellow;
        private Color _graphicMealABTrendAftMealColor = Color.Green;
        private Color _graphicMealABTrendOverlapColor = Color.Blue;

        /// <summary>
        /// Pie slice colours. The designer legend panels on the pie tab use the same three colours.
        /// The null colour fills the single slice drawn for a time slot with no readings at all.
        /// </summary>
        private Color _graphicPieBelowColor = Color.Yellow;
        private Color _graphicPieWithinColor = Color.DodgerBlue;
        private Color _graphicPieAboveColor = Color.Orchid;
        private Color _graphicPieNullColor = Color.Gray;

        /// <summary>
        /// Built here and filled by RefreshStatistics with eight fixed rows; docked into
        /// pnlStatistics by the constructor.
        /// </summary>
        private DataGridView _dgvStatistics = new DataGridView();

        /// <summary>
        /// True while cmbQueryType_SelectedIndexChanged writes preset dates into both pickers. The
        /// picker handlers then return early, so a preset triggers one recalculation instead of one
        /// for each date it sets.
        /// </summary>
        private bool isQueryTypeChange = false;
        /// <summary>
        /// startChanging is set while the start picker's handler runs and endChanging while the end
        /// picker's handler runs. When one handler moves the other picker to keep the range valid,
        /// the other handler sees the flag and returns at once.
        /// </summary>
        private bool startChanging = false;
        private bool endChanging = false;

        /// <summary>
        /// Order matters: the grids and charts must exist before the two SelectedIndex assignments
        /// at the end. Those assignments fire the combo box handlers, which recalculate the patient
        /// and refresh the visible tab through these controls.
        /// </summary>
        public UCReports()
        {
            // Creates and lays out the designer controls, including the panels that the grids and
            // charts are docked into below.
            InitializeComponent();

            // Columns are added before docking, so the column header height auto-sizes against
            // headers that already exist.
            InitialDgvLogBook();

            _dgvLogBook.Dock = DockStyle.Fill;
            this._dgvLogBook.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            pnlLogBookDgv.Controls.Add(_dgvLogBook);

            // The Y and X titles set here are placeholders: CreateTrend rewrites both, adding the
            // display unit to the Y title, on each refresh.
            _graphicTrend = new ZedGraphControl();
            _graphicTrend.Dock = DockStyle.Fill;
            _graphicTrend.BackColor = Color.Transparent;
            GraphPane pane = this._graphicTrend.GraphPane;
            pane.Legend.IsVisible = false;
            pane.Title.IsVisible = false;
            pane.YAxis.Title.Text = SUserInterface.GlucoseValue;
            pane.XAxis.Title.Text = SUserInterface.DateYMD + " " + SUserInterface.Z1GraphDateTitle;
            // The same menu-trimming handler pattern is used for the meal-average chart; the pie
            // chart keeps the library's default menu.
            this._graphicTrend.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(graphicTrend_ContextMenuBuilder);
            pnlTrendGraphic.Controls.Add(_graphicTrend);


            _graphicMealABTrend = new ZedGraphControl();
            _graphicMealABTrend.Dock = DockStyle.Fill;
            _graphicMealABTrend.BackColor = Color.Transparent;
            GraphPane panemealAB = this._graphicMealABTrend.GraphPane;
            panemealAB.Legend.IsVisible = false;
            panemealAB.Title.IsVisible = false;
            panemealAB.YAxis.Title.Text = SUserInterface.MealABAverage;
            panemealAB.XAxis.Title.Text = SUserInterface.DateYMD + " " + SUserInterface.Z1GraphDateTitle;
            this._graphicMealABTrend.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(graphicMealABTrend_ContextMenuBuilder);
            pnlMealABTrendGraphic.Controls.Add(_graphicMealABTrend);

            // Only the legend and title of the default pane are hidden here. RefreshPieInfo clears
            // the pane list and adds its own eight panes.
            _graphicPie = new ZedGraphControl();
            _graphicPie.Dock = DockStyle.Fill;
            _graphicPie.BackColor = Color.Transparent;
            GraphPane panePie = this._graphicPie.GraphPane;
            panePie.Legend.IsVisible = false;
            panePie.Title.IsVisible = false;
            pnlTrendPie.Controls.Add(_graphicPie);

            // Statistics columns are added before the grid is docked, just as for the logbook
            // grid.
            InitialDgvStatistics();

            _dgvStatistics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            
            _dgvStatistics.Dock = DockStyle.Fill;
            pnlStatistics.Controls.Add(_dgvStatistics);

            // The item texts come from the combo helper types. The handlers later turn the
            // selected text back into an enum with ReParse, so the list must hold exactly those
            // strings.
            cmbQueryType.Items.AddRange(ComboxQueryType.name);
            cmbWorkOff.Items.AddRange(ComboxeWorkOffType.name);

            // Moving from no selection to index 0 raises SelectedIndexChanged, which applies the
            // first query type and work-off type and runs the first calculation and refresh.
            cmbQueryType.SelectedIndex = 0;
            cmbWorkOff.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds eight columns: a date column followed by seven time-slot columns of a
        /// text-and-image type, so a cell can show a reading and an icon together. All columns are
        /// read-only and not sortable. RefreshLogbook leaves the date cell empty on every row after
        /// the first of a day, so the rows only make sense in the order they were added.
        /// </summary>
        private void InitialDgvLogBook()
        {
            _clogDT = new DataGridViewTextBoxColumn();
            _clogDT.ReadOnly = true;
            _clogDT.DefaultCellStyle.BackColor = Color.White;
            _clogDT.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogDT.Width = 90;
            _clogDT.HeaderText = string.Empty;

            _clogBefBreakfast = new DataGridViewTextImageColumn();
            _clogBefBreakfast.ReadOnly = true;
            _clogBefBreakfast.DefaultCellStyle.BackColor = Color.White;
            _clogBefBreakfast.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogBefBreakfast.Width = 105;
            _clogBefBreakfast.HeaderText = SUserInterface.BefBreakfast;

            _clogAftBreakfast = new DataGridViewTextImageColumn();
            _clogAftBreakfast.ReadOnly = true;
            _clogAftBreakfast.DefaultCellStyle.BackColor = Color.White;
            _clogAftBreakfast.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogAftBreakfast.Width = 100;
            _clogAftBreakfast.HeaderText = SUserInterface.AftBreakfast;

            _clogBefLunch = new DataGridViewTextImageColumn();
            _clogBefLunch.ReadOnly = true;
            _clogBefLunch.DefaultCellStyle.BackColor = Color.White;
            _clogBefLunch.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogBefLunch.Width = 100;
            _clogBefLunch.HeaderText = SUserInterface.BefLunch;

            _clogAftLunch = new DataGridViewTextImageColumn();
            _clogAftLunch.ReadOnly = true;
            _clogAftLunch.DefaultCellStyle.BackColor = Color.White;
            _clogAftLunch.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogAftLunch.Width = 100;
            _clogAftLunch.HeaderText = SUserInterface.AftLunch;

            _clogBefDinner = new DataGridViewTextImageColumn();
            _clogBefDinner.ReadOnly = true;
            _clogBefDinner.DefaultCellStyle.BackColor = Color.White;
            _clogBefDinner.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogBefDinner.Width = 100;
            _clogBefDinner.HeaderText = SUserInterface.BefDinner;

            _clogAftDinner = new DataGridViewTextImageColumn();
            _clogAftDinner.ReadOnly = true;
            _clogAftDinner.DefaultCellStyle.BackColor = Color.White;
            _clogAftDinner.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogAftDinner.Width = 100;
            _clogAftDinner.HeaderText = SUserInterface.AftDinner;

            _clogNight = new DataGridViewTextImageColumn();
            _clogNight.ReadOnly = true;
            _clogNight.DefaultCellStyle.BackColor = Color.White;
            _clogNight.SortMode = DataGridViewColumnSortMode.NotSortable;
            _clogNight.Width = 100;
            _clogNight.HeaderText = SUserInterface.Night;

            // With no row headers and no resizing, the fixed widths above define the layout.
            _dgvLogBook.RowHeadersVisible = false;
            _dgvLogBook.AllowUserToResizeColumns = false;
            _dgvLogBook.AllowUserToResizeRows = false;

            _dgvLogBook.Columns.Add(_clogDT);
            _dgvLogBook.Columns.Add(_clogBefBreakfast);
            _dgvLogBook.Columns.Add(_clogAftBreakfast);
            _dgvLogBook.Columns.Add(_clogBefLunch);
            _dgvLogBook.Columns.Add(_clogAftLunch);
            _dgvLogBook.Columns.Add(_clogBefDinner);
            _dgvLogBook.Columns.Add(_clogAftDinner);
            _dgvLogBook.Columns.Add(_clogNight);

            // A click on a cell loads the reading stored in that cell's Tag into the detail panel.
            _dgvLogBook.CellClick += new DataGridViewCellEventHandler(DgvLogBook_CellClick);
        }

        /// <summary>
        /// The statistics grid has a name column, a Total column, then the same seven time-slot
        /// columns. Cells are addressed through each column's Index, so the Add order below decides
        /// only where each column appears.
        /// </summary>
        private void InitialDgvStatistics()
        {
            _cstatisticsName = new DataGridViewTextBoxColumn();
            _cstatisticsName.ReadOnly = true;
            _cstatisticsName.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsName.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsName.Width = 160;
            _cstatisticsName.HeaderText = "  ";

            _cstatisticsTotal = new DataGridViewTextBoxColumn();
            _cstatisticsTotal.ReadOnly = true;
            _cstatisticsTotal.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsTotal.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsTotal.Width = 100;
            _cstatisticsTotal.HeaderText = SUserInterface.Total;

            _cstatisticsBefBreakfast = new DataGridViewTextBoxColumn();
            _cstatisticsBefBreakfast.ReadOnly = true;
            _cstatisticsBefBreakfast.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsBefBreakfast.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsBefBreakfast.Width = 105;
            _cstatisticsBefBreakfast.HeaderText = SUserInterface.BefBreakfast;

            _cstatisticsAftBreakfast = new DataGridViewTextBoxColumn();
            _cstatisticsAftBreakfast.ReadOnly = true;
            _cstatisticsAftBreakfast.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsAftBreakfast.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsAftBreakfast.Width = 100;
            _cstatisticsAftBreakfast.HeaderText = SUserInterface.AftBreakfast;

            _cstatisticsBefLunch = new DataGridViewTextBoxColumn();
            _cstatisticsBefLunch.ReadOnly = true;
            _cstatisticsBefLunch.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsBefLunch.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsBefLunch.Width = 100;
            _cstatisticsBefLunch.HeaderText = SUserInterface.BefLunch;

            _cstatisticsAftLunch = new DataGridViewTextBoxColumn();
            _cstatisticsAftLunch.ReadOnly = true;
            _cstatisticsAftLunch.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsAftLunch.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsAftLunch.Width = 100;
            _cstatisticsAftLunch.HeaderText = SUserInterface.AftLunch;

            _cstatisticsBefDinner = new DataGridViewTextBoxColumn();
            _cstatisticsBefDinner.ReadOnly = true;
            _cstatisticsBefDinner.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsBefDinner.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsBefDinner.Width = 100;
            _cstatisticsBefDinner.HeaderText = SUserInterface.BefDinner;

            _cstatisticsAftDinner = new DataGridViewTextBoxColumn();
            _cstatisticsAftDinner.ReadOnly = true;
            _cstatisticsAftDinner.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsAftDinner.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsAftDinner.Width = 100;
            _cstatisticsAftDinner.HeaderText = SUserInterface.AftDinner;

            _cstatisticsNight = new DataGridViewTextBoxColumn();
            _cstatisticsNight.ReadOnly = true;
            _cstatisticsNight.DefaultCellStyle.BackColor = SystemColors.Info;
            _cstatisticsNight.SortMode = DataGridViewColumnSortMode.NotSortable;
            _cstatisticsNight.Width = 100;
            _cstatisticsNight.HeaderText = SUserInterface.Night;

            _dgvStatistics.Columns.Add(_cstatisticsName);
            _dgvStatistics.Columns.Add(_cstatisticsTotal);
            _dgvStatistics.Columns.Add(_cstatisticsBefBreakfast);
            _dgvStatistics.Columns.Add(_cstatisticsAftBreakfast);
            _dgvStatistics.Columns.Add(_cstatisticsBefLunch);
            _dgvStatistics.Columns.Add(_cstatisticsAftLunch);
            _dgvStatistics.Columns.Add(_cstatisticsBefDinner);
            _dgvStatistics.Columns.Add(_cstatisticsAftDinner);
            _dgvStatistics.Columns.Add(_cstatisticsNight);
        }

        /// <summary>
        /// Public so the header handlers can call it with null arguments to refresh the tab that is
        /// showing after a recalculation. The case numbers follow the order the designer adds the
        /// pages to tbCResults (tabPage1, tabPage3, tabPage5, tabPage2, tabPage4), so index 1 is
        /// the trend page, 2 the meal-average page, 3 the pie page and 4 the statistics page. With
        /// no current patient nothing is refreshed and the name label keeps its old text.
        /// </summary>
        public void tbCResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            if (patient != null)
            {
                lblPatientInfo.Text = patient.LastName + " " + patient.FirstName;
                switch (tbCResults.SelectedIndex)
                {
                    case 0:
                        RefreshLogbook();
                        break;
                    case 1:
                        RefreshTrend();
                        break;
                    case 2:
                        RefreshMealABAveTrend();
                        break;
                    case 3:
                        RefreshPieInfo();
                        break;
                    case 4:
                        RefreshStatistics();
                        break;
                }
            }
        }

        /// <summary>
        /// Connects a grid click to the detail panel. The clicked cell's Tag holds the
        /// PatientResult that RefreshLogbook stored there. The date column and empty slots have no
        /// Tag, so clicking them clears the comment box and the checkbox and drops the selection.
        /// </summary>
        private void DgvLogBook_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An index of -1 means a header was clicked, which has no cell to read.
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }

                DataGridViewRow dr = _dgvLogBook.Rows[e.RowIndex];
                object tag = dr.Cells[e.ColumnIndex].Tag;
                if (tag != null && tag is PatientResult)
                {
                    PatientResult pr = tag as PatientResult;
                    this.lblResultTime.Text = pr.MeasureDT.ToString();
                    // The panel's Tag is the single record of which reading is selected;
                    // btnLogBookInfoSave_Click reads it back from here.
                    this.pnlLogBookInfo.Tag = pr;
                    this.txtLogBookInfo.Text = pr.Comment;
                    this.chkEnableInCalc.Checked = pr.EnableInCalc;
                }
                else
                {
                    this.pnlLogBookInfo.Tag = null;
                    this.txtLogBookInfo.Clear();
                    this.chkEnableInCalc.Checked = false;
                }
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError(ee.Message);
            }
        }

        /// <summary>
        /// Copies the checkbox and the trimmed comment onto the selected reading and stores it
        /// under a section name built from the patient id. For a patient with Id 12 that name is
        /// "PatientResult12". It then recalculates the patient and rebuilds the grid. The rebuild
        /// clears the detail panel, so the user has to click the cell again to see the saved
        /// values.
        /// </summary>
        private void btnLogBookInfoSave_Click(object sender, EventArgs e)
        {

            try
            {
                Patient patient = PatientManager.GetInstance().CurPatient;
                // Saving needs a current patient with logbook results and a reading selected
                // through a cell click; otherwise the click does nothing.
                if (patient != null && patient.PatientResultManager != null && patient.PatientResultManager.LogbookResult != null && this.pnlLogBookInfo.Tag != null && this.pnlLogBookInfo.Tag is PatientResult)
                {
                    PatientResult pr = this.pnlLogBookInfo.Tag as PatientResult;

                    pr.EnableInCalc = this.chkEnableInCalc.Checked;
                    pr.Comment = this.txtLogBookInfo.Text.Trim();

                    string storeSection = "PatientResult" + patient.Id;
                    pr.FuncRefreshDB(storeSection);
                    // Recalculation comes after the reading is changed, so a changed EnableInCalc
                    // value is taken into account before the logbook, charts and statistics are
                    // rebuilt.
                    patient.FuncCalcute();
                    this.RefreshLogbook();
                }
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError(ee.Message);
            }
        }

        private void chkEnableInCalc_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 刷新日志本
        /// </summary>
        public void RefreshLogbook()
        {
            // Fills the grid with one row per logbook line. Each line carries up to seven
            // readings, one per time slot, and any slot may be null, which leaves its cell empty.
            Patient patient = PatientManager.GetInstance().CurPatient;

            // The display unit is ShowUnit unless AutoUnit is set, in which case the unit reported
            // by the runtime singleton is used. Every refresh method in this control resolves the
            // unit this way.
            string unit = _unitManager.ShowUnit;
            if (_unitManager.AutoUnit)
            {
                unit = Runtimer.GetInstance().Unit;
            }
            // Holds the date text of the previous row, so the date is written only on the first
            // row of each day. For two lines on the same day, the second row's date cell stays
            // empty.
            string dtString = String.Empty;
            if (patient != null
                && patient.PatientResultManager != null
                && patient.PatientResultManager.LogbookResult != null)
            {
                // The limit labels show the patient's hyper and hypo thresholds converted into the
                // display unit, with ">" and "<" in front and the unit text after.
                lblLogBookHighLimitHyper.Text = ">" + _unitManager.FuncGetShowValue(patient.PatientCustomCondition.HyperglycemiaHigh, unit) + unit;
                lblLogBookLowLimitHypo.Text = "<" + _unitManager.FuncGetShowValue(patient.PatientCustomCondition.HypoglycemiaLow, unit) + unit;

                LogbookResult logbookResult = patient.PatientResultManager.LogbookResult;
                // Rows are rebuilt from scratch on every refresh, which also drops the grid's
                // current cell selection and the selected reading.
                _dgvLogBook.Rows.Clear();
                // The selection is cleared together with the rows, because the old Tag would point
                // at a reading that no longer has a cell.
                this.pnlLogBookInfo.Tag = null;
                this.lblResultTime.Text = String.Empty;
                this.txtLogBookInfo.Clear();
                this.chkEnableInCalc.Checked = false;
                // Rows appear in the order of lstLogbookLine, and the date-grouping above assumes
                // that lines of the same day are next to each other.
                for (int i = 0; i < logbookResult.lstLogbookLine.Count; i++)
                {
                    LogbookLine logLine = logbookResult.lstLogbookLine[i];

                    DataGridViewRow dr = new DataGridViewRow();
                    // CreateCells gives the row one cell per grid column, which is why cells can
                    // be addressed through each column's Index.
                    dr.CreateCells(_dgvLogBook);
                    // Only the date part is compared, so two lines at different times on one day
                    // share a single date label.
                    if (dtString != logLine.Dt.Date.ToShortDateString())
                    {
                        dr.Cells[_clogDT.Index].Value = logLine.Dt.Date.ToShortDateString();
                    }
                    dtString = logLine.Dt.Date.ToShortDateString();

                    // Each slot block below follows the same rules. The value is converted to the
                    // display unit, the reading goes into Tag for the click handler, and the icon
                    // shows manual-with-comment, manual, comment, or nothing, checked in that
                    // order.
                    if (logLine.BefBreakfast != null)
                    {
                        dr.Cells[_clogBefBreakfast.Index].Value = _unitManager.FuncGetShowValue(logLine.BefBreakfast.BloodSugar, unit);
                        dr.Cells[_clogBefBreakfast.Index].Tag = logLine.BefBreakfast;
                        if (logLine.BefBreakfast.IsManualAdd && !string.IsNullOrEmpty(logLine.BefBreakfast.Comment))
                        {
                            (dr.Cells[_clogBefBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.BefBreakfast.IsManualAdd)
                        {
                            (dr.Cells[_clogBefBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.BefBreakfast.Comment))
                        {
                            (dr.Cells[_clogBefBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogBefBreakfast.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        // Precedence: a reading excluded from calculation gets a grey background
                        // and no high or low colour. Otherwise only a value strictly above
                        // HyperglycemiaHigh turns red and only one strictly below HypoglycemiaLow
                        // turns green. With a high limit of 180, a reading of exactly 180 keeps
                        // the default colour. The comparison uses stored values, not the converted
                        // display text.
                        if (!logLine.BefBreakfast.EnableInCalc)
                        {
                            dr.Cells[_clogBefBreakfast.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.BefBreakfast.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogBefBreakfast.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.BefBreakfast.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogBefBreakfast.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }
                    // Same value, icon and colour rules as the before-breakfast slot, applied to
                    // the after-breakfast reading.
                    if (logLine.AftBreakfast != null)
                    {
                        dr.Cells[_clogAftBreakfast.Index].Value = _unitManager.FuncGetShowValue(logLine.AftBreakfast.BloodSugar, unit);
                        dr.Cells[_clogAftBreakfast.Index].Tag = logLine.AftBreakfast;

                        if (logLine.AftBreakfast.IsManualAdd && !string.IsNullOrEmpty(logLine.AftBreakfast.Comment))
                        {
                            (dr.Cells[_clogAftBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.AftBreakfast.IsManualAdd)
                        {
                            (dr.Cells[_clogAftBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.AftBreakfast.Comment))
                        {
                            (dr.Cells[_clogAftBreakfast.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogAftBreakfast.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.AftBreakfast.EnableInCalc)
                        {
                            dr.Cells[_clogAftBreakfast.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.AftBreakfast.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogAftBreakfast.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.AftBreakfast.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogAftBreakfast.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }
                    if (logLine.BefLunch != null)
                    {
                        dr.Cells[_clogBefLunch.Index].Value = _unitManager.FuncGetShowValue(logLine.BefLunch.BloodSugar, unit);
                        dr.Cells[_clogBefLunch.Index].Tag = logLine.BefLunch;

                        if (logLine.BefLunch.IsManualAdd && !string.IsNullOrEmpty(logLine.BefLunch.Comment))
                        {
                            (dr.Cells[_clogBefLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.BefLunch.IsManualAdd)
                        {
                            (dr.Cells[_clogBefLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.BefLunch.Comment))
                        {
                            (dr.Cells[_clogBefLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogBefLunch.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.BefLunch.EnableInCalc)
                        {
                            dr.Cells[_clogBefLunch.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.BefLunch.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogBefLunch.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.BefLunch.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogBefLunch.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }
                    if (logLine.AftLunch != null)
                    {
                        dr.Cells[_clogAftLunch.Index].Value = _unitManager.FuncGetShowValue(logLine.AftLunch.BloodSugar, unit);
                        dr.Cells[_clogAftLunch.Index].Tag = logLine.AftLunch;

                        if (logLine.AftLunch.IsManualAdd && !string.IsNullOrEmpty(logLine.AftLunch.Comment))
                        {
                            (dr.Cells[_clogAftLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.AftLunch.IsManualAdd)
                        {
                            (dr.Cells[_clogAftLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.AftLunch.Comment))
                        {
                            (dr.Cells[_clogAftLunch.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogAftLunch.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.AftLunch.EnableInCalc)
                        {
                            dr.Cells[_clogAftLunch.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.AftLunch.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogAftLunch.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.AftLunch.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogAftLunch.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }
                    if (logLine.BefDinner != null)
                    {
                        dr.Cells[_clogBefDinner.Index].Value = _unitManager.FuncGetShowValue(logLine.BefDinner.BloodSugar, unit);
                        dr.Cells[_clogBefDinner.Index].Tag = logLine.BefDinner;

                        if (logLine.BefDinner.IsManualAdd && !string.IsNullOrEmpty(logLine.BefDinner.Comment))
                        {
                            (dr.Cells[_clogBefDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.BefDinner.IsManualAdd)
                        {
                            (dr.Cells[_clogBefDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.BefDinner.Comment))
                        {
                            (dr.Cells[_clogBefDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogBefDinner.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.BefDinner.EnableInCalc)
                        {
                            dr.Cells[_clogBefDinner.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.BefDinner.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogBefDinner.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.BefDinner.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogBefDinner.Index].Style.ForeColor = _logbookLowColor;
                        }

                    }
                    if (logLine.AftDinner != null)
                    {
                        dr.Cells[_clogAftDinner.Index].Value = _unitManager.FuncGetShowValue(logLine.AftDinner.BloodSugar, unit);
                        dr.Cells[_clogAftDinner.Index].Tag = logLine.AftDinner;

                        if (logLine.AftDinner.IsManualAdd && !string.IsNullOrEmpty(logLine.AftDinner.Comment))
                        {
                            (dr.Cells[_clogAftDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.AftDinner.IsManualAdd)
                        {
                            (dr.Cells[_clogAftDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.AftDinner.Comment))
                        {
                            (dr.Cells[_clogAftDinner.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogAftDinner.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.AftDinner.EnableInCalc)
                        {
                            dr.Cells[_clogAftDinner.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.AftDinner.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogAftDinner.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.AftDinner.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogAftDinner.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }
                    if (logLine.Night != null)
                    {
                        dr.Cells[_clogNight.Index].Value = _unitManager.FuncGetShowValue(logLine.Night.BloodSugar, unit);
                        dr.Cells[_clogNight.Index].Tag = logLine.Night;

                        if (logLine.Night.IsManualAdd && !string.IsNullOrEmpty(logLine.Night.Comment))
                        {
                            (dr.Cells[_clogNight.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.commentAndAdd;
                        }
                        else if (logLine.Night.IsManualAdd)
                        {
                            (dr.Cells[_clogNight.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.add;
                        }
                        else if (!string.IsNullOrEmpty(logLine.Night.Comment))
                        {
                            (dr.Cells[_clogNight.Index] as DataGridViewTextImageCell).Img = Resources.UserInterfaceImages.comment;
                        }
                        else
                        {
                            (dr.Cells[_clogNight.Index] as DataGridViewTextImageCell).Img = null;
                        }

                        if (!logLine.Night.EnableInCalc)
                        {
                            dr.Cells[_clogNight.Index].Style.BackColor = _logbookUnEnableColor;
                        }
                        else if (logLine.Night.BloodSugar > patient.PatientCustomCondition.HyperglycemiaHigh)
                        {
                            dr.Cells[_clogNight.Index].Style.ForeColor = _logbookHighColor;
                        }
                        else if (logLine.Night.BloodSugar < patient.PatientCustomCondition.HypoglycemiaLow)
                        {
                            dr.Cells[_clogNight.Index].Style.ForeColor = _logbookLowColor;
                        }
                    }

                    // The row is added only after all its cells are set, so the grid draws it once
                    // with its final colours and icons.
                    _dgvLogBook.Rows.Add(dr);
                }
            }
            else
            {
                // Without logbook data only the rows are removed; the limit labels and the detail
                // panel keep their previous contents.
                _dgvLogBook.Rows.Clear();
            }
        }

        /// <summary>
        /// Opens the manual-entry dialog and, only on OK, adds the entered time and value to the
        /// current patient, recalculates, and rebuilds the logbook so the new reading appears with
        /// its manual-add icon. The dialog is disposed after it closes, whatever the result.
        /// </summary>
        private void btnManualAdd_Click(object sender, EventArgs e)
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            if (patient != null)
            {
                FrmManualAddResult frm = new FrmManualAddResult();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    patient.FuncManualAddResult(frm.DtTime, frm.Value);

                    patient.FuncCalcute();
                    this.RefreshLogbook();
                }
                frm.Dispose();
            }
            else
            {
                // Without a current patient the dialog is never shown.
                ValnenoMessageBox.ShowError(SUserInterface.NullPatient);
            }
        }

        #region 趋势
        /// <summary>
        /// Replaces the pie chart's panes with eight new panes: seven time slots plus Total. Each
        /// pane is built from the above, within and below figures in PieResult. If the patient has
        /// no pie result, the previous panes stay on screen.
        /// </summary>
        private void RefreshPieInfo()
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            if (patient != null
                && patient.PatientResultManager != null
                && patient.PatientResultManager.PieResult != null)
            {
                PieResult pieResult = patient.PatientResultManager.PieResult;

                MasterPane masterPane = this._graphicPie.MasterPane;
                // The panes are rebuilt from scratch, so clearing the list first keeps old panes
                // from piling up across refreshes.
                masterPane.PaneList.Clear();

                GraphPane pane1 = new GraphPane();
                this.CreatePaneSlice(pane1, SUserInterface.BefBreakfast, pieResult.BeforeBreakfastAbove, pieResult.BeforeBreakfastWithin, pieResult.BeforeBreakfastBelow);

                GraphPane pane2 = new GraphPane();
                this.CreatePaneSlice(pane2, SUserInterface.AftBreakfast, pieResult.AfterBreakfastAbove, pieResult.AfterBreakfastWithin, pieResult.AfterBreakfastBelow);

                GraphPane pane3 = new GraphPane();
                this.CreatePaneSlice(pane3, SUserInterface.BefLunch, pieResult.BeforeLunchAbove, pieResult.BeforeLunchWithin, pieResult.BeforeLunchBelow);

                GraphPane pane4 = new GraphPane();
                this.CreatePaneSlice(pane4, SUserInterface.AftLunch, pieResult.AfterLunchAbove, pieResult.AfterLunchWithin, pieResult.AfterLunchBelow);

                GraphPane pane5 = new GraphPane();
                this.CreatePaneSlice(pane5, SUserInterface.BefDinner, pieResult.BeforeDinnerAbove, pieResult.BeforeDinnerWithin, pieResult.BeforeDinnerBelow);

                GraphPane pane6 = new GraphPane();
                this.CreatePaneSlice(pane6, SUserInterface.AftDinner, pieResult.AfterDinnerAbove, pieResult.AfterDinnerWithin, pieResult.AfterDinnerBelow);

                GraphPane pane7 = new GraphPane();
                this.CreatePaneSlice(pane7, SUserInterface.Night, pieResult.NightAbove, pieResult.NightWithin, pieResult.NightBelow);

                GraphPane pane8 = new GraphPane();
                this.CreatePaneSlice(pane8, SUserInterface.Total, pieResult.TotalAbove, pieResult.TotalWithin, pieResult.TotalBelow);

                // A fill whose two colours are the same draws as plain white, behind both the pane
                // and its chart area.
                pane1.Fill = new Fill(Color.White, Color.White, 0);
                pane1.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane2.Fill = new Fill(Color.White, Color.White, 0);
                pane2.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane3.Fill = new Fill(Color.White, Color.White, 0);
                pane3.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane4.Fill = new Fill(Color.White, Color.White, 0);
                pane4.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane5.Fill = new Fill(Color.White, Color.White, 0);
                pane5.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane6.Fill = new Fill(Color.White, Color.White, 0);
                pane6.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane7.Fill = new Fill(Color.White, Color.White, 0);
                pane7.Chart.Fill = new Fill(Color.White, Color.White, 0);
                pane8.Fill = new Fill(Color.White, Color.White, 0);
                pane8.Chart.Fill = new Fill(Color.White, Color.White, 0);

                masterPane.Add(pane1);
                masterPane.Add(pane2);
                masterPane.Add(pane3);
                masterPane.Add(pane4);
                masterPane.Add(pane5);
                masterPane.Add(pane6);
                masterPane.Add(pane7);
                masterPane.Add(pane8);
                // SetLayout needs a Graphics object to measure the panes. It puts the eight panes
                // in a 3 by 3 grid, which leaves the last cell empty. The using block disposes the
                // Graphics object once the layout is done.
                using (System.Drawing.Graphics g = this.CreateGraphics())
                {
                    masterPane.SetLayout(g, 3, 3);
                    _graphicPie.AxisChange();
                    _graphicPie.Invalidate();
                }
            }
        }

        /// <summary>
        /// Draws one pie with its title as a text object at the top centre of the pane. The
        /// fractions 0.5 and 0.01 are positions relative to the whole pane. The three counts become
        /// slices sized by their raw values, and the labels are whole-number percentages.
        /// </summary>
        private void CreatePaneSlice(GraphPane pane, string title, float above, float within, float below)
        {
            pane.Legend.IsVisible = false;
            //以文本方式显示Title
            pane.Border.IsVisible = false;
            TextObj text = new TextObj(title, 0.5f, 0.01f, CoordType.PaneFraction);
            text.Location.AlignH = AlignH.Center;
            text.Location.AlignV = AlignV.Top;
            text.FontSpec.Border.IsVisible = false;//文字边框
            text.FontSpec.Size = 40;//文字大小
            text.FontSpec.Fill = new Fill(Color.FromArgb(0, 255, 255), Color.FromArgb(0, 255, 255), 45.0f); //背景色
            text.FontSpec.StringAlignment = System.Drawing.StringAlignment.Center;
            pane.GraphObjList.Add(text);

            // With no readings in this slot, one grey slice of size 1 fills the pie so the pane is
            // not blank. No percentages are worked out, which also avoids dividing by a zero
            // total.
            if (above == 0 && within == 0 && below == 0)
            {
                pane.AddPieSlice(1, _graphicPieNullColor, _graphicPieNullColor, 0, 0, String.Empty);
                return;
            }

            // Above and below are truncated to whole numbers and within takes the rest, so the
            // three labels add up to 100. For 1, 1 and 1 the total is 3, above and below give 33
            // each, and within shows 34.
            float total = above + within + below;
            int percentAbove = (int)(above / total * 100);
            int percentBelow = (int)(below / total * 100);
            int percentWithin = 100 - percentAbove - percentBelow;
            
            // With no within slice, its remainder cannot be shown, so above absorbs the rounding
            // loss. For above 1 and below 2, truncation gives 33 and 66, and above becomes 100
            // minus 66, which is 34.
            if (within == 0)
            {
                percentWithin = 0;          //为了防止出现图上显示的比例数与百分之百相差不符合逻辑的情况

                if (percentAbove + percentBelow != 100) //为了防止出现图上显示的比例数与百分之百相差不符合逻辑的情况
                {
                    percentAbove = 100 - percentBelow;
                }

            }

            
            // A slice whose percentage truncates to 0 is still drawn but gets no label. With above
            // 1, within 200 and below 0, the above slice shows no text.
            pane.AddPieSlice(above, _graphicPieAboveColor, _graphicPieAboveColor, 0, 0, percentAbove == 0? String.Empty: percentAbove + "%");
            pane.AddPieSlice(within, _graphicPieWithinColor, _graphicPieWithinColor, 0, 0, percentWithin == 0 ? String.Empty : percentWithin + "%");
            pane.AddPieSlice(below, _graphicPieBelowColor, _graphicPieBelowColor, 0, 0, percentBelow == 0 ? String.Empty : percentBelow + "%");
        }

        #endregion

        #region 血糖趋势
        /// <summary>
        /// Runs each time the chart is about to show its context menu and removes the default items
        /// with these keys from that menu. RemoveByKey does nothing for a key the menu does not
        /// contain.
        /// </summary>
        private void graphicTrend_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveByKey("page_setup");//页面设置
            menuStrip.Items.RemoveByKey("copy");//拷贝图片
            menuStrip.Items.RemoveByKey("print");//打印
            menuStrip.Items.RemoveByKey("unzoom");//恢复原样
            menuStrip.Items.RemoveByKey("set_default");//设置成默认值
        }

        /// <summary>
        /// Redraws the single-reading trend from the analysis result list and the patient's custom
        /// limits. The three trend checkboxes call this directly, so changing a filter only redraws
        /// the chart and does not recalculate.
        /// </summary>
        private void RefreshTrend()
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            if (patient != null
                && patient.PatientResultManager != null
                && patient.PatientResultManager.AnalysisCondition != null)
            {
                CreateTrend(patient.PatientCustomCondition.HypoglycemiaLow, patient.PatientCustomCondition.HyperglycemiaHigh,
                            patient.PatientCustomCondition.BefMealLow, patient.PatientCustomCondition.BefMealHigh,
                            patient.PatientCustomCondition.AftMealLow, patient.PatientCustomCondition.AftMealHigh,
                            patient.PatientResultManager.AnalysisCondition.LstAnalysisPatientResult);
            }
        }

        /// <summary>
        /// 创建趋势图
        /// </summary>
        private void CreateTrend(float hypo, float hyper, float befMin, float befMax, float aftMin, float aftMax, List<PatientResult> results)
        {
            UnitManager unitManager = UnitManager.GetInstance();
            string unit = unitManager.ShowUnit;
            if (unitManager.AutoUnit)
            {
                unit = Runtimer.GetInstance().Unit;
            }
            hypo = unitManager.FuncGetShowValue(hypo, unit);
            hyper = unitManager.FuncGetShowValue(hyper, unit);
            befMin = unitManager.FuncGetShowValue(befMin, unit);
            befMax = unitManager.FuncGetShowValue(befMax, unit);
            aftMin = unitManager.FuncGetShowValue(aftMin, unit);
            aftMax = unitManager.FuncGetShowValue(aftMax, unit);

            GraphPane pane = this._graphicTrend.GraphPane;
            pane.CurveList.Clear();

            pane.Legend.IsVisible = false;
            pane.Title.IsVisible = false;
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = SUserInterface.Z1GraphDateFormat;
            pane.XAxis.Title.Text = SUserInterface.DateYMD + " " + SUserInterface.Z1GraphDateTitle;
            pane.XAxis.Scale.FontSpec.Size = 10;
            pane.XAxis.Title.FontSpec.Size = 10;
            pane.YAxis.Title.Text = SUserInterface.GlucoseValue + " (" + unit + ")";
            pane.YAxis.Title.FontSpec.Size = 10;
            pane.YAxis.Scale.FontSpec.Size = 10;

            // The Y axis is fixed from 0 to the display value of 600 in the stored unit, so it
            // does not rescale to the data.
            pane.YAxis.Scale.Min = 0;
            pane.YAxis.Scale.Max = unitManager.FuncGetShowValue(600f, unit);

            Color curveColor1, curveColor2, curveColor3;

            // The band runs from the lower of the two minimums to the higher of the two maximums.
            // Its top colour goes to whichever range reaches that maximum, or to the overlap
            // colour when both maximums are equal.
            float bandLow = Math.Min(befMin, aftMin);
            float bandHigh = Math.Max(befMax, aftMax);
            if (befMax == aftMax)
            {
                curveColor1 = _graphicTrendOverlapColor;
            }
            else if (bandHigh == befMax)
            {
                curveColor1 = _graphicTrendBefMealColor;
            }
            else
            {
                curveColor1 = _graphicTrendAftMealColor;
            }


            float middleLow = 0;
            float middleHigh = 0;
            // The overlap of the two ranges runs from the larger minimum to the smaller maximum.
            // It is empty when the larger minimum is above the smaller maximum.
            float intersectLow = Math.Max(befMin, aftMin);
            float intersectHigh = Math.Min(befMax, aftMax);
            // One range contains the other: the middle stripe is the inner range in the overlap
            // colour, and the stripe below it takes the outer range's colour. With before-meal 60
            // to 200 and after-meal 90 to 180, the stripes are yellow 60 to 90, blue 90 to 180 and
            // yellow 180 to 200.
            if (bandLow == befMin && bandHigh == befMax)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                curveColor3 = _graphicTrendBefMealColor;
            }
            else if (bandLow == aftMin && bandHigh == aftMax)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                curveColor3 = _graphicTrendAftMealColor;
            }
            else if (intersectLow <= intersectHigh)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                if (intersectLow == befMin)
                {
                    curveColor3 = _graphicTrendAftMealColor;
                }
                else
                {
                    curveColor3 = _graphicTrendBefMealColor;
                }
            }
            else
            {
                middleLow = intersectHigh;
                middleHigh = intersectLow;
                curveColor2 = Color.White;
                if (intersectHigh == befMax)
                {
                    curveColor3 = _graphicTrendBefMealColor;
                }
                else
                {
                    curveColor3 = _graphicTrendAftMealColor;
                }
            }

            PointPairList plistBandLow, plistMiddleLow, plistMiddleHigh, plistBandHigh, plistHypo, plistHyper, plistReadings;
            plistBandLow = new PointPairList();
            plistMiddleLow = new PointPairList();
            plistMiddleHigh = new PointPairList();
            plistBandHigh = new PointPairList();
            plistHypo = new PointPairList();
            plistHyper = new PointPairList();
            plistReadings = new PointPairList();

            int i;
            double x;
            // Readings removed by JudgeNeedShowOnTrend leave no point. X values are dates turned
            // into the chart's numeric date form, and Y values are converted to the display unit.
            for (i = 0; i < results.Count; i++)
            {
                if (!JudgeNeedShowOnTrend(results[i]))
                {
                    continue;
                }

                x = XDate.DateTimeToXLDate(results[i].MeasureDT);
                plistReadings.Add(x, unitManager.FuncGetShowValue(results[i].BloodSugar, unit));
            }

            // The X range runs from one day before the first entry to one day after the last, so
            // it depends on the results being in time order. The check uses the full list, not the
            // filtered points. With no results the band and limit lists stay empty and the X axis
            // keeps its previous range.
            if (results.Count > 0)
            {
                DateTime dt = results[0].MeasureDT;
                double xMin = XDate.DateTimeToXLDate(dt.AddDays(-1));
                double xMax = XDate.DateTimeToXLDate(results[results.Count - 1].MeasureDT.AddDays(1));

                // Each stripe and limit is a two-point horizontal line across the whole X range.
                // Filling each line down to the axis is what makes the stripes.
                plistBandLow.Add(xMin, bandLow);
                plistBandLow.Add(xMax, bandLow);

                plistMiddleLow.Add(xMin, middleLow);
                plistMiddleLow.Add(xMax, middleLow);
                plistMiddleHigh.Add(xMin, middleHigh);
                plistMiddleHigh.Add(xMax, middleHigh);
                plistBandHigh.Add(xMin, bandHigh);
                plistBandHigh.Add(xMax, bandHigh);
                plistHypo.Add(xMin, hypo);
                plistHypo.Add(xMax, hypo);
                plistHyper.Add(xMin, hyper);
                plistHyper.Add(xMax, hyper);

                pane.XAxis.Scale.Min = xMin;
                pane.XAxis.Scale.Max = xMax;
            }

            // Order matters. ZedGraph draws earlier curves on top, so the points and the limit
            // lines come first. Each band curve is filled down to the axis, and the band below
            // covers the one added after it: the white fill to bandLow hides everything under
            // the range, and the later fills leave only the stripes between their heights visible.
            pane.AddCurve("5", plistReadings, Color.Red, SymbolType.Circle);
            // The hypo and hyper lines are drawn without fill, so they show as plain lines over
            // the stripes.
            pane.AddCurve("hypo", plistHypo, Color.Orange, SymbolType.None);
            pane.AddCurve("hyper", plistHyper, Color.Orange, SymbolType.None);
            LineItem myCurveBandLow = pane.AddCurve("1", plistBandLow, Color.White, SymbolType.None);
            LineItem myCurveMiddleLow = pane.AddCurve("2", plistMiddleLow, curveColor3, SymbolType.None);
            LineItem myCurveMiddleHigh = pane.AddCurve("3", plistMiddleHigh, curveColor2, SymbolType.None);
            LineItem myCurveBandHigh = pane.AddCurve("4", plistBandHigh, curveColor1, SymbolType.None);

            // Each fill uses one colour at both ends, so the 90-degree gradient angle has no
            // visible effect and the fill is solid.
            myCurveBandLow.Line.Fill = new Fill(Color.White, Color.White, 90f);
            myCurveMiddleLow.Line.Fill = new Fill(curveColor3, curveColor3, 90f);
            myCurveMiddleHigh.Line.Fill = new Fill(curveColor2, curveColor2, 90f);
            myCurveBandHigh.Line.Fill = new Fill(curveColor1, curveColor1, 90f);

            // Setting Scale.Min and Max above turns off automatic scaling for those ends, so
            // AxisChange recalculates only the remaining scale settings. Invalidate then forces a
            // repaint.
            _graphicTrend.AxisChange();
            _graphicTrend.Invalidate();
        }

        /// <summary>
        /// Each trend checkbox redraws the chart with the new filter, using the results already
        /// calculated.
        /// </summary>
        private void chkBefMeal_CheckedChanged(object sender, EventArgs e)
        {
            RefreshTrend();
        }

        private void chkAftMeal_CheckedChanged(object sender, EventArgs e)
        {
            RefreshTrend();
        }

        private void chkNight_CheckedChanged(object sender, EventArgs e)
        {
            RefreshTrend();
        }

        /// <summary>
        /// 判断是否需要在趋势图中显示
        /// </summary>
        /// <returns>true:在趋势图中显示</returns>
        private bool JudgeNeedShowOnTrend(PatientResult result)
        {
            eTimeSlice timeSlice = result.TimeSlice;
            if (!result.EnableInCalc)
            {
                return false;
            }

            if (chkAftMeal.Checked)
            {
                if (timeSlice == eTimeSlice.AftBreakfast || timeSlice == eTimeSlice.AftLunch || timeSlice == eTimeSlice.AftDinner)
                {
                    return true;
                }
            }

            if (chkBefMeal.Checked)
            {
                if (timeSlice == eTimeSlice.BefBreakfast || timeSlice == eTimeSlice.BefLunch || timeSlice == eTimeSlice.BefDinner)
                {
                    return true;
                }
            }

            if (chkNight.Checked)
            {
                if (timeSlice == eTimeSlice.Night)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 进餐前平均后平均趋势
        private void graphicMealABTrend_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            menuStrip.Items.RemoveByKey("page_setup");//页面设置
            menuStrip.Items.RemoveByKey("copy");//拷贝图片
            menuStrip.Items.RemoveByKey("print");//打印
            menuStrip.Items.RemoveByKey("unzoom");//恢复原样
            menuStrip.Items.RemoveByKey("set_default");//设置成默认值
        }

        /// <summary>
        /// Draws the meal-average chart from MealABAverageResult and the same custom limits as the
        /// reading trend. Its three checkboxes call this directly, so a toggle redraws without
        /// recalculating.
        /// </summary>
        private void RefreshMealABAveTrend()
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            if (patient != null
                && patient.PatientResultManager != null
                && patient.PatientResultManager.AnalysisCondition != null)
            {
                CreateMealABAveTrend(patient.PatientCustomCondition.HypoglycemiaLow, patient.PatientCustomCondition.HyperglycemiaHigh,
                            patient.PatientCustomCondition.BefMealLow, patient.PatientCustomCondition.BefMealHigh,
                            patient.PatientCustomCondition.AftMealLow, patient.PatientCustomCondition.AftMealHigh,
                            patient.PatientResultManager.MealABAverageResult);
            }
        }

        /// <summary>
        /// 创建进餐前平均/进餐后平均趋势图
        /// </summary>
        private void CreateMealABAveTrend(float hypo, float hyper, float befMin, float befMax, float aftMin, float aftMax, MealABAverageResult aveResult)
        {
            UnitManager unitManager = UnitManager.GetInstance();
            string unit = unitManager.ShowUnit;
            if (unitManager.AutoUnit)
            {
                unit = Runtimer.GetInstance().Unit;
            }
            hypo = unitManager.FuncGetShowValue(hypo, unit);
            hyper = unitManager.FuncGetShowValue(hyper, unit);
            befMin = unitManager.FuncGetShowValue(befMin, unit);
            befMax = unitManager.FuncGetShowValue(befMax, unit);
            aftMin = unitManager.FuncGetShowValue(aftMin, unit);
            aftMax = unitManager.FuncGetShowValue(aftMax, unit);

            GraphPane pane = this._graphicMealABTrend.GraphPane;
            pane.CurveList.Clear();

            pane.Legend.IsVisible = false;
            pane.Title.IsVisible = false;
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = SUserInterface.Z1GraphDateFormat;
            pane.XAxis.Title.Text = SUserInterface.DateYMD + " " + SUserInterface.Z1GraphDateTitle;
            pane.XAxis.Scale.FontSpec.Size = 10;
            pane.XAxis.Title.FontSpec.Size = 10;
            pane.YAxis.Title.Text = SUserInterface.MealABAverage + " (" + unit + ")";
            pane.YAxis.Title.FontSpec.Size = 10;
            pane.YAxis.Scale.FontSpec.Size = 10;

            pane.YAxis.Scale.Min = 0;
            pane.YAxis.Scale.Max = unitManager.FuncGetShowValue(600f, unit);

            Color curveColor1, curveColor2, curveColor3;

            // Same band and overlap rules as in CreateTrend, with the same worked cases; the
            // colours are taken from the reading-trend colour fields.
            float bandLow = Math.Min(befMin, aftMin);
            float bandHigh = Math.Max(befMax, aftMax);
            if (befMax == aftMax)
            {
                curveColor1 = _graphicTrendOverlapColor;
            }
            else if (bandHigh == befMax)
            {
                curveColor1 = _graphicTrendBefMealColor;
            }
            else
            {
                curveColor1 = _graphicTrendAftMealColor;
            }


            float middleLow = 0;
            float middleHigh = 0;
            float intersectLow = Math.Max(befMin, aftMin);
            float intersectHigh = Math.Min(befMax, aftMax);
            if (bandLow == befMin && bandHigh == befMax)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                curveColor3 = _graphicTrendBefMealColor;
            }
            else if (bandLow == aftMin && bandHigh == aftMax)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                curveColor3 = _graphicTrendAftMealColor;
            }
            else if (intersectLow <= intersectHigh)
            {
                middleLow = intersectLow;
                middleHigh = intersectHigh;
                curveColor2 = _graphicTrendOverlapColor;
                if (intersectLow == befMin)
                {
                    curveColor3 = _graphicTrendAftMealColor;
                }
                else
                {
                    curveColor3 = _graphicTrendBefMealColor;
                }
            }
            else
            {
                middleLow = intersectHigh;
                middleHigh = intersectLow;
                curveColor2 = Color.White;
                if (intersectHigh == befMax)
                {
                    curveColor3 = _graphicTrendBefMealColor;
                }
                else
                {
                    curveColor3 = _graphicTrendAftMealColor;
                }
            }

            PointPairList plistBandLow, plistMiddleLow, plistMiddleHigh, plistBandHigh, plistHypo, plistHyper, plistBefMealAve, plistAftMealAve, plistNightAve;
            plistBandLow = new PointPairList();
            plistMiddleLow = new PointPairList();
            plistMiddleHigh = new PointPairList();
            plistBandHigh = new PointPairList();
            plistHypo = new PointPairList();
            plistHyper = new PointPairList();
            plistBefMealAve = new PointPairList();
            plistAftMealAve = new PointPairList();
            plistNightAve = new PointPairList();

            double x;
            float y;
            // Points are added in the enumeration order of each collection's keys, and each curve
            // joins its points in that order. Each average is converted to the display unit like
            // the single readings.
            foreach (DateTime dt in aveResult.DicBefMealAve.Keys)
            {
                x = XDate.DateTimeToXLDate(dt);
                y = aveResult.DicBefMealAve[dt];
                plistBefMealAve.Add(x, unitManager.FuncGetShowValue(y, unit));
            }

            foreach (DateTime dt in aveResult.DicAftMealAve.Keys)
            {
                x = XDate.DateTimeToXLDate(dt);
                y = aveResult.DicAftMealAve[dt];
                plistAftMealAve.Add(x, unitManager.FuncGetShowValue(y, unit));
            }

            foreach (DateTime dt in aveResult.DicNightAve.Keys)
            {
                x = XDate.DateTimeToXLDate(dt);
                y = aveResult.DicNightAve[dt];
                plistNightAve.Add(x, unitManager.FuncGetShowValue(y, unit));
            }

            // The X range comes from the first and last entries of LstAveDateTime, widened by a
            // day on each side. It does not come from the three dictionaries, so the list must
            // cover their dates in time order.
            if (aveResult.LstAveDateTime.Count > 0)
            {
                DateTime dt = aveResult.LstAveDateTime[0];
                double xMin = XDate.DateTimeToXLDate(dt.AddDays(-1));
                double xMax = XDate.DateTimeToXLDate(aveResult.LstAveDateTime[aveResult.LstAveDateTime.Count - 1].AddDays(1));

                plistBandLow.Add(xMin, bandLow);
                plistBandLow.Add(xMax, bandLow);

                plistMiddleLow.Add(xMin, middleLow);
                plistMiddleLow.Add(xMax, middleLow);
                plistMiddleHigh.Add(xMin, middleHigh);
                plistMiddleHigh.Add(xMax, middleHigh);
                plistBandHigh.Add(xMin, bandHigh);
                plistBandHigh.Add(xMax, bandHigh);
                plistHypo.Add(xMin, hypo);
                plistHypo.Add(xMax, hypo);
                plistHyper.Add(xMin, hyper);
                plistHyper.Add(xMax, hyper);

                pane.XAxis.Scale.Min = xMin;
                pane.XAxis.Scale.Max = xMax;
            }

            // The average curves come first so they are drawn above the stripes, as in
            // CreateTrend.
            LineItem myCurveBefMealAve = pane.AddCurve("5", plistBefMealAve, Color.Red, SymbolType.Circle);
            LineItem myCurveAftMealAve = pane.AddCurve("6", plistAftMealAve, Color.Orchid, SymbolType.Circle);
            LineItem myCurveNightAve = pane.AddCurve("7", plistNightAve, Color.Black, SymbolType.Circle);
            pane.AddCurve("hypo", plistHypo, Color.Orange, SymbolType.None);
            pane.AddCurve("hyper", plistHyper, Color.Orange, SymbolType.None);
            LineItem myCurveBandLow = pane.AddCurve("1", plistBandLow, Color.White, SymbolType.None);
            LineItem myCurveMiddleLow = pane.AddCurve("2", plistMiddleLow, curveColor3, SymbolType.None);
            LineItem myCurveMiddleHigh = pane.AddCurve("3", plistMiddleHigh, curveColor2, SymbolType.None);
            LineItem myCurveBandHigh = pane.AddCurve("4", plistBandHigh, curveColor1, SymbolType.None);

            myCurveBandLow.Line.Fill = new Fill(Color.White, Color.White, 90f);
            myCurveMiddleLow.Line.Fill = new Fill(curveColor3, curveColor3, 90f);
            myCurveMiddleHigh.Line.Fill = new Fill(curveColor2, curveColor2, 90f);
            myCurveBandHigh.Line.Fill = new Fill(curveColor1, curveColor1, 90f);

            // The checkboxes hide curves instead of removing points, so the axis range and stripes
            // stay the same when a curve is switched off. The night checkbox starts unchecked in
            // the designer, so that curve is hidden at first.
            myCurveBefMealAve.IsVisible = chkMealABBefMeal.Checked;
            myCurveAftMealAve.IsVisible = chkMealABAftMeal.Checked;
            myCurveNightAve.IsVisible = chkMealABNight.Checked;

            _graphicMealABTrend.AxisChange();
            _graphicMealABTrend.Invalidate();
        }

        /// <summary>
        /// Each meal-average checkbox redraws the chart with the current visibility settings.
        /// </summary>
        private void chkMealABBefMeal_CheckedChanged(object sender, EventArgs e)
        {
            RefreshMealABAveTrend();
        }

        private void chkMealABAftMeal_CheckedChanged(object sender, EventArgs e)
        {
            RefreshMealABAveTrend();
        }

        private void chkMealABNight_CheckedChanged(object sender, EventArgs e)
        {
            RefreshMealABAveTrend();
        }
        #endregion
        #region 统计

        /// <summary>
        /// Rebuilds the statistics table as eight fixed rows: average, SD, highest, lowest, hyper
        /// count, hypo count, reading count and average readings per day. Each row has a Total
        /// column and seven time-slot columns.
        /// </summary>
        private void RefreshStatistics()
        {
            Patient patient = PatientManager.GetInstance().CurPatient;
            UnitManager unitManager = UnitManager.GetInstance();
            string unit = unitManager.ShowUnit;
            if (unitManager.AutoUnit)
            {
                unit = Runtimer.GetInstance().Unit;
            }
            // Without a statistics result the old rows stay in the grid.
            if (patient != null
                && patient.PatientResultManager != null
                && patient.PatientResultManager.StatisticsResult != null)
            {
                StatisticsResult sr = patient.PatientResultManager.StatisticsResult;
                _dgvStatistics.Rows.Clear();

                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(_dgvStatistics);
                dr.Cells[_cstatisticsName.Index].Value = SUserInterface.Average;
                dr.Cells[_cstatisticsTotal.Index].Value = unitManager.FuncGetShowValue(sr.TotalAverage, unit);
                dr.Cells[_cstatisticsBefBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.BeforeBreakfastAverage, unit);
                dr.Cells[_cstatisticsAftBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.AfterBreakfastAverage, unit);
                dr.Cells[_cstatisticsBefLunch.Index].Value = unitManager.FuncGetShowValue(sr.BeforeLunchAverage, unit);
                dr.Cells[_cstatisticsAftLunch.Index].Value = unitManager.FuncGetShowValue(sr.AfterLunchAverage, unit);
                dr.Cells[_cstatisticsBefDinner.Index].Value = unitManager.FuncGetShowValue(sr.BeforeDinnerAverage, unit);
                dr.Cells[_cstatisticsAftDinner.Index].Value = unitManager.FuncGetShowValue(sr.AfterDinnerAverage, unit);
                dr.Cells[_cstatisticsNight.Index].Value = unitManager.FuncGetShowValue(sr.NightAverage, unit);

                // The row label "SD" is a fixed string, while the other row labels come from the
                // localized SUserInterface strings.
                DataGridViewRow dr2 = new DataGridViewRow();
                dr2.CreateCells(_dgvStatistics);
                dr2.Cells[_cstatisticsName.Index].Value = "SD";
                dr2.Cells[_cstatisticsTotal.Index].Value = unitManager.FuncGetShowValue(sr.TotalStandardDeviation, unit);
                dr2.Cells[_cstatisticsBefBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.BeforeBreakfastStandardDeviation, unit);
                dr2.Cells[_cstatisticsAftBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.AfterBreakfastStandardDeviation, unit);
                dr2.Cells[_cstatisticsBefLunch.Index].Value = unitManager.FuncGetShowValue(sr.BeforeLunchStandardDeviation, unit);
                dr2.Cells[_cstatisticsAftLunch.Index].Value = unitManager.FuncGetShowValue(sr.AfterLunchStandardDeviation, unit);
                dr2.Cells[_cstatisticsBefDinner.Index].Value = unitManager.FuncGetShowValue(sr.BeforeDinnerStandardDeviation, unit);
                dr2.Cells[_cstatisticsAftDinner.Index].Value = unitManager.FuncGetShowValue(sr.AfterDinnerStandardDeviation, unit);
                dr2.Cells[_cstatisticsNight.Index].Value = unitManager.FuncGetShowValue(sr.NightStandardDeviation, unit);

                DataGridViewRow dr3 = new DataGridViewRow();
                dr3.CreateCells(_dgvStatistics);
                dr3.Cells[_cstatisticsName.Index].Value = SUserInterface.HighestGlucoseValue;
                dr3.Cells[_cstatisticsTotal.Index].Value = unitManager.FuncGetShowValue(sr.TotalHighestGlucose, unit);
                dr3.Cells[_cstatisticsBefBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.BeforeBreakfastHighestGlucose, unit);
                dr3.Cells[_cstatisticsAftBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.AfterBreakfastHighestGlucose, unit);
                dr3.Cells[_cstatisticsBefLunch.Index].Value = unitManager.FuncGetShowValue(sr.BeforeLunchHighestGlucose, unit);
                dr3.Cells[_cstatisticsAftLunch.Index].Value = unitManager.FuncGetShowValue(sr.AfterLunchHighestGlucose, unit);
                dr3.Cells[_cstatisticsBefDinner.Index].Value = unitManager.FuncGetShowValue(sr.BeforeDinnerHighestGlucose, unit);
                dr3.Cells[_cstatisticsAftDinner.Index].Value = unitManager.FuncGetShowValue(sr.AfterDinnerHighestGlucose, unit);
                dr3.Cells[_cstatisticsNight.Index].Value = unitManager.FuncGetShowValue(sr.NightHighestGlucose, unit);

                DataGridViewRow dr4 = new DataGridViewRow();
                dr4.CreateCells(_dgvStatistics);
                dr4.Cells[_cstatisticsName.Index].Value = SUserInterface.LowestGlucoseValue;
                dr4.Cells[_cstatisticsTotal.Index].Value = unitManager.FuncGetShowValue(sr.TotalLowestGlucose, unit);
                dr4.Cells[_cstatisticsBefBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.BeforeBreakfastLowestGlucose, unit);
                dr4.Cells[_cstatisticsAftBreakfast.Index].Value = unitManager.FuncGetShowValue(sr.AfterBreakfastLowestGlucose, unit);
                dr4.Cells[_cstatisticsBefLunch.Index].Value = unitManager.FuncGetShowValue(sr.BeforeLunchLowestGlucose, unit);
                dr4.Cells[_cstatisticsAftLunch.Index].Value = unitManager.FuncGetShowValue(sr.AfterLunchLowestGlucose, unit);
                dr4.Cells[_cstatisticsBefDinner.Index].Value = unitManager.FuncGetShowValue(sr.BeforeDinnerLowestGlucose, unit);
                dr4.Cells[_cstatisticsAftDinner.Index].Value = unitManager.FuncGetShowValue(sr.AfterDinnerLowestGlucose, unit);
                dr4.Cells[_cstatisticsNight.Index].Value = unitManager.FuncGetShowValue(sr.NightLowestGlucose, unit);

                // The count rows are written as they are, without unit conversion, unlike the four
                // glucose-value rows above.
                DataGridViewRow dr5 = new DataGridViewRow();
                dr5.CreateCells(_dgvStatistics);
                dr5.Cells[_cstatisticsName.Index].Value = SUserInterface.HyperReadings;
                dr5.Cells[_cstatisticsTotal.Index].Value = sr.TotalHyperTimes;
                dr5.Cells[_cstatisticsBefBreakfast.Index].Value = sr.BeforeBreakfastHyperTimes;
                dr5.Cells[_cstatisticsAftBreakfast.Index].Value = sr.AfterBreakfastHyperTimes;
                dr5.Cells[_cstatisticsBefLunch.Index].Value = sr.BeforeLunchHyperTimes;
                dr5.Cells[_cstatisticsAftLunch.Index].Value = sr.AfterLunchHyperTimes;
                dr5.Cells[_cstatisticsBefDinner.Index].Value = sr.BeforeDinnerHyperTimes;
                dr5.Cells[_cstatisticsAftDinner.Index].Value = sr.AfterDinnerHyperTimes;
                dr5.Cells[_cstatisticsNight.Index].Value = sr.NightHyperTimes;

                DataGridViewRow dr6 = new DataGridViewRow();
                dr6.CreateCells(_dgvStatistics);
                dr6.Cells[_cstatisticsName.Index].Value = SUserInterface.HypoReadings;
                dr6.Cells[_cstatisticsTotal.Index].Value = sr.TotalHypoTimes;
                dr6.Cells[_cstatisticsBefBreakfast.Index].Value = sr.BeforeBreakfastHypoTimes;
                dr6.Cells[_cstatisticsAftBreakfast.Index].Value = sr.AfterBreakfastHypoTimes;
                dr6.Cells[_cstatisticsBefLunch.Index].Value = sr.BeforeLunchHypoTimes;
                dr6.Cells[_cstatisticsAftLunch.Index].Value = sr.AfterLunchHypoTimes;
                dr6.Cells[_cstatisticsBefDinner.Index].Value = sr.BeforeDinnerHypoTimes;
                dr6.Cells[_cstatisticsAftDinner.Index].Value = sr.AfterDinnerHypoTimes;
                dr6.Cells[_cstatisticsNight.Index].Value = sr.NightHypoTimes;

                DataGridViewRow dr7 = new DataGridViewRow();
                dr7.CreateCells(_dgvStatistics);
                dr7.Cells[_cstatisticsName.Index].Value = SUserInterface.Readings;
                dr7.Cells[_cstatisticsTotal.Index].Value = sr.TotalTestTimes;
                dr7.Cells[_cstatisticsBefBreakfast.Index].Value = sr.BeforeBreakfastTestTimes;
                dr7.Cells[_cstatisticsAftBreakfast.Index].Value = sr.AfterBreakfastTestTimes;
                dr7.Cells[_cstatisticsBefLunch.Index].Value = sr.BeforeLunchTestTimes;
                dr7.Cells[_cstatisticsAftLunch.Index].Value = sr.AfterLunchTestTimes;
                dr7.Cells[_cstatisticsBefDinner.Index].Value = sr.BeforeDinnerTestTimes;
                dr7.Cells[_cstatisticsAftDinner.Index].Value = sr.AfterDinnerTestTimes;
                dr7.Cells[_cstatisticsNight.Index].Value = sr.NightTestTimes;

                DataGridViewRow dr8 = new DataGridViewRow();
                dr8.CreateCells(_dgvStatistics);
                dr8.Cells[_cstatisticsName.Index].Value = SUserInterface.AverageDayTest;
                dr8.Cells[_cstatisticsTotal.Index].Value = sr.TotalTestAveDayTimes;
                dr8.Cells[_cstatisticsBefBreakfast.Index].Value = sr.BeforeBreakfastTestAveDayTimes;
                dr8.Cells[_cstatisticsAftBreakfast.Index].Value = sr.AfterBreakfastTestAveDayTimes;
                dr8.Cells[_cstatisticsBefLunch.Index].Value = sr.BeforeLunchTestAveDayTimes;
                dr8.Cells[_cstatisticsAftLunch.Index].Value = sr.AfterLunchTestAveDayTimes;
                dr8.Cells[_cstatisticsBefDinner.Index].Value = sr.BeforeDinnerTestAveDayTimes;
                dr8.Cells[_cstatisticsAftDinner.Index].Value = sr.AfterDinnerTestAveDayTimes;
                dr8.Cells[_cstatisticsNight.Index].Value = sr.NightTestAveDayTimes;

                // All eight rows are built before any is added, so the table appears in its final
                // row order.
                _dgvStatistics.Rows.Add(dr);
                _dgvStatistics.Rows.Add(dr2);
                _dgvStatistics.Rows.Add(dr3);
                _dgvStatistics.Rows.Add(dr4);
                _dgvStatistics.Rows.Add(dr5);
                _dgvStatistics.Rows.Add(dr6);
                _dgvStatistics.Rows.Add(dr7);
                _dgvStatistics.Rows.Add(dr8);
            }
        }
        #endregion

        /// <summary>
        /// Turns the selected preset into a date range. Each range ends today and includes today,
        /// so Last 30 Days starts 29 days back and Last 7 Days starts 6 days back. The range is
        /// stored in the query manager, the patient is recalculated, and the visible tab is
        /// refreshed. The pickers can be edited only for Custom, which keeps whatever dates they
        /// already hold.
        /// </summary>
        private void cmbQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Set before the pickers are written, so their ValueChanged handlers return early
                // instead of recalculating with half-updated dates.
                isQueryTypeChange = true;
                eQueryType queryType = (new ComboxQueryType()).ReParse(cmbQueryType.SelectedItem.ToString());
                switch (queryType)
                {
                    case eQueryType.Last30Days:
                        dtpEndTime.Value = DateTime.Now.Date;
                        dtpStartTime.Value = DateTime.Now.Date.AddDays(-29);
                        break;
                    case eQueryType.Last7Days:
                        dtpEndTime.Value = DateTime.Now.Date;
                        dtpStartTime.Value = DateTime.Now.Date.AddDays(-6);
                        break;
                    case eQueryType.Last90Days:
                        dtpEndTime.Value = DateTime.Now.Date;
                        dtpStartTime.Value = DateTime.Now.Date.AddDays(-89);
                        break;
                    case eQueryType.Today:
                        dtpEndTime.Value = DateTime.Now.Date;
                        dtpStartTime.Value = DateTime.Now.Date;
                        break;
                    case eQueryType.Custom:
                        break;
                }

                // The stored range always uses the date part of the pickers, for presets and for
                // Custom alike.
                _queryTimeManager.FuncSetQueryInfo(queryType, dtpStartTime.Value.Date, dtpEndTime.Value.Date);

                if (queryType != eQueryType.Custom)
                {
                    dtpEndTime.Enabled = false;
                    dtpStartTime.Enabled = false;
                }
                else
                {
                    dtpEndTime.Enabled = true;
                    dtpStartTime.Enabled = true;
                }

                Patient patient = PatientManager.GetInstance().CurPatient;
                if (patient != null && patient.PatientResultManager != null)
                {
                    patient.FuncCalcute();
                }
                // Null arguments are enough because the tab handler reads only
                // tbCResults.SelectedIndex.
                this.tbCResults_SelectedIndexChanged(null, null);
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError("cmbQueryType_SelectedIndexChanged Error:" + ee.Message);
            }
            finally
            {
                // Cleared in finally so that an error cannot leave the pickers ignoring later user
                // edits.
                this.isQueryTypeChange = false;
            }
        }

        /// <summary>
        /// Handles a user change to the start date. It returns at once when the end picker's
        /// handler is the one moving this picker. It then keeps the range between zero and 90 days
        /// by moving the end date, stores the range, recalculates, and refreshes the visible tab.
        /// </summary>
        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (endChanging)
            {
                return;
            }
            try
            {
                // Set before the preset check so that the end-date write below is ignored by the
                // end picker's handler. The finally block clears it again on every path, including
                // the early return.
                startChanging = true;

                if (this.isQueryTypeChange)
                {
                    return;
                }

                DateTime startTime = dtpStartTime.Value.Date;
                DateTime endTime = dtpEndTime.Value.Date;

                // An end date before the new start is replaced by start plus 90 days, not by the
                // start date itself.
                if (endTime < startTime)
                {
                    dtpEndTime.Value = startTime.AddDays(90);
                    endTime = dtpEndTime.Value.Date;
                }

                // Days counts whole days between the two dates, so a difference of exactly 90 is
                // allowed. That range spans 91 calendar days when both ends are included. Moving
                // the start to 120 days before the end pulls the end to start plus 90.
                TimeSpan ts = endTime.Subtract(startTime);
                if (ts.Days > 90)
                {
                    dtpEndTime.Value = startTime.AddDays(90);
                    endTime = dtpEndTime.Value.Date;
                }

                eQueryType queryType = (new ComboxQueryType()).ReParse(cmbQueryType.SelectedItem.ToString());
                _queryTimeManager.FuncSetQueryInfo(queryType, dtpStartTime.Value.Date, dtpEndTime.Value.Date);

                Patient patient = PatientManager.GetInstance().CurPatient;
                if (patient != null && patient.PatientResultManager != null)
                {
                    patient.FuncCalcute();
                }
                this.tbCResults_SelectedIndexChanged(null, null);
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError("dtpStartTime_ValueChanged Error:" + ee.Message);
            }
            finally
            {
                startChanging = false;
            }
        }

        /// <summary>
        /// Handles a user change to the end date. It returns at once when the start picker's
        /// handler is moving this picker. An end date before the start is reset to start plus 90. A
        /// span over 90 days moves the start to end minus 90. The range is then stored, the patient
        /// recalculated and the visible tab refreshed.
        /// </summary>
        private void dtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (startChanging)
            {
                return;
            }
            try
            {
                endChanging = true;

                if (this.isQueryTypeChange)
                {
                    return;
                }

                DateTime startTime = dtpStartTime.Value.Date;
                DateTime endTime = dtpEndTime.Value.Date;

                // Here the end picker writes its own value. The start picker's handler ignores the
                // write only when startChanging is set, which it is not at this point.
                if (endTime < startTime)
                {
                    dtpEndTime.Value = startTime.AddDays(90);
                    endTime = dtpEndTime.Value.Date;
                }

                TimeSpan ts = endTime.Subtract(startTime);
                // Unlike the start handler, the other end of the range is moved here, so the date
                // the user just picked stays put.
                if (ts.Days > 90)
                {
                    dtpStartTime.Value = endTime.AddDays(-90);
                    startTime = dtpStartTime.Value.Date;
                }

                eQueryType queryType = (new ComboxQueryType()).ReParse(cmbQueryType.SelectedItem.ToString());
                _queryTimeManager.FuncSetQueryInfo(queryType, dtpStartTime.Value.Date, dtpEndTime.Value.Date);

                Patient patient = PatientManager.GetInstance().CurPatient;
                if (patient != null && patient.PatientResultManager != null)
                {
                    patient.FuncCalcute();
                }
                this.tbCResults_SelectedIndexChanged(null, null);
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError("dtpEndTime_ValueChanged Error:" + ee.Message);
            }
            finally
            {
                endChanging = false;
            }
        }

        /// <summary>
        /// Stores the selected work-off type in the shared query manager, recalculates the current
        /// patient and refreshes the visible tab. It also runs once from the constructor when the
        /// first item is selected.
        /// </summary>
        private void cmbWorkOff_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                eWorkOffType workOffType = (new ComboxeWorkOffType()).ReParse(cmbWorkOff.SelectedItem.ToString());
                _queryTimeManager.EWorkOffType = workOffType;

                Patient patient = PatientManager.GetInstance().CurPatient;
                if (patient != null && patient.PatientResultManager != null)
                {
                    patient.FuncCalcute();
                }
                this.tbCResults_SelectedIndexChanged(null, null);
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError("cmbWorkOff_SelectedIndexChanged Error:" + ee.Message);
            }
        }

        #region 导出
        /// <summary>
        /// Shows the export dialog modally and disposes it when it closes. It then writes this
        /// control's work-off type and date range back into the shared query manager and
        /// recalculates the patient. The visible tab is not refreshed here.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                FrmExport frmExport = new FrmExport();
                frmExport.ShowDialog();
                frmExport.Dispose();

                eWorkOffType workOffType = (new ComboxeWorkOffType()).ReParse(cmbWorkOff.SelectedItem.ToString());
                _queryTimeManager.EWorkOffType = workOffType;

                eQueryType queryType = (new ComboxQueryType()).ReParse(cmbQueryType.SelectedItem.ToString());
                _queryTimeManager.FuncSetQueryInfo(queryType, dtpStartTime.Value.Date, dtpEndTime.Value.Date);

                // Recalculation runs only for a patient that already has logbook results; the
                // inner check repeats the first part of this condition.
                if (PatientManager.GetInstance().CurPatient != null && PatientManager.GetInstance().CurPatient.PatientResultManager != null && PatientManager.GetInstance().CurPatient.PatientResultManager.LogbookResult != null)
                {
                    Patient patient = PatientManager.GetInstance().CurPatient;
                    if (patient != null && patient.PatientResultManager != null)
                    {
                        patient.FuncCalcute();
                    }
                }
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError(ee.Message);
            }
        }
        #endregion

        #region 人工读取
        /// <summary>
        /// Asks the runtime singleton to read the history from a connected meter. Without a
        /// connection it shows an information message and does nothing else. This handler does not
        /// recalculate or refresh the tabs.
        /// </summary>
        private void btnGetResult_Click(object sender, EventArgs e)
        {
            try
            {
                Runtimer runtimer = Runtimer.GetInstance();
                // Any status other than Connect counts as not connected.
                if (runtimer.ConnectStatus != eConnectStatus.Connect)
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                runtimer.FuncManualGetHistory();
            }
            catch (Exception ee)
            {
                ValnenoMessageBox.ShowError(ee.Message);
            }
        }
        #endregion

        private void label18_Click(object sender, EventArgs e)
        {

        }
    }
}
