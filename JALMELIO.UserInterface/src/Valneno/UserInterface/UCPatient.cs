/*
 * Shows and edits the current patient held by the PatientManager singleton on four tabs: personal
 * data, glucose ranges, meal time slots with workdays, and linked device IDs. FuncRefreshPatient
 * copies CurPatient into the controls and must be called again whenever CurPatient changes,
 * because the control does not watch it. Each save button copies one tab back into CurPatient,
 * calls FuncRefreshDB to persist it, and for condition data then calls FuncRefreshCustomCondition.
 * Glucose values are converted between stored and displayed units through UnitManager, using the
 * same unit choice on load and on save. Adding and deleting patients go through modal dialogs, and
 * MainForm updates the rest of the UI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

using Valneno.Log;
using Valneno.Xml;

using Valneno.UI.Common.PC;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Utils;

namespace Valneno.UserInterface
{
    public partial class UCPatient : UserControl
    {
        /// <summary>
        /// Both graph controls are created hidden by InitialZedgraph and docked to fill
        /// pnlRangeGraphic and pnlTimeGraphic.
        /// </summary>
        private ZedGraphControl _graphicRange;
        private ZedGraphControl _graphicTime;

        /// <summary>
        /// 病患管理器
        /// </summary>
        PatientManager patientManager = PatientManager.GetInstance();
        
        /// <summary>
        /// 单位管理器
        /// </summary>
        UnitManager _unitManager = UnitManager.GetInstance();

        /// <summary>
        /// Every setup step sits in one try block, so the first failure is logged through
        /// LogUtil.ShowInfo and the remaining steps are skipped. The control still appears, partly
        /// filled.
        /// </summary>
        public UCPatient()
        {
            try
            {
                // InitializeComponent must run before InitialZedgraph, because the panels that
                // receive the graphs are created there.
                InitializeComponent();
                InitialZedgraph();

                // Setting SelectedIndex to 0 needs at least one item in the list. An empty list
                // throws, and the catch below handles it.
                cmbPatientSex.Items.AddRange(ComboxSex.name);
                cmbPatientSex.SelectedIndex = 0;


                cmbDiabetesType.Items.AddRange(ComboxDiabetesType.name);
                cmbDiabetesType.SelectedIndex = 0;

                // All seven weekday combos get the same item list. Monday to Friday default to
                // index 0 and Saturday and Sunday to index 1, so that list needs at least two
                // entries. FuncRefreshPatient later replaces these defaults with the patient's own
                // values.
                cmbMonday.Items.AddRange(ComboxWorkOROff.name);
                cmbThursday.Items.AddRange(ComboxWorkOROff.name);
                cmbWednesday.Items.AddRange(ComboxWorkOROff.name);
                cmbTuesday.Items.AddRange(ComboxWorkOROff.name);
                cmbFriday.Items.AddRange(ComboxWorkOROff.name);
                cmbSaturday.Items.AddRange(ComboxWorkOROff.name);
                cmbSunday.Items.AddRange(ComboxWorkOROff.name);

                cmbMonday.SelectedIndex = 0;
                cmbThursday.SelectedIndex = 0;
                cmbWednesday.SelectedIndex = 0;
                cmbTuesday.SelectedIndex = 0;
                cmbFriday.SelectedIndex = 0;

                cmbSaturday.SelectedIndex = 1;
                cmbSunday.SelectedIndex = 1;

                // bool.Parse accepts only "True" or "False", in any letter case. Any other config
                // value throws, the constructor stops here, and btnDelete keeps its designer
                // visibility.
                if (bool.Parse(ConstConfig.GetValue(Consts.DoctorVersion)))
                {
                    btnDelete.Visible = true;
                }
                else
                {
                    btnDelete.Visible = false;
                }


            }
            catch (Exception ex)
            {
                LogUtil.ShowInfo("病患信息加载异常" + ex.Message);
            }
        }

        /// <summary>
        /// Adds both graphs after InitializeComponent, so each fills its panel through
        /// DockStyle.Fill.
        /// </summary>
        private void InitialZedgraph()
        {
            _graphicRange = new ZedGraphControl();
            _graphicRange.Visible = false;
            _graphicRange.Dock = DockStyle.Fill;
            _graphicRange.BackColor = Color.Transparent;
            pnlRangeGraphic.Controls.Add(_graphicRange);

            _graphicTime = new ZedGraphControl();
            _graphicTime.Dock = DockStyle.Fill;
            _graphicTime.Visible = false;
            _graphicTime.BackColor = Color.Transparent;
            pnlTimeGraphic.Controls.Add(_graphicTime);
        }

        /// <summary>
        /// 刷新病患的信息
        /// </summary>
        public void FuncRefreshPatient()
        {
            // With no current patient the method does nothing, and the controls keep whatever they
            // showed before. An exception stops the copy at that point: earlier controls show the
            // new patient and later ones still show old values.
            try
            {
                if (patientManager.CurPatient != null)
                {
                    lblPatientName.Text = patientManager.CurPatient.LastName + " " + patientManager.CurPatient.FirstName;
                    txtPatientId.Text = patientManager.CurPatient.Id;
                    txtPatientLastName.Text = patientManager.CurPatient.LastName;
                    txtPatientFirstName.Text = patientManager.CurPatient.FirstName;
                    cmbPatientSex.SelectedItem = new ComboxSex().Parse(patientManager.CurPatient.Sex);

                    // DateTimePicker.Value throws if the date falls outside the designer's MinDate
                    // and MaxDate range, years 1800 to 2100. The catch below then logs the error.
                    dtpPatientBrithday.Value = patientManager.CurPatient.Birthday;

                    cmbDiabetesType.SelectedItem = new ComboxDiabetesType().Parse(patientManager.CurPatient.DiabetesType);

                    dtpDiabetesConfirmDt.Value = patientManager.CurPatient.DiabetesConfirmDt;

                    txtPatientComment.Text = patientManager.CurPatient.Comment;

                    // The display unit is ShowUnit unless AutoUnit is set, in which case the
                    // runtime's Unit is used. btnGluRangeSave_Click picks the unit the same way,
                    // so shown values convert back to the same stored values.
                    string curUnit = _unitManager.ShowUnit;

                    if (_unitManager.AutoUnit)
                    {
                        curUnit = JALMELIO.Business.Runtimes.Runtimer.GetInstance().Unit;
                    }
                    // NumericUpDown.Value throws when the converted value falls outside Minimum
                    // and Maximum (Maximum is 1000 here). The float result is cast to decimal
                    // before it is assigned.
                    nudBefMealLow.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.BefMealLow, curUnit);
                    nudBefMealHigh.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.BefMealHigh, curUnit);
                    nudAftMealLow.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.AftMealLow, curUnit);
                    nudAftMealHigh.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.AftMealHigh, curUnit);
                    nudHypoLowLimit.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.HypoglycemiaLow, curUnit);
                    nudHyperHighLimit.Value = (decimal)_unitManager.FuncGetShowValue(patientManager.CurPatient.PatientCustomCondition.HyperglycemiaHigh, curUnit);

                    // The four unit labels show the same unit used for the conversions above, so
                    // the numbers and their labels always agree.
                    lblAftMealUnit.Text = curUnit;
                    lblBefMealUnit.Text = curUnit;
                    lblHyperHighLimitUnit.Text = curUnit;
                    lblHypoLowLimitUnit.Text = curUnit;

                    // Full DateTime values are assigned, but the custom-format pickers are meant
                    // for editing hour and minute. btnTimeSlotSave_Click reads back only those two
                    // parts.
                    dtpBefBreakfast.Value = patientManager.CurPatient.PatientCustomCondition.BefBreakfast;
                    dtpAftBreakfast.Value = patientManager.CurPatient.PatientCustomCondition.AftBreakfast;
                    dtpBefLunch.Value = patientManager.CurPatient.PatientCustomCondition.BefLunch;

                    dtpAftLunch.Value = patientManager.CurPatient.PatientCustomCondition.AftLunch;
                    dtpBefDinner.Value = patientManager.CurPatient.PatientCustomCondition.BefDinner;
                    dtpAftDinner.Value = patientManager.CurPatient.PatientCustomCondition.AftDinner;

                    dtpNight.Value = patientManager.CurPatient.PatientCustomCondition.Night;
                    cmbMonday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Monday);
                    cmbThursday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Thursday);
                    cmbWednesday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Wednesday);
                    cmbTuesday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Tuesday);
                    cmbFriday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Friday);
                    cmbSaturday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Saturday);
                    cmbSunday.SelectedItem = new ComboxWorkOROff().Parse(patientManager.CurPatient.PatientCustomCondition.Sunday);

                    // The list is cleared first so that refreshing for another patient replaces
                    // the device IDs instead of adding to them.
                    lstDeviceIDs.Items.Clear();
                    JALMELIO.Business.Runtimes.DevicePatientManager _devicePatientManager = JALMELIO.Business.Runtimes.DevicePatientManager.GetInstance();
                    List<string> lstDevid = _devicePatientManager.FuncGetDeviceIds(patientManager.CurPatient.Id);
                    for (int i = 0; i < lstDevid.Count; i++)
                    {
                        lstDeviceIDs.Items.Add(lstDevid[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.ShowInfo("病患信息加载异常" + ex.Message);
            }
        }

        #region EVENTS
        /// <summary>
        /// Cancelling the dialog changes nothing. On OK, the new patient is first registered with
        /// PatientManager, then linked to the current doctor if one is logged in, and finally added
        /// to MainForm. This handler has no try block, so exceptions from these calls are not
        /// caught here.
        /// </summary>
        private void btnAddPatient_Click(object sender, EventArgs e)
        {
            FrmAddPatient addpatient = new FrmAddPatient();
            if (addpatient.ShowDialog() == DialogResult.OK)
            {
                Patient _patient = addpatient.PatientForForm;

                patientManager.FuncNewPatient(_patient);

                DoctorManager _doctorManager = DoctorManager.GetInstance();

                if (_doctorManager.CurDoctor != null)
                {
                    _doctorManager.CurDoctor.FuncDiagnosePatient(_patient.Id);
                }

                JALMELIO.UserInterface.MainForm.GetInstance().FuncAddPatient(_patient);    //< 在UI中添加1个病患界面
            }
        }

        /// <summary>
        /// 保存病患信息
        /// </summary>
        private void btnPatientSave_Click(object sender, EventArgs e)
        {
            // Writes the personal data tab into CurPatient only after DoValidationInfo returns
            // true; it shows an error if no patient is current.
            try
            {
                if (patientManager.CurPatient != null)
                {
                    if (DoValidationInfo())
                    {
                        patientManager.CurPatient.FirstName = txtPatientFirstName.Text.Trim();
                        patientManager.CurPatient.LastName = txtPatientLastName.Text.Trim();
                        // If a combo has no selection, ToString on the null item throws. Fields
                        // already assigned stay changed in memory, but FuncRefreshDB is not
                        // reached, and the catch shows the message.
                        patientManager.CurPatient.Sex = new ComboxSex().ReParse(cmbPatientSex.SelectedItem.ToString());
                        patientManager.CurPatient.Birthday = dtpPatientBrithday.Value;
                        patientManager.CurPatient.DiabetesType = new ComboxDiabetesType().ReParse(cmbDiabetesType.SelectedItem.ToString());
                        patientManager.CurPatient.DiabetesConfirmDt = dtpDiabetesConfirmDt.Value;
                        patientManager.CurPatient.Comment = txtPatientComment.Text;

                        patientManager.CurPatient.FuncRefreshDB();          //< 更新数据库

                        ValnenoMessageBox.ShowInfo("OK");

                        // The header name is updated only after FuncRefreshDB has returned without
                        // an exception.
                        lblPatientName.Text = patientManager.CurPatient.LastName + " " + patientManager.CurPatient.FirstName;
                    }
                }
                else
                {
                    ValnenoMessageBox.ShowError("Selezionare il paziente!");
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 验证病患信息
        /// </summary>        
        private bool DoValidationInfo()
        {
            // Trims both names and checks them in order, last name first. Whitespace-only text
            // counts as empty. The first failure throws a ValidationException that carries the
            // offending control. The local catch shows the message, moves focus to that control
            // and returns false. For example, if both names are blank, only the last-name message
            // appears and the last-name box gets focus.
            try
            {
                if (String.IsNullOrEmpty(txtPatientLastName.Text.Trim()))
                {
                    throw new Business.Utils.Validations.ValidationException(this.txtPatientLastName, SUserInterface.LastNameCantBeNull);
                }

                if (String.IsNullOrEmpty(txtPatientFirstName.Text.Trim()))
                {
                    throw new Business.Utils.Validations.ValidationException(this.txtPatientFirstName, SUserInterface.FirstNameCantBeNull);
                }

                return true;
            }
            catch (Business.Utils.Validations.ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();

                return false;
            }
        }

        /// <summary>
        /// 保存血糖判断范围
        /// </summary>
        private void btnGluRangeSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (patientManager.CurPatient != null)
                {
                    // The entered values are converted from this unit back into the stored unit.
                    // In automatic mode, the unit is the meter's, as when the values were shown.
                    string unit = _unitManager.ShowUnit;

                    if (_unitManager.AutoUnit)
                    {
                        unit = JALMELIO.Business.Runtimes.Runtimer.GetInstance().Unit;
                    }

                    // FuncGetDefaultValue converts each entered value from the display unit back
                    // to the stored unit. Each decimal is narrowed to float first.
                    patientManager.CurPatient.PatientCustomCondition.BefMealLow = _unitManager.FuncGetDefaultValue((float)nudBefMealLow.Value, unit);
                    patientManager.CurPatient.PatientCustomCondition.BefMealHigh = _unitManager.FuncGetDefaultValue((float)nudBefMealHigh.Value, unit);
                    patientManager.CurPatient.PatientCustomCondition.AftMealLow = _unitManager.FuncGetDefaultValue((float)nudAftMealLow.Value, unit);
                    patientManager.CurPatient.PatientCustomCondition.AftMealHigh = _unitManager.FuncGetDefaultValue((float)nudAftMealHigh.Value, unit);
                    patientManager.CurPatient.PatientCustomCondition.HypoglycemiaLow = _unitManager.FuncGetDefaultValue((float)nudHypoLowLimit.Value, unit);
                    patientManager.CurPatient.PatientCustomCondition.HyperglycemiaHigh = _unitManager.FuncGetDefaultValue((float)nudHyperHighLimit.Value,unit);

                    // The record is saved with FuncRefreshDB before FuncRefreshCustomCondition is
                    // called. The same order is used for time slots and workdays.
                    patientManager.CurPatient.FuncRefreshDB();         //< 更新数据库
                    patientManager.CurPatient.FuncRefreshCustomCondition();
                    ValnenoMessageBox.ShowInfo("OK");
                }
                else
                {
                    ValnenoMessageBox.ShowError("Unknow Patient!");        //< 未知病患
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// 保存计时报告时间段
        /// </summary>
        private void btnTimeSlotSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (patientManager.CurPatient != null)
                {
                    // Each picker's hour and minute are placed on the same date, 2000-01-01, so
                    // the checks below compare clock times only. Seconds are dropped.
                    DateTime dtBefBreakfast = new DateTime(2000, 1, 1, dtpBefBreakfast.Value.Hour, dtpBefBreakfast.Value.Minute, 0);
                    DateTime dtAftBreakfast = new DateTime(2000, 1, 1, dtpAftBreakfast.Value.Hour, dtpAftBreakfast.Value.Minute, 0);
                    DateTime dtBefLunch = new DateTime(2000, 1, 1, dtpBefLunch.Value.Hour, dtpBefLunch.Value.Minute, 0);
                    DateTime dtAftLunch = new DateTime(2000, 1, 1, dtpAftLunch.Value.Hour, dtpAftLunch.Value.Minute, 0);
                    DateTime dtBefDinner = new DateTime(2000, 1, 1, dtpBefDinner.Value.Hour, dtpBefDinner.Value.Minute, 0);
                    DateTime dtAftDinner = new DateTime(2000, 1, 1, dtpAftDinner.Value.Hour, dtpAftDinner.Value.Minute, 0);
                    DateTime dtNight = new DateTime(2000, 1, 1, dtpNight.Value.Hour, dtpNight.Value.Minute, 0);

                    // A night time before 10:00 is moved to the next day so that it can come after
                    // a late dinner. For example, night 01:30 becomes 2000-01-02 01:30, later than
                    // after-dinner 21:00, so the order check passes. Night 21:00 stays on the same
                    // day and must not be earlier than after-dinner.
                    if (dtpNight.Value.Hour < 10)
                    {
                        dtNight = new DateTime(2000, 1, 2, dtpNight.Value.Hour, dtpNight.Value.Minute, 0);
                    }

                    // The seven times must not decrease from before-breakfast through night. Equal
                    // neighbouring times pass, because only a strictly greater earlier time fails.
                    // On any violation an error is shown and the method returns before anything is
                    // changed.
                    if (dtBefBreakfast > dtAftBreakfast || 
                        dtAftBreakfast > dtBefLunch || 
                        dtBefLunch > dtAftLunch ||
                        dtAftLunch > dtBefDinner || 
                        dtBefDinner > dtAftDinner ||
                        dtAftDinner > dtNight )
                    {
                        ValnenoMessageBox.ShowError(SUserInterface.TimeInterleaving);
                        return;
                    }

                    //打印报告时间段
                    patientManager.CurPatient.PatientCustomCondition.befBreakfastHour = dtpBefBreakfast.Value.Hour;
                    // Only the raw hour and minute are stored. The next-day shift for night is
                    // used just for the check above.
                    patientManager.CurPatient.PatientCustomCondition.befBreakfastMinute = dtpBefBreakfast.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.aftBreakfastHour = dtpAftBreakfast.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.aftBreakfastMinute = dtpAftBreakfast.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.befLunchHour = dtpBefLunch.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.befLunchMinute = dtpBefLunch.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.aftLunchHour = dtpAftLunch.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.aftLunchMinute = dtpAftLunch.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.befDinnerHour = dtpBefDinner.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.befDinnerMinute = dtpBefDinner.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.aftDinnerHour = dtpAftDinner.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.aftDinnerMinute = dtpAftDinner.Value.Minute;
                    patientManager.CurPatient.PatientCustomCondition.nightHour = dtpNight.Value.Hour;
                    patientManager.CurPatient.PatientCustomCondition.nightMinute = dtpNight.Value.Minute;
                    

                    patientManager.CurPatient.FuncRefreshDB();         //< 更新数据库
                    patientManager.CurPatient.FuncRefreshCustomCondition();
                    ValnenoMessageBox.ShowInfo(SUserInterface.ChangeSuccessed);
                }
                else
                {
                    ValnenoMessageBox.ShowError("Unknow Patient!");     //< 未知病患
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Copies the seven workday combos into the custom condition through ReParse and then
        /// persists it. The designer also wires button1 to this handler. A combo with no selection
        /// makes ToString throw before FuncRefreshDB runs, and the catch shows the message.
        /// </summary>
        private void btnWorkSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (patientManager.CurPatient != null)
                {
                    patientManager.CurPatient.PatientCustomCondition.Monday = new ComboxWorkOROff().ReParse(cmbMonday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Tuesday = new ComboxWorkOROff().ReParse(cmbTuesday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Wednesday = new ComboxWorkOROff().ReParse(cmbWednesday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Thursday = new ComboxWorkOROff().ReParse(cmbThursday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Friday = new ComboxWorkOROff().ReParse(cmbFriday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Saturday = new ComboxWorkOROff().ReParse(cmbSaturday.SelectedItem.ToString());
                    patientManager.CurPatient.PatientCustomCondition.Sunday = new ComboxWorkOROff().ReParse(cmbSunday.SelectedItem.ToString());

                    patientManager.CurPatient.FuncRefreshDB();         //< 更新数据库
                    patientManager.CurPatient.FuncRefreshCustomCondition();
                    ValnenoMessageBox.ShowInfo(SUserInterface.ChangeSuccessed);
                }
                else
                {
                    ValnenoMessageBox.ShowError("Unknow Patient!");     //< 未知病患
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// FrmDeletePatient decides which patients to remove. Only on OK is its lstRemovedPatient
        /// passed to MainForm, which updates the UI for those patients.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            FrmDeletePatient frmdeletepatient = new FrmDeletePatient();
            frmdeletepatient.ShowDialog();
            if (frmdeletepatient.DialogResult == DialogResult.OK)
            {
                JALMELIO.UserInterface.MainForm.GetInstance().FuncRemovedPatient(frmdeletepatient.lstRemovedPatient);
            }
        }
        #endregion

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
