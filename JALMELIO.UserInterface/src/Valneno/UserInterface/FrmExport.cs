/*
 * A Windows Forms dialog collects a date range, a work-off type, report-section checkboxes, a
 * folder and a file name, then writes the current patient's results to an .xls file. The
 * constructor fills the controls from the shared QueryTimeManager, from VarConfig keys and from
 * the current patient. The export button stores the query range in the manager and checks the
 * patient's logbook. It then starts the Excel write on a worker thread and blocks on a modal
 * hourglass form until the worker closes it, then opens the file if it exists. The worker reaches
 * the UI only through Invoke-marshalled helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
using System.Diagnostics;

using Valneno.Xml;
using Valneno.UI.Common.PC;
using JALMELIO.Business.Utils;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Utils.Localizations;
using JALMELIO.Business.Utils.ExcelOperators;

namespace Valneno.UserInterface
{
    public class FrmExport : Form
    {
        /// <summary>
        /// Shared singleton holding the query range and work-off type; this form both reads it at
        /// startup and writes it back.
        /// </summary>
        QueryTimeManager _queryTimeManager = QueryTimeManager.GetInstance();

        /// <summary>
        /// Created anew for each export and closed, disposed and set to null by ClosefrmHourglass
        /// once the worker finishes.
        /// </summary>
        private FrmHourglass frmHourglass;
        private Thread exportThread;

        public FrmExport()
        {
            InitializeComponent();

            //加载下拉框数据
            this.cmbQueryType.Items.AddRange(ComboxQueryType.name);
            this.cmbWorkOff.Items.AddRange(ComboxeWorkOffType.name);

            //显示当前默认的查询时间范围以及工作量选择情况
            cmbQueryType.Text = new ComboxQueryType().Parse(_queryTimeManager.EQueryType);
            // Only a custom range restores stored dates, after the combo event above. The picker
            // shows the day before the stored end time, so a stored end of the 11th appears as the
            // 10th.
            if (_queryTimeManager.EQueryType == eQueryType.Custom)
            {
                this.dtpStartTime.Value = _queryTimeManager.StartTime;
                this.dtpEndTime.Value = _queryTimeManager.EndTime.AddDays(-1);
            }
            // Selecting this item fires cmbWorkOff_SelectedIndexChanged, which writes the same
            // value back into the manager.
            cmbWorkOff.Text = new ComboxeWorkOffType().Parse(_queryTimeManager.EWorkOffType);

            //显示报表内容的勾选情况
            chkLogbook.Checked = Boolean.Parse(VarConfig.GetValue("logbook"));
            chkPie.Checked = Boolean.Parse(VarConfig.GetValue("pie"));
            chkTrend.Checked = Boolean.Parse(VarConfig.GetValue("trend"));
            chkStatistics.Checked = Boolean.Parse(VarConfig.GetValue("statistics"));
            chkMealABAveCurve.Checked = Boolean.Parse(VarConfig.GetValue("mealabavecurve"));

            this.txtFolder.Text = Application.StartupPath + @"\ExcelReport\";
            
            try
            {
                // Without a current patient, reading Id throws and the name falls back to
                // "default"; with patient P001 the name becomes "P001Report".
                this.txtFileName.Text = PatientManager.GetInstance().CurPatient.Id + "Report";
            }
            catch(Exception)
            {
                this.txtFileName.Text = "default";
            }
        }

        private void btnSetFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the dialog is caught below and ignored, leaving the folder
                // text unchanged.
                var folderbrowserdailog = new FolderBrowserDialog();
                folderbrowserdailog.SelectedPath = Application.StartupPath + @"\ExcelReport\";
                folderbrowserdailog.Description = SUserInterface.PleaseSelectPath;

                if (folderbrowserdailog.ShowDialog() == DialogResult.OK)
                {
                    txtFolder.Text = folderbrowserdailog.SelectedPath;
                }
                folderbrowserdailog.Dispose();
            }
            catch
            {
            }
        }

        private void cmbQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The switch has no Custom case, so a custom choice keeps whatever dates the
                // pickers already show. Ranges include today: Last7Days on the 10th gives the 4th
                // to the 10th, seven days.
                var queryType = new ComboxQueryType().ReParse(cmbQueryType.SelectedItem.ToString());
                switch (queryType)
                {
                    case eQueryType.Last90Days:
                        this.dtpEndTime.Value = DateTime.Now.Date;
                        this.dtpStartTime.Value = DateTime.Now.AddDays(-89).Date;
                        break;
                    case eQueryType.Last7Days:
                        this.dtpEndTime.Value = DateTime.Now.Date;
                        this.dtpStartTime.Value = DateTime.Now.AddDays(-6).Date;
                        break;
                    case eQueryType.Last30Days:
                        this.dtpEndTime.Value = DateTime.Now.Date;
                        this.dtpStartTime.Value = DateTime.Now.AddDays(-29).Date;
                        break;
                    case eQueryType.Today:
                        this.dtpEndTime.Value = DateTime.Now.Date;
                        this.dtpStartTime.Value = DateTime.Now.Date;
                        break;
                }

                // Only Custom lets the user edit the pickers; preset ranges are locked to the
                // values computed above.
                if (queryType != eQueryType.Custom)
                {
                    this.dtpEndTime.Enabled = false;
                    this.dtpStartTime.Enabled = false;
                }
                else
                {
                    this.dtpEndTime.Enabled = true;
                    this.dtpStartTime.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("cmbQueryType_SelectedIndexChanged Error:" + ex.Message);
            }
        }

        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime startDateTime = dtpStartTime.Value.Date;
                DateTime endDateTime = dtpEndTime.Value.Date;
                if (endDateTime < startDateTime)
                {
                    return;
                }
                TimeSpan timeSpan = endDateTime.Subtract(startDateTime);
                if (timeSpan.Days > 90)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("dtpStartTime_ValueChanged Error:" + ex.Message);
            }
        }

        private void dtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime startDateTime = dtpStartTime.Value.Date;
                DateTime endDateTime = dtpEndTime.Value.Date;
                if (endDateTime < startDateTime)
                {
                    return;
                }
                TimeSpan timeSpan = endDateTime.Subtract(startDateTime);
                if (timeSpan.Days > 90)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("dtpEndTime_ValueChanged Error:" + ex.Message);
            }
        }

        private void cmbWorkOff_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the query range, which is stored only on export, the work-off type goes
                // into the shared manager as soon as it is picked.
                var eWorkOffType = new ComboxeWorkOffType().ReParse(this.cmbWorkOff.SelectedItem.ToString());
                _queryTimeManager.EWorkOffType = eWorkOffType;
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("cmbWorkOff_SelectedIndexChanged Error:" + ex.Message);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            var queryType = new ComboxQueryType().ReParse(cmbQueryType.SelectedItem.ToString());
            // The range is stored before any patient check, so the manager holds it even if the
            // export stops below.
            _queryTimeManager.FuncSetQueryInfo(queryType, dtpStartTime.Value.Date, dtpEndTime.Value.Date);

            // The extension is always appended, e.g. "P001Report" becomes "P001Report.xls".
            string fileName = txtFileName.Text + ".xls";

            try
            {
                if (PatientManager.GetInstance().CurPatient != null)
                {
                    // The result manager and its logbook must exist before FuncCalcute runs and
                    // lstLogbookLine is counted; otherwise an error is shown and nothing is
                    // exported.
                    if (null == PatientManager.GetInstance().CurPatient.PatientResultManager 
                        || null == PatientManager.GetInstance().CurPatient.PatientResultManager.LogbookResult)
                    {
                        ValnenoMessageBox.ShowError(SUserInterface.InformationNoFind);
                        return;
                    }

                    var patient = PatientManager.GetInstance().CurPatient;
                    if (patient != null && patient.PatientResultManager != null)
                    {
                        patient.FuncCalcute();
                    }
                    // An empty logbook stops the export with a message, and no file or thread is
                    // created.
                    if (PatientManager.GetInstance().CurPatient.PatientResultManager.LogbookResult.lstLogbookLine.Count == 0)
                    {
                        ValnenoMessageBox.ShowError(SUserInterface.InformationIsZero);
                        return;
                    }

                    var customFilePath = txtFolder.Text;

                    frmHourglass = new FrmHourglass();
                    frmHourglass.FuncChangeInfo(SUserInterface.ExportReportResults);
                    // A Thread start takes one object, so the folder and file name travel to
                    // doExport inside a SaveParam.
                    exportThread = new Thread(doExport);
                    ThreadLanguageSet threadLanguageSet = new ThreadLanguageSet();
                    SaveParam saveParam = new SaveParam();
                    saveParam.customFilePath = customFilePath;
                    saveParam.fileName = fileName;
                    threadLanguageSet.LanguageSet(exportThread).Start(saveParam);

                    // ShowDialog blocks this handler until the worker closes the hourglass, so the
                    // file check below runs only after the export ends or fails.
                    this.frmHourglass.ShowDialog();

                    // An empty folder box falls back to ExcelReport under the startup path; folder
                    // "D:\Reports" gives "D:\Reports\P001Report.xls".
                    string filePath = System.Windows.Forms.Application.StartupPath + @"\ExcelReport\" + fileName;
                    if (!string.IsNullOrEmpty(customFilePath))
                    {
                        filePath = customFilePath + @"\" + fileName;
                    }

                    if (File.Exists(filePath))
                    {
                        // Process.Start on a document path opens it with the application Windows
                        // associates with .xls.
                        Process.Start(filePath);
                    }
                    // The form closes whether or not the file was found.
                    this.Close();
                }
                else
                {
                    ValnenoMessageBox.ShowError(SUserInterface.NullPatient);
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message); 
            }
        }

        /// <summary>
        /// Runs on the worker thread. Errors are shown through ShowInfo, and the finally block
        /// closes the hourglass even when the write throws.
        /// </summary>
        private void doExport(object saveParamObj)
        {
            try
            {
                // ClosefrmHourglass closes the hourglass only while it is Visible. Without this
                // delay, a fast export could reach it before ShowDialog displays the form, and the
                // dialog would stay open.
                Thread.Sleep(2000);

                // The "as" cast yields null for anything that is not a SaveParam.
                SaveParam saveParam = saveParamObj as SaveParam;

                ExcelOperator.GetInstance().FuncSetResultTOExcel(PatientManager.GetInstance().CurPatient, saveParam.customFilePath, saveParam.fileName);
            }
            catch (Exception ex)
            {
                ShowInfo("Error " + ex.Message);
            }
            finally
            {
                ClosefrmHourglass();
            }
        }

        private void ClosefrmHourglass()
        {
            // Called from the worker, so it re-invokes itself on the UI thread before touching the
            // form.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ClosefrmHourglass));
                return;
            }

            // The Visible and null checks let a repeated call do nothing once the hourglass is
            // already closed.
            if (this.frmHourglass != null && this.frmHourglass.Visible == true)
            {
                this.frmHourglass.Close();
                this.frmHourglass.Dispose();
                this.frmHourglass = null;
            }
        }

        private void ShowInfo(string info)
        {
            if (this.InvokeRequired)
            {
                // The same marshalling as ClosefrmHourglass: the worker's message is passed
                // through Invoke so the message box runs on the UI thread.
                StringInfoHandler stringInfoHandler = new StringInfoHandler(ShowInfo);
                this.Invoke(stringInfoHandler,info);
                return;
            }

            Valneno.UI.Common.PC.ValnenoMessageBox.ShowInfo(info);
        }

        /// <summary>
        /// Each checkbox handler saves its state under the key the constructor reads back, so keys
        /// must stay identical in both places.
        /// </summary>
        private void chkLogbook_CheckedChanged(object sender, EventArgs e)
        {
            VarConfig.SaveValue("logbook", this.chkLogbook.Checked.ToString());
        }
        private void chkTrend_CheckedChanged(object sender, EventArgs e)
        {
            VarConfig.SaveValue("trend", this.chkTrend.Checked.ToString());
        }
        private void chkMealABAveCurve_CheckedChanged(object sender, EventArgs e)
        {
            VarConfig.SaveValue("mealabavecurve", this.chkMealABAveCurve.Checked.ToString());
        }
        private void chkPie_CheckedChanged(object sender, EventArgs e)
        {
            VarConfig.SaveValue("pie", this.chkPie.Checked.ToString());
        }
        private void chkStatistics_CheckedChanged(object sender, EventArgs e)
        {
            VarConfig.SaveValue("statistics", this.chkStatistics.Checked.ToString());
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies layout and text from the form's resource file. The event
        /// wiring here connects the pickers, combos, checkboxes and buttons to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExport));
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWorkOff = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.cmbQueryType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkMealABAveCurve = new System.Windows.Forms.CheckBox();
            this.chkStatistics = new System.Windows.Forms.CheckBox();
            this.chkTrend = new System.Windows.Forms.CheckBox();
            this.chkPie = new System.Windows.Forms.CheckBox();
            this.chkLogbook = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSetFolder = new System.Windows.Forms.Button();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cmbQueryType);
            this.groupBox1.Controls.Add(this.cmbWorkOff);
            this.groupBox1.Controls.Add(this.dtpStartTime);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpEndTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.chkMealABAveCurve);
            this.groupBox2.Controls.Add(this.chkStatistics);
            this.groupBox2.Controls.Add(this.chkTrend);
            this.groupBox2.Controls.Add(this.chkPie);
            this.groupBox2.Controls.Add(this.chkLogbook);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkMealABAveCurve
            // 
            resources.ApplyResources(this.chkMealABAveCurve, "chkMealABAveCurve");
            this.chkMealABAveCurve.Name = "chkMealABAveCurve";
            this.chkMealABAveCurve.UseVisualStyleBackColor = true;
            this.chkMealABAveCurve.CheckedChanged += new System.EventHandler(this.chkMealABAveCurve_CheckedChanged);
            // 
            // chkStatistics
            // 
            resources.ApplyResources(this.chkStatistics, "chkStatistics");
            this.chkStatistics.Name = "chkStatistics";
            this.chkStatistics.UseVisualStyleBackColor = true;
            this.chkStatistics.CheckedChanged += new System.EventHandler(this.chkStatistics_CheckedChanged);
            // 
            // chkTrend
            // 
            resources.ApplyResources(this.chkTrend, "chkTrend");
            this.chkTrend.Name = "chkTrend";
            this.chkTrend.UseVisualStyleBackColor = true;
            this.chkTrend.CheckedChanged += new System.EventHandler(this.chkTrend_CheckedChanged);
            // 
            // chkPie
            // 
            resources.ApplyResources(this.chkPie, "chkPie");
            this.chkPie.Name = "chkPie";
            this.chkPie.UseVisualStyleBackColor = true;
            this.chkPie.CheckedChanged += new System.EventHandler(this.chkPie_CheckedChanged);
            // 
            // chkLogbook
            // 
            resources.ApplyResources(this.chkLogbook, "chkLogbook");
            this.chkLogbook.Name = "chkLogbook";
            this.chkLogbook.UseVisualStyleBackColor = true;
            this.chkLogbook.CheckedChanged += new System.EventHandler(this.chkLogbook_CheckedChanged);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.btnExport);
            this.groupBox3.Controls.Add(this.txtFileName);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btnSetFolder);
            this.groupBox3.Controls.Add(this.txtFolder);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.Name = "txtFileName";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSetFolder
            // 
            resources.ApplyResources(this.btnSetFolder, "btnSetFolder");
            this.btnSetFolder.Name = "btnSetFolder";
            this.btnSetFolder.UseVisualStyleBackColor = true;
            this.btnSetFolder.Click += new System.EventHandler(this.btnSetFolder_Click);
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            this.txtFolder.BackColor = System.Drawing.SystemColors.Info;
            this.txtFolder.Name = "txtFolder";
            // 
            // FrmExport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(237, 163, 0);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmExport";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Control fields created in InitializeComponent; the handlers above read the pickers,
        /// combos, text boxes and checkboxes.
        /// </summary>
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbWorkOff;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.ComboBox cmbQueryType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkStatistics;
        private System.Windows.Forms.CheckBox chkTrend;
        private System.Windows.Forms.CheckBox chkPie;
        private System.Windows.Forms.CheckBox chkLogbook;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSetFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.CheckBox chkMealABAveCurve;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label4;
    }
}
