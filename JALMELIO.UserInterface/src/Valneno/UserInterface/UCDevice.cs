/*
 * Presents a WinForms panel for one meter. It shows the meter ID, unit and linked patient, and
 * lets the user choose automatic or manual port selection and automatic result download. It also
 * reads or writes the meter's clock and its mode and alarm settings. Choices made here go both
 * into the Runtimer and into VarConfig, and the constructor reads them back from VarConfig when
 * the control is built. Every meter command goes through one CommandSyncDealer, addressed by
 * Consts.XTInst plus the Runtimer's pipeID. Reading turns received bytes into combo-box text with
 * Parse, and writing checks the selections and turns them back into bytes with ReParse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valneno.Business.Communications;
using Valneno.Business.Utils.Validations;
using Valneno.Communication.Buses;
using Valneno.Log;
using Valneno.UI.Common.PC;
using Valneno.Util;
using Valneno.Xml;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Commons;

namespace Valneno.UserInterface
{
    /// <summary>
    /// Hosts the controls built by InitializeComponent; the business objects are fetched once in
    /// the constructor and kept for the control's lifetime.
    /// </summary>
    public class UCDevice : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runtimer obtained in the constructor; supplies connection status, McuID, pipeID and
        /// Unit, and receives the port and download choices made on this panel.
        /// </summary>
        private Runtimer _runtimer;
        /// <summary>
        /// Maps a meter's McuID to a patient ID; it is read when the device info is refreshed and
        /// written after the relate-patient dialog.
        /// </summary>
        private DevicePatientManager _devicePatientManager;
        /// <summary>
        /// Turns a patient ID into a Patient whose ToString and ShowUnit fill the patient and unit
        /// labels.
        /// </summary>
        private PatientManager _patientManager;
        /// <summary>
        /// Created with the control and used for every clock, mode and alarm command; each call is
        /// addressed with Consts.XTInst followed by the Runtimer's pipeID.
        /// </summary>
        protected CommandSyncDealer _commandSyncDealer = new CommandSyncDealer();
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label lblDeviceNo;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel1;
        private RadioButton rdoAutoCOM;
        private RadioButton rdoManualCOM;
        private Label label3;
        private ComboBox cmbCOM;
        private GroupBox groupBox3;
        private CheckBox chkAutoGetResult;
        private Button btnManualGetResult;
        private Button btnX44TimePCSet;
        private GroupBox grpX44TimeInfo;
        private Button btnX44TimeInfoSet;
        private Button btnX44TimeInfoRead;
        private DateTimePicker dtpX44TimeInfo;
        private ComboBox cmbXB3KETONEModel;
        private ComboBox cmbXB1DateModel;
        private ComboBox cmbXB2HypoModel;
        private ComboBox cmbX99OperateModel;
        private GroupBox groupBox4;
        private GroupBox grpXB1DateModel;
        private GroupBox grpXB3KETONEModel;
        private GroupBox grpX99OperateModel;
        private GroupBox grpXB2HypoModel;
        /// <summary>
        /// Holds five alarm rows, each an enable, hour and minute combo box with two labels; the
        /// operate-mode handler enables or disables the whole group.
        /// </summary>
        private GroupBox grpXB4AClock;
        private ComboBox cmbXB4AClockminute5;
        private ComboBox cmbXB4AClockhour5;
        private Label label22;
        private Label label23;
        private ComboBox cmbXB4AClockEnable5;
        private ComboBox cmbXB4AClockminute4;
        private ComboBox cmbXB4AClockhour4;
        private Label label20;
        private Label label21;
        private ComboBox cmbXB4AClockEnable4;
        private ComboBox cmbXB4AClockminute3;
        private ComboBox cmbXB4AClockhour3;
        private Label label18;
        private Label label19;
        private ComboBox cmbXB4AClockEnable3;
        private ComboBox cmbXB4AClockminute2;
        private ComboBox cmbXB4AClockhour2;
        private Label label16;
        private Label label17;
        private ComboBox cmbXB4AClockEnable2;
        private ComboBox cmbXB4AClockminute1;
        private ComboBox cmbXB4AClockhour1;
        private Label label15;
        private Label label14;
        private ComboBox cmbXB4AClockEnable1;
        private Button btnMeterInfoSet;
        private Button btnMeterInfoRead;
        private Label label4;
        private Label lblUnit;
        private Label lblPatientInfo;
        private Button btnRelatePatient;
        /// <summary>
        /// Order matters: InitializeComponent wires the event handlers, and _runtimer must be
        /// assigned before the radio buttons are set, because setting Checked raises CheckedChanged
        /// and those handlers do nothing while _runtimer is null.
        /// </summary>
        public UCDevice()
        {
            this.InitializeComponent();
            this._runtimer = Runtimer.GetInstance();
            this._devicePatientManager = DevicePatientManager.GetInstance();
            this._patientManager = PatientManager.GetInstance();
            // bool.Parse throws on a value that is not true or false, and the constructor has no
            // try block, so a bad autoPipe or autoGetResult entry stops the control from being
            // built. A change of Checked here runs the matching handler, which saves the value
            // back and, in manual mode, fills the port list.
            rdoAutoCOM.Checked = bool.Parse(VarConfig.GetValue("autoPipe"));
            rdoManualCOM.Checked = !bool.Parse(VarConfig.GetValue("autoPipe"));
            chkAutoGetResult.Checked = bool.Parse(VarConfig.GetValue("autoGetResult"));

            // Each combo box is filled from the matching type's name array, so item text lines up
            // with what Parse returns and ReParse accepts. Nothing is selected yet, so the Set
            // validations fail until the user chooses a value or Read fills them.
            cmbX99OperateModel.Items.AddRange(TypeX99OperateModel.name);
            cmbXB1DateModel.Items.AddRange(TypeXB1DateModel.name);
            cmbXB2HypoModel.Items.AddRange(TypeXB2HypoModel.name);
            cmbXB3KETONEModel.Items.AddRange(TypeXB3KETONEModel.name);
            cmbXB4AClockEnable1.Items.AddRange(TypeXB4AClock.name);
            cmbXB4AClockEnable2.Items.AddRange(TypeXB4AClock.name);
            cmbXB4AClockEnable3.Items.AddRange(TypeXB4AClock.name);
            cmbXB4AClockEnable4.Items.AddRange(TypeXB4AClock.name);
            cmbXB4AClockEnable5.Items.AddRange(TypeXB4AClock.name);
            cmbXB4AClockhour1.Items.AddRange(TypeXB4AClockHour.name);
            cmbXB4AClockhour2.Items.AddRange(TypeXB4AClockHour.name);
            cmbXB4AClockhour3.Items.AddRange(TypeXB4AClockHour.name);
            cmbXB4AClockhour4.Items.AddRange(TypeXB4AClockHour.name);
            cmbXB4AClockhour5.Items.AddRange(TypeXB4AClockHour.name);
            cmbXB4AClockminute1.Items.AddRange(TypeXB4AClockMinute.name);
            cmbXB4AClockminute2.Items.AddRange(TypeXB4AClockMinute.name);
            cmbXB4AClockminute3.Items.AddRange(TypeXB4AClockMinute.name);
            cmbXB4AClockminute4.Items.AddRange(TypeXB4AClockMinute.name);
            cmbXB4AClockminute5.Items.AddRange(TypeXB4AClockMinute.name);

            
        }


        /// <summary>
        /// Shows the connected meter's ID, unit and linked patient (none for a meter that has no
        /// patient). When McuID is empty only the device label changes, so the unit and patient
        /// labels keep whatever they showed before.
        /// </summary>
        public void FuncRefreshDeviceInfo()
        {
            try
            {
                if (string.IsNullOrEmpty(this._runtimer.McuID))
                {
                    lblDeviceNo.Text = SUserInterface.NullMeter;
                }
                else
                {
                    this.lblDeviceNo.Text = this._runtimer.McuID;
                    lblUnit.Text = this._runtimer.Unit;

                    //显示关联的患者信息
                    string pId = this._devicePatientManager.FuncGetPatientId(this._runtimer.McuID);
                    Patient pat = this._patientManager.FuncGetPatient(pId);
                    // Cleared before the null check so that, when no Patient comes back, no
                    // earlier patient text is left on screen.
                    lblPatientInfo.Text = string.Empty;
                    if (pat != null)
                    {
                        lblPatientInfo.Text = pat.ToString();
                        // A linked patient's ShowUnit replaces the meter's Unit set above;
                        // btnRelatePatient_Click is where the meter's Unit gets copied into
                        // ShowUnit.
                        lblUnit.Text = pat.ShowUnit;
                    }
                }               
            }
            catch (Exception ex)
            {

                // Errors here go to LogUtil.ShowError rather than to the message box used by the
                // button handlers.
                LogUtil.ShowError(ex.Message);
            }

        }




        /// <summary>
        /// Runs whenever rdoAutoCOM gains or loses its check, including when the constructor sets
        /// it. The two radio buttons share one panel, so a single switch raises both this handler
        /// and rdoManualCOM_CheckedChanged. Both branch on rdoAutoCOM.Checked, so the same branch
        /// runs twice; on the second run the port count already matches and the list is left alone.
        /// </summary>
        private void rdoAutoCOM_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Guards against any call raised before the constructor assigns _runtimer.
                if (this._runtimer != null)
                {
                    if (rdoAutoCOM.Checked)
                    {
                        // AutoPipe and the saved autoPipe value are set together, so the Runtimer
                        // and the value read at the next start agree.
                        this._runtimer.AutoPipe = true;
                        VarConfig.SaveValue("autoPipe", "true");
                        // In automatic mode the port box is only locked; its items and the saved
                        // manualPipe stay as they were.
                        cmbCOM.Enabled = false;
                    }
                    else
                    {
                        cmbCOM.Enabled = true;
                        this._runtimer.AutoPipe = false;
                        VarConfig.SaveValue("autoPipe", "false");
                        // Copies the port names from CommBus into a list so they can be counted
                        // and searched.
                        List<string> lt = new List<string>(CommBus.GetCommArray());
                        // The list is rebuilt only when the port count differs from the item
                        // count; equal counts keep the existing items and selection, even if the
                        // names differ.
                        if (lt.Count != cmbCOM.Items.Count)
                        {
                            // Any SelectedIndexChanged raised by clearing finds a null
                            // SelectedItem, so cmbCOM_SelectedIndexChanged saves nothing.
                            cmbCOM.Items.Clear();
                            for (int i = 0; i < lt.Count; i++)
                            {
                                cmbCOM.Items.Add(lt[i]);
                            }
                            // Restores the saved manual port. For example, ports COM1 and COM3
                            // with manualPipe COM3 give selectIndex 1, while a saved name not in
                            // the list, or none saved, leaves 0, the first port.
                            string manualPipe = VarConfig.GetValue("manualPipe");
                            int selectIndex = 0;
                            if (!string.IsNullOrEmpty(manualPipe))
                            {
                                for (int i = 0; i < lt.Count; i++)
                                {
                                    if (lt[i] == manualPipe)
                                    {
                                        selectIndex = i;
                                        break;
                                    }
                                }
                            }
                            // selectIndex is 0 or a found index below lt.Count, so with no ports
                            // both tests fail and nothing is selected. Setting SelectedIndex
                            // raises cmbCOM_SelectedIndexChanged, which passes the port to the
                            // Runtimer and saves it again.
                            if (cmbCOM.Items.Count > selectIndex)
                            {
                                cmbCOM.SelectedIndex = selectIndex;
                            }
                            else if (cmbCOM.Items.Count > 0)
                            {
                                cmbCOM.SelectedIndex = 0;
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("rdoAutoCOM_CheckedChanged Error:" + ex.Message);
            }
            
        }

        /// <summary>
        /// Same body as rdoAutoCOM_CheckedChanged: it tests rdoAutoCOM.Checked, not its own button,
        /// so the outcome depends only on which radio button ends up checked.
        /// </summary>
        private void rdoManualCOM_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer != null)
                {
                    if (rdoAutoCOM.Checked)
                    {
                        this._runtimer.AutoPipe = true;
                        VarConfig.SaveValue("autoPipe", "true");
                        cmbCOM.Enabled = false;
                    }
                    else
                    {
                        cmbCOM.Enabled = true;
                        this._runtimer.AutoPipe = false;
                        VarConfig.SaveValue("autoPipe", "false");
                        List<string> lt = new List<string>(CommBus.GetCommArray());
                        if (lt.Count != cmbCOM.Items.Count)
                        {
                            cmbCOM.Items.Clear();
                            for (int i = 0; i < lt.Count; i++)
                            {
                                cmbCOM.Items.Add(lt[i]);
                            }
                            string manualPipe = VarConfig.GetValue("manualPipe");
                            int selectIndex = 0;
                            if (!string.IsNullOrEmpty(manualPipe))
                            {
                                for (int i = 0; i < lt.Count; i++)
                                {
                                    if (lt[i] == manualPipe)
                                    {
                                        selectIndex = i;
                                        break;
                                    }
                                }
                            }
                            if (cmbCOM.Items.Count > selectIndex)
                            {
                                cmbCOM.SelectedIndex = selectIndex;
                            }
                            else if (cmbCOM.Items.Count > 0)
                            {
                                cmbCOM.SelectedIndex = 0;
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError("rdoAutoCOM_CheckedChanged Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Only a real selection is stored; ManualPipeCOM and the manualPipe setting both receive
        /// the item text, which the radio handlers later search for.
        /// </summary>
        private void cmbCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCOM.SelectedItem != null)
            {
                this._runtimer.ManualPipeCOM = this.cmbCOM.SelectedItem.ToString();
                VarConfig.SaveValue("manualPipe", cmbCOM.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Boolean.ToString writes True or False, which bool.Parse in the constructor reads back
        /// regardless of case.
        /// </summary>
        private void chkAutoGetResult_CheckedChanged(object sender, EventArgs e)
        {
            this._runtimer.AutoGetResult = chkAutoGetResult.Checked;
            VarConfig.SaveValue("autoGetResult", chkAutoGetResult.Checked.ToString());
        }

        /// <summary>
        /// Reads the meter clock into the date-time picker. It needs both Connect status and a
        /// pipeID, because the command address is built from the pipeID.
        /// </summary>
        private void btnX44TimeInfoRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect || string.IsNullOrEmpty(this._runtimer.pipeID))
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                X44TimeInfo timeInfo = _commandSyncDealer.Cmd_SYNC_R_X44TimeInfo(Consts.XTInst + this._runtimer.pipeID);
                // Nothing changes unless the received flag is set. The six bytes are the year
                // offset from 2000, month, day, hour, minute and second. A field out of range
                // makes the DateTime constructor throw ArgumentOutOfRangeException, which the
                // catch below shows.
                if (timeInfo.received)
                {
                    byte year = timeInfo.RWyear[0];
                    byte month = timeInfo.RWyear[1];
                    byte day = timeInfo.RWyear[2];
                    byte hour = timeInfo.RWyear[3];
                    byte minute = timeInfo.RWyear[4];
                    byte second = timeInfo.RWyear[5];
                    dtpX44TimeInfo.Value = new DateTime(2000 + year, month, day, hour, minute, second);
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the picker's value to the meter, packed in the same six-byte layout that the read
        /// handler unpacks.
        /// </summary>
        private void btnX44TimeInfoSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect || string.IsNullOrEmpty(this._runtimer.pipeID))
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                X44TimeInfo timeInfo = new X44TimeInfo();
                timeInfo.RWyear = new byte[6];
                // Convert.ToByte throws OverflowException for a year below 2000 or above 2255, so
                // such a value is reported instead of sent.
                timeInfo.RWyear[0] = Convert.ToByte(dtpX44TimeInfo.Value.Year - 2000);
                timeInfo.RWyear[1] = Convert.ToByte(dtpX44TimeInfo.Value.Month);
                timeInfo.RWyear[2] = Convert.ToByte(dtpX44TimeInfo.Value.Day);
                timeInfo.RWyear[3] = Convert.ToByte(dtpX44TimeInfo.Value.Hour);
                timeInfo.RWyear[4] = Convert.ToByte(dtpX44TimeInfo.Value.Minute);
                timeInfo.RWyear[5] = Convert.ToByte(dtpX44TimeInfo.Value.Second);
                _commandSyncDealer.Cmd_SYNC_W_X44TimeInfo(Consts.XTInst + this._runtimer.pipeID, timeInfo);
                // Success is shown as soon as the write call returns without an exception; no
                // reply flag is checked here.
                ValnenoMessageBox.ShowInfo(SUserInterface.SetSucceeded);
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Works like btnX44TimeInfoSet_Click, but takes the PC's local clock instead of the picker
        /// value.
        /// </summary>
        private void btnX44TimePCSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect || string.IsNullOrEmpty(this._runtimer.pipeID))
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                X44TimeInfo timeInfo = new X44TimeInfo();
                timeInfo.RWyear = new byte[6];
                // The clock is read once, so every field comes from the same moment.
                DateTime now = DateTime.Now;
                timeInfo.RWyear[0] = Convert.ToByte(now.Year - 2000);
                timeInfo.RWyear[1] = Convert.ToByte(now.Month);
                timeInfo.RWyear[2] = Convert.ToByte(now.Day);
                timeInfo.RWyear[3] = Convert.ToByte(now.Hour);
                timeInfo.RWyear[4] = Convert.ToByte(now.Minute);
                timeInfo.RWyear[5] = Convert.ToByte(now.Second);
                _commandSyncDealer.Cmd_SYNC_W_X44TimeInfo(Consts.XTInst + this._runtimer.pipeID, timeInfo);
                ValnenoMessageBox.ShowInfo(SUserInterface.SetSucceeded);
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Opens FrmDevicePatient with the current meter ID and its linked patient ID; on OK it
        /// stores the chosen patient for this meter and updates the labels.
        /// </summary>
        private void btnRelatePatient_Click(object sender, EventArgs e)
        {
            // Unlike the clock handlers, this checks McuID rather than pipeID, since the patient
            // link is keyed by McuID.
            if (this._runtimer.ConnectStatus == JALMELIO.Business.Commons.eConnectStatus.Connect && !string.IsNullOrEmpty(this._runtimer.McuID))
            {
                string mId = this._runtimer.McuID;
                string pId = this._devicePatientManager.FuncGetPatientId(this._runtimer.McuID);
                FrmDevicePatient f = new FrmDevicePatient(mId, pId);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The link is saved before the lookup, so it is stored even when no Patient is
                    // found; in that case both labels keep their previous text.
                    this._devicePatientManager.FuncSetPatientId(mId, f.PatientId);
                    Patient pat = this._patientManager.FuncGetPatient(f.PatientId);
                    if (pat != null)
                    {
                        lblPatientInfo.Text = pat.ToString();
                        // Copies the meter's Unit into the patient, so FuncRefreshDeviceInfo later
                        // shows this unit for the linked patient.
                        pat.ShowUnit = this._runtimer.Unit;
                        lblUnit.Text = pat.ShowUnit;
                    }
                }
            }
            else
            {
                ValnenoMessageBox.ShowError(SUserInterface.NotConnectedMeter);
            }
        }

        /// <summary>
        /// Hands history download to the Runtimer; only the connection status is checked, not
        /// pipeID.
        /// </summary>
        private void btnManualGetResult_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect)
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                this._runtimer.FuncManualGetHistory();
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Reads four mode values and the alarm block from the meter and shows them in the combo
        /// boxes.
        /// </summary>
        private void btnMeterInfoRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect)
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                // Selections are cleared first, so a value that is not received leaves its box
                // empty instead of showing an earlier reading.
                cmbX99OperateModel.SelectedIndex = -1;
                cmbXB1DateModel.SelectedIndex = -1;
                cmbXB2HypoModel.SelectedIndex = -1;
                cmbXB3KETONEModel.SelectedIndex = -1;
                cmbXB4AClockEnable1.SelectedIndex = -1;
                cmbXB4AClockEnable2.SelectedIndex = -1;
                cmbXB4AClockEnable3.SelectedIndex = -1;
                cmbXB4AClockEnable4.SelectedIndex = -1;
                cmbXB4AClockEnable5.SelectedIndex = -1;
                cmbXB4AClockhour1.SelectedIndex = -1;
                cmbXB4AClockhour2.SelectedIndex = -1;
                cmbXB4AClockhour3.SelectedIndex = -1;
                cmbXB4AClockhour4.SelectedIndex = -1;
                cmbXB4AClockhour5.SelectedIndex = -1;
                cmbXB4AClockminute1.SelectedIndex = -1;
                cmbXB4AClockminute2.SelectedIndex = -1;
                cmbXB4AClockminute3.SelectedIndex = -1;
                cmbXB4AClockminute4.SelectedIndex = -1;
                cmbXB4AClockminute5.SelectedIndex = -1;
                // Requests go out one after another with 100 ms pauses in between. The handler
                // runs on the UI thread, so the control stays unresponsive for at least 400 ms
                // plus the time the five commands take.
                X99OperateModel operateModel = _commandSyncDealer.Cmd_SYNC_R_X99OperateModel(Consts.XTInst + this._runtimer.pipeID);
                System.Threading.Thread.Sleep(100);
                XB1DateModel dateModel = _commandSyncDealer.Cmd_SYNC_R_XB1DateModel(Consts.XTInst + this._runtimer.pipeID);
                System.Threading.Thread.Sleep(100);
                XB2HypoModel hypoModel = _commandSyncDealer.Cmd_SYNC_R_XB2HypoModel(Consts.XTInst + this._runtimer.pipeID);
                System.Threading.Thread.Sleep(100);
                XB3KETONEModel ketoneModel = _commandSyncDealer.Cmd_SYNC_R_XB3KETONEModel(Consts.XTInst + this._runtimer.pipeID);
                System.Threading.Thread.Sleep(100);
                XB4AClock alarmClock = _commandSyncDealer.Cmd_SYNC_R_XB4AClock(Consts.XTInst + this._runtimer.pipeID);
                // Setting Text on these drop-down lists selects the item whose text equals the
                // parsed string. When that changes cmbX99OperateModel's selection, its
                // SelectedIndexChanged handler enables or disables the hypo, ketone and alarm
                // groups.
                if (operateModel.received)
                {
                    cmbX99OperateModel.Text = new TypeX99OperateModel().Parse(operateModel.RWmodel);
                }
                if (dateModel.received)
                {
                    cmbXB1DateModel.Text = new TypeXB1DateModel().Parse(dateModel.RWmodel);
                }
                if (hypoModel.received)
                {
                    cmbXB2HypoModel.Text = new TypeXB2HypoModel().Parse(hypoModel.RWmodel);
                }
                if (ketoneModel.received)
                {
                    cmbXB3KETONEModel.Text = new TypeXB3KETONEModel().Parse(ketoneModel.RWmodel);
                }
                // All fifteen alarm boxes depend on one received flag; each enable, hour and
                // minute byte is parsed by its own type.
                if (alarmClock.received)
                {
                    cmbXB4AClockEnable1.Text = new TypeXB4AClock().Parse(alarmClock.RWenable1);
                    cmbXB4AClockEnable2.Text = new TypeXB4AClock().Parse(alarmClock.RWenable2);
                    cmbXB4AClockEnable3.Text = new TypeXB4AClock().Parse(alarmClock.RWenable3);
                    cmbXB4AClockEnable4.Text = new TypeXB4AClock().Parse(alarmClock.RWenable4);
                    cmbXB4AClockEnable5.Text = new TypeXB4AClock().Parse(alarmClock.RWenable5);
                    cmbXB4AClockhour1.Text = new TypeXB4AClockHour().Parse(alarmClock.RWhour1);
                    cmbXB4AClockhour2.Text = new TypeXB4AClockHour().Parse(alarmClock.RWhour2);
                    cmbXB4AClockhour3.Text = new TypeXB4AClockHour().Parse(alarmClock.RWhour3);
                    cmbXB4AClockhour4.Text = new TypeXB4AClockHour().Parse(alarmClock.RWhour4);
                    cmbXB4AClockhour5.Text = new TypeXB4AClockHour().Parse(alarmClock.RWhour5);
                    cmbXB4AClockminute1.Text = new TypeXB4AClockMinute().Parse(alarmClock.RWminute1);
                    cmbXB4AClockminute2.Text = new TypeXB4AClockMinute().Parse(alarmClock.RWminute2);
                    cmbXB4AClockminute3.Text = new TypeXB4AClockMinute().Parse(alarmClock.RWminute3);
                    cmbXB4AClockminute4.Text = new TypeXB4AClockMinute().Parse(alarmClock.RWminute4);
                    cmbXB4AClockminute5.Text = new TypeXB4AClockMinute().Parse(alarmClock.RWminute5);
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Writes the selected settings in a fixed order: date mode, then operate mode, then, only
        /// for operate mode 34, the hypo and ketone modes followed by the alarm block. A failed
        /// validation skips only its own write and sets skipped; the other writes still go out.
        /// </summary>
        private void btnMeterInfoSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._runtimer.ConnectStatus != eConnectStatus.Connect)
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.NotConnectedMeter);
                    return;
                }
                bool skipped = false;
                // The date mode is written whether or not the operate mode is valid.
                if (DoValidationXB1DateModel())
                {
                    XB1DateModel dateModel = new XB1DateModel();
                    dateModel.RWmodel = new TypeXB1DateModel().ReParse(cmbXB1DateModel.SelectedItem.ToString());
                    _commandSyncDealer.Cmd_SYNC_W_XB1DateModel(Consts.XTInst + this._runtimer.pipeID, dateModel);
                }
                else
                {
                    skipped = true;
                }
                if (DoValidationX99OperateModel())
                {
                    X99OperateModel operateModel = new X99OperateModel();
                    // The operate mode is sent before any of the settings that depend on it are
                    // checked.
                    operateModel.RWmodel = new TypeX99OperateModel().ReParse(cmbX99OperateModel.SelectedItem.ToString());
                    _commandSyncDealer.Cmd_SYNC_W_X99OperateModel(Consts.XTInst + this._runtimer.pipeID, operateModel);
                    // Only 34 (0x22) leads on to the hypo, ketone and alarm writes. Any other mode
                    // writes none of them and does not set skipped, so success is still shown.
                    if (operateModel.RWmodel == 34)
                    {
                        // Because && short-circuits, a missing hypo mode shows one error and the
                        // ketone box is not checked. Hypo and ketone are written together or not
                        // at all.
                        if (DoValidationXB2HypoModel() && DoValidationXB3KETONEModel())
                        {
                            XB2HypoModel hypoModel = new XB2HypoModel();
                            hypoModel.RWmodel = new TypeXB2HypoModel().ReParse(cmbXB2HypoModel.SelectedItem.ToString());
                            _commandSyncDealer.Cmd_SYNC_W_XB2HypoModel(Consts.XTInst + this._runtimer.pipeID, hypoModel);
                            XB3KETONEModel ketoneModel = new XB3KETONEModel();
                            ketoneModel.RWmodel = new TypeXB3KETONEModel().ReParse(cmbXB3KETONEModel.SelectedItem.ToString());
                            _commandSyncDealer.Cmd_SYNC_W_XB3KETONEModel(Consts.XTInst + this._runtimer.pipeID, ketoneModel);
                        }
                        else
                        {
                            skipped = true;
                        }
                        // The alarms are validated and written even when hypo or ketone was
                        // skipped.
                        if (DoValidationXB4AClock())
                        {
                            // Each of the five alarms takes its enable, hour and minute byte from
                            // the matching combo box; ReParse turns the item text back into that
                            // byte.
                            XB4AClock alarmClock = new XB4AClock();
                            alarmClock.RWenable1 = new TypeXB4AClock().ReParse(cmbXB4AClockEnable1.SelectedItem.ToString());
                            alarmClock.RWenable2 = new TypeXB4AClock().ReParse(cmbXB4AClockEnable2.SelectedItem.ToString());
                            alarmClock.RWenable3 = new TypeXB4AClock().ReParse(cmbXB4AClockEnable3.SelectedItem.ToString());
                            alarmClock.RWenable4 = new TypeXB4AClock().ReParse(cmbXB4AClockEnable4.SelectedItem.ToString());
                            alarmClock.RWenable5 = new TypeXB4AClock().ReParse(cmbXB4AClockEnable5.SelectedItem.ToString());
                            alarmClock.RWhour1 = new TypeXB4AClockHour().ReParse(cmbXB4AClockhour1.SelectedItem.ToString());
                            alarmClock.RWhour2 = new TypeXB4AClockHour().ReParse(cmbXB4AClockhour2.SelectedItem.ToString());
                            alarmClock.RWhour3 = new TypeXB4AClockHour().ReParse(cmbXB4AClockhour3.SelectedItem.ToString());
                            alarmClock.RWhour4 = new TypeXB4AClockHour().ReParse(cmbXB4AClockhour4.SelectedItem.ToString());
                            alarmClock.RWhour5 = new TypeXB4AClockHour().ReParse(cmbXB4AClockhour5.SelectedItem.ToString());
                            alarmClock.RWminute1 = new TypeXB4AClockMinute().ReParse(cmbXB4AClockminute1.SelectedItem.ToString());
                            alarmClock.RWminute2 = new TypeXB4AClockMinute().ReParse(cmbXB4AClockminute2.SelectedItem.ToString());
                            alarmClock.RWminute3 = new TypeXB4AClockMinute().ReParse(cmbXB4AClockminute3.SelectedItem.ToString());
                            alarmClock.RWminute4 = new TypeXB4AClockMinute().ReParse(cmbXB4AClockminute4.SelectedItem.ToString());
                            alarmClock.RWminute5 = new TypeXB4AClockMinute().ReParse(cmbXB4AClockminute5.SelectedItem.ToString());
                            _commandSyncDealer.Cmd_SYNC_W_XB4AClock(Consts.XTInst + this._runtimer.pipeID, alarmClock);
                        }
                        else
                        {
                            skipped = true;
                        }
                    }
                }
                else
                {
                    skipped = true;
                }
                // This message appears only when no exception was thrown and no validation above
                // skipped a write.
                if (!skipped)
                {
                    ValnenoMessageBox.ShowInfo(SUserInterface.SetSucceeded);
                }
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }
        /// <summary>
        /// Each DoValidation method throws and catches a ValidationException inside itself. The
        /// catch shows the message, moves focus to the empty control and returns false; a present
        /// selection returns true.
        /// </summary>
        private Boolean DoValidationX99OperateModel()
        {

            try
            {
                if (cmbX99OperateModel.SelectedItem == null)
                {
                    throw new ValidationException(cmbX99OperateModel, SUserInterface.PleaseSelectTheOperationMode);
                }
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
                return false;
            }
            return true;

        }
        /// <summary>
        /// Gates only the date-mode write in btnMeterInfoSet_Click.
        /// </summary>
        private Boolean DoValidationXB1DateModel()
        {

            try
            {
                if (cmbXB1DateModel.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB1DateModel, SUserInterface.PleaseSelectTheDateMode);
                }
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
                return false;
            }
            return true;

        }
        private Boolean DoValidationXB2HypoModel()
        {

            try
            {
                if (cmbXB2HypoModel.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB2HypoModel, SUserInterface.PleaseSelectTheHypoMode);
                }
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
                return false;
            }
            return true;

        }
        /// <summary>
        /// Runs only after the hypo box passes, because of the &amp;&amp; in btnMeterInfoSet_Click.
        /// </summary>
        private Boolean DoValidationXB3KETONEModel()
        {

            try
            {
                if (cmbXB3KETONEModel.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB3KETONEModel, SUserInterface.PleaseSelectTheKetoneMode);
                }
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
                return false;
            }
            return true;

        }
        /// <summary>
        /// Checks alarms 1 to 5 in order, and enable, hour then minute within each, stopping at the
        /// first empty box. The message is the shared alarm prompt with the alarm number appended,
        /// so an empty hour box in alarm 3 gives the prompt followed by 3.
        /// </summary>
        private Boolean DoValidationXB4AClock()
        {
            try
            {
                if (cmbXB4AClockEnable1.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockEnable1, SUserInterface.PleaseSelectTheAlarm + "1");
                }
                if (cmbXB4AClockhour1.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockhour1, SUserInterface.PleaseSelectTheAlarm + "1");
                }
                if (cmbXB4AClockminute1.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockminute1, SUserInterface.PleaseSelectTheAlarm + "1");
                }

                if (cmbXB4AClockEnable2.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockEnable2, SUserInterface.PleaseSelectTheAlarm + "2");
                }
                if (cmbXB4AClockhour2.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockhour2, SUserInterface.PleaseSelectTheAlarm + "2");
                }
                if (cmbXB4AClockminute2.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockminute2, SUserInterface.PleaseSelectTheAlarm + "2");
                }

                if (cmbXB4AClockEnable3.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockEnable3, SUserInterface.PleaseSelectTheAlarm + "3");
                }
                if (cmbXB4AClockhour3.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockhour3, SUserInterface.PleaseSelectTheAlarm + "3");
                }
                if (cmbXB4AClockminute3.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockminute3, SUserInterface.PleaseSelectTheAlarm + "3");
                }

                if (cmbXB4AClockEnable4.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockEnable4, SUserInterface.PleaseSelectTheAlarm + "4");
                }
                if (cmbXB4AClockhour4.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockhour4, SUserInterface.PleaseSelectTheAlarm + "4");
                }
                if (cmbXB4AClockminute4.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockminute4, SUserInterface.PleaseSelectTheAlarm + "4");
                }

                if (cmbXB4AClockEnable5.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockEnable5, SUserInterface.PleaseSelectTheAlarm + "5");
                }
                if (cmbXB4AClockhour5.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockhour5, SUserInterface.PleaseSelectTheAlarm + "5");
                }
                if (cmbXB4AClockminute5.SelectedItem == null)
                {
                    throw new ValidationException(cmbXB4AClockminute5, SUserInterface.PleaseSelectTheAlarm + "5");
                }
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                // Focus goes to the first empty box found; later empty boxes are reported only on
                // the next attempt.
                ex.Control.Select();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Mode 0x11 disables the hypo, ketone and alarm groups, and any other mode enables them.
        /// This runs when the user picks a mode and when btnMeterInfoRead_Click sets the text. Only
        /// ValidationException is caught and ignored; any other exception leaves the handler.
        /// </summary>
        private void cmbX99OperateModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbX99OperateModel.SelectedItem != null)
                {
                    byte mode = new TypeX99OperateModel().ReParse(cmbX99OperateModel.SelectedItem.ToString());
                    if (mode == 0x11)
                    {
                        grpXB2HypoModel.Enabled = false;
                        grpXB3KETONEModel.Enabled = false;
                        grpXB4AClock.Enabled = false;
                    }
                    else
                    {
                        grpXB2HypoModel.Enabled = true;
                        grpXB3KETONEModel.Enabled = true;
                        grpXB4AClock.Enabled = true;
                    }
                }
            }
            catch (ValidationException)
            {
                
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only when disposing
        /// from code, and the base class then disposes the child controls.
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
        /// Builds the layout. Texts, sizes and positions come from the UCDevice resources through
        /// ApplyResources, and event handlers are attached here, so property changes made in the
        /// constructor after this call already run them. The five hour boxes get a 350-pixel
        /// drop-down height, and all port, mode and alarm boxes are DropDownList, so only listed
        /// items can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDevice));
            this.label1 = new System.Windows.Forms.Label();
            this.lblDeviceNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPatientInfo = new System.Windows.Forms.Label();
            this.btnRelatePatient = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbCOM = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoManualCOM = new System.Windows.Forms.RadioButton();
            this.rdoAutoCOM = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnManualGetResult = new System.Windows.Forms.Button();
            this.chkAutoGetResult = new System.Windows.Forms.CheckBox();
            this.btnX44TimePCSet = new System.Windows.Forms.Button();
            this.grpX44TimeInfo = new System.Windows.Forms.GroupBox();
            this.btnX44TimeInfoSet = new System.Windows.Forms.Button();
            this.btnX44TimeInfoRead = new System.Windows.Forms.Button();
            this.dtpX44TimeInfo = new System.Windows.Forms.DateTimePicker();
            this.cmbXB3KETONEModel = new System.Windows.Forms.ComboBox();
            this.cmbXB1DateModel = new System.Windows.Forms.ComboBox();
            this.cmbXB2HypoModel = new System.Windows.Forms.ComboBox();
            this.cmbX99OperateModel = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnMeterInfoSet = new System.Windows.Forms.Button();
            this.btnMeterInfoRead = new System.Windows.Forms.Button();
            this.grpXB4AClock = new System.Windows.Forms.GroupBox();
            this.cmbXB4AClockminute5 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockhour5 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cmbXB4AClockEnable5 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockminute4 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockhour4 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbXB4AClockEnable4 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockminute3 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockhour3 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbXB4AClockEnable3 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockminute2 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockhour2 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbXB4AClockEnable2 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockminute1 = new System.Windows.Forms.ComboBox();
            this.cmbXB4AClockhour1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbXB4AClockEnable1 = new System.Windows.Forms.ComboBox();
            this.grpXB1DateModel = new System.Windows.Forms.GroupBox();
            this.grpXB3KETONEModel = new System.Windows.Forms.GroupBox();
            this.grpX99OperateModel = new System.Windows.Forms.GroupBox();
            this.grpXB2HypoModel = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpX44TimeInfo.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpXB4AClock.SuspendLayout();
            this.grpXB1DateModel.SuspendLayout();
            this.grpXB3KETONEModel.SuspendLayout();
            this.grpX99OperateModel.SuspendLayout();
            this.grpXB2HypoModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblDeviceNo
            // 
            resources.ApplyResources(this.lblDeviceNo, "lblDeviceNo");
            this.lblDeviceNo.Name = "lblDeviceNo";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblUnit);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblPatientInfo);
            this.groupBox1.Controls.Add(this.btnRelatePatient);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblDeviceNo);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblPatientInfo
            // 
            resources.ApplyResources(this.lblPatientInfo, "lblPatientInfo");
            this.lblPatientInfo.Name = "lblPatientInfo";
            // 
            // btnRelatePatient
            // 
            resources.ApplyResources(this.btnRelatePatient, "btnRelatePatient");
            this.btnRelatePatient.Name = "btnRelatePatient";
            this.btnRelatePatient.UseVisualStyleBackColor = true;
            this.btnRelatePatient.Click += new System.EventHandler(this.btnRelatePatient_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cmbCOM);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbCOM
            // 
            resources.ApplyResources(this.cmbCOM, "cmbCOM");
            this.cmbCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOM.FormattingEnabled = true;
            this.cmbCOM.Name = "cmbCOM";
            this.cmbCOM.SelectedIndexChanged += new System.EventHandler(this.cmbCOM_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.rdoManualCOM);
            this.panel1.Controls.Add(this.rdoAutoCOM);
            this.panel1.Name = "panel1";
            // 
            // rdoManualCOM
            // 
            resources.ApplyResources(this.rdoManualCOM, "rdoManualCOM");
            this.rdoManualCOM.Name = "rdoManualCOM";
            this.rdoManualCOM.TabStop = true;
            this.rdoManualCOM.UseVisualStyleBackColor = true;
            this.rdoManualCOM.CheckedChanged += new System.EventHandler(this.rdoManualCOM_CheckedChanged);
            // 
            // rdoAutoCOM
            // 
            resources.ApplyResources(this.rdoAutoCOM, "rdoAutoCOM");
            this.rdoAutoCOM.Name = "rdoAutoCOM";
            this.rdoAutoCOM.TabStop = true;
            this.rdoAutoCOM.UseVisualStyleBackColor = true;
            this.rdoAutoCOM.CheckedChanged += new System.EventHandler(this.rdoAutoCOM_CheckedChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnManualGetResult);
            this.groupBox3.Controls.Add(this.chkAutoGetResult);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnManualGetResult
            // 
            resources.ApplyResources(this.btnManualGetResult, "btnManualGetResult");
            this.btnManualGetResult.Name = "btnManualGetResult";
            this.btnManualGetResult.UseVisualStyleBackColor = true;
            this.btnManualGetResult.Click += new System.EventHandler(this.btnManualGetResult_Click);
            // 
            // chkAutoGetResult
            // 
            resources.ApplyResources(this.chkAutoGetResult, "chkAutoGetResult");
            this.chkAutoGetResult.Name = "chkAutoGetResult";
            this.chkAutoGetResult.UseVisualStyleBackColor = true;
            this.chkAutoGetResult.CheckedChanged += new System.EventHandler(this.chkAutoGetResult_CheckedChanged);
            // 
            // btnX44TimePCSet
            // 
            resources.ApplyResources(this.btnX44TimePCSet, "btnX44TimePCSet");
            this.btnX44TimePCSet.Name = "btnX44TimePCSet";
            this.btnX44TimePCSet.UseVisualStyleBackColor = true;
            this.btnX44TimePCSet.Click += new System.EventHandler(this.btnX44TimePCSet_Click);
            // 
            // grpX44TimeInfo
            // 
            resources.ApplyResources(this.grpX44TimeInfo, "grpX44TimeInfo");
            this.grpX44TimeInfo.Controls.Add(this.btnX44TimeInfoSet);
            this.grpX44TimeInfo.Controls.Add(this.btnX44TimePCSet);
            this.grpX44TimeInfo.Controls.Add(this.btnX44TimeInfoRead);
            this.grpX44TimeInfo.Controls.Add(this.dtpX44TimeInfo);
            this.grpX44TimeInfo.Name = "grpX44TimeInfo";
            this.grpX44TimeInfo.TabStop = false;
            // 
            // btnX44TimeInfoSet
            // 
            resources.ApplyResources(this.btnX44TimeInfoSet, "btnX44TimeInfoSet");
            this.btnX44TimeInfoSet.Name = "btnX44TimeInfoSet";
            this.btnX44TimeInfoSet.UseVisualStyleBackColor = true;
            this.btnX44TimeInfoSet.Click += new System.EventHandler(this.btnX44TimeInfoSet_Click);
            // 
            // btnX44TimeInfoRead
            // 
            resources.ApplyResources(this.btnX44TimeInfoRead, "btnX44TimeInfoRead");
            this.btnX44TimeInfoRead.Name = "btnX44TimeInfoRead";
            this.btnX44TimeInfoRead.UseVisualStyleBackColor = true;
            this.btnX44TimeInfoRead.Click += new System.EventHandler(this.btnX44TimeInfoRead_Click);
            // 
            // dtpX44TimeInfo
            // 
            resources.ApplyResources(this.dtpX44TimeInfo, "dtpX44TimeInfo");
            this.dtpX44TimeInfo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpX44TimeInfo.Name = "dtpX44TimeInfo";
            // 
            // cmbXB3KETONEModel
            // 
            resources.ApplyResources(this.cmbXB3KETONEModel, "cmbXB3KETONEModel");
            this.cmbXB3KETONEModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB3KETONEModel.FormattingEnabled = true;
            this.cmbXB3KETONEModel.Name = "cmbXB3KETONEModel";
            // 
            // cmbXB1DateModel
            // 
            resources.ApplyResources(this.cmbXB1DateModel, "cmbXB1DateModel");
            this.cmbXB1DateModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB1DateModel.FormattingEnabled = true;
            this.cmbXB1DateModel.Name = "cmbXB1DateModel";
            // 
            // cmbXB2HypoModel
            // 
            resources.ApplyResources(this.cmbXB2HypoModel, "cmbXB2HypoModel");
            this.cmbXB2HypoModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB2HypoModel.FormattingEnabled = true;
            this.cmbXB2HypoModel.Name = "cmbXB2HypoModel";
            // 
            // cmbX99OperateModel
            // 
            resources.ApplyResources(this.cmbX99OperateModel, "cmbX99OperateModel");
            this.cmbX99OperateModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbX99OperateModel.FormattingEnabled = true;
            this.cmbX99OperateModel.Name = "cmbX99OperateModel";
            this.cmbX99OperateModel.SelectedIndexChanged += new System.EventHandler(this.cmbX99OperateModel_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnMeterInfoSet);
            this.groupBox4.Controls.Add(this.btnMeterInfoRead);
            this.groupBox4.Controls.Add(this.grpXB4AClock);
            this.groupBox4.Controls.Add(this.grpXB1DateModel);
            this.groupBox4.Controls.Add(this.grpXB3KETONEModel);
            this.groupBox4.Controls.Add(this.grpX99OperateModel);
            this.groupBox4.Controls.Add(this.grpXB2HypoModel);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // btnMeterInfoSet
            // 
            resources.ApplyResources(this.btnMeterInfoSet, "btnMeterInfoSet");
            this.btnMeterInfoSet.Name = "btnMeterInfoSet";
            this.btnMeterInfoSet.UseVisualStyleBackColor = true;
            this.btnMeterInfoSet.Click += new System.EventHandler(this.btnMeterInfoSet_Click);
            // 
            // btnMeterInfoRead
            // 
            resources.ApplyResources(this.btnMeterInfoRead, "btnMeterInfoRead");
            this.btnMeterInfoRead.Name = "btnMeterInfoRead";
            this.btnMeterInfoRead.UseVisualStyleBackColor = true;
            this.btnMeterInfoRead.Click += new System.EventHandler(this.btnMeterInfoRead_Click);
            // 
            // grpXB4AClock
            // 
            resources.ApplyResources(this.grpXB4AClock, "grpXB4AClock");
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockminute5);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockhour5);
            this.grpXB4AClock.Controls.Add(this.label22);
            this.grpXB4AClock.Controls.Add(this.label23);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockEnable5);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockminute4);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockhour4);
            this.grpXB4AClock.Controls.Add(this.label20);
            this.grpXB4AClock.Controls.Add(this.label21);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockEnable4);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockminute3);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockhour3);
            this.grpXB4AClock.Controls.Add(this.label18);
            this.grpXB4AClock.Controls.Add(this.label19);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockEnable3);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockminute2);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockhour2);
            this.grpXB4AClock.Controls.Add(this.label16);
            this.grpXB4AClock.Controls.Add(this.label17);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockEnable2);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockminute1);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockhour1);
            this.grpXB4AClock.Controls.Add(this.label15);
            this.grpXB4AClock.Controls.Add(this.label14);
            this.grpXB4AClock.Controls.Add(this.cmbXB4AClockEnable1);
            this.grpXB4AClock.Name = "grpXB4AClock";
            this.grpXB4AClock.TabStop = false;
            // 
            // cmbXB4AClockminute5
            // 
            resources.ApplyResources(this.cmbXB4AClockminute5, "cmbXB4AClockminute5");
            this.cmbXB4AClockminute5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockminute5.FormattingEnabled = true;
            this.cmbXB4AClockminute5.Name = "cmbXB4AClockminute5";
            // 
            // cmbXB4AClockhour5
            // 
            resources.ApplyResources(this.cmbXB4AClockhour5, "cmbXB4AClockhour5");
            this.cmbXB4AClockhour5.DropDownHeight = 350;
            this.cmbXB4AClockhour5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockhour5.FormattingEnabled = true;
            this.cmbXB4AClockhour5.Name = "cmbXB4AClockhour5";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // cmbXB4AClockEnable5
            // 
            resources.ApplyResources(this.cmbXB4AClockEnable5, "cmbXB4AClockEnable5");
            this.cmbXB4AClockEnable5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockEnable5.FormattingEnabled = true;
            this.cmbXB4AClockEnable5.Name = "cmbXB4AClockEnable5";
            // 
            // cmbXB4AClockminute4
            // 
            resources.ApplyResources(this.cmbXB4AClockminute4, "cmbXB4AClockminute4");
            this.cmbXB4AClockminute4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockminute4.FormattingEnabled = true;
            this.cmbXB4AClockminute4.Name = "cmbXB4AClockminute4";
            // 
            // cmbXB4AClockhour4
            // 
            resources.ApplyResources(this.cmbXB4AClockhour4, "cmbXB4AClockhour4");
            this.cmbXB4AClockhour4.DropDownHeight = 350;
            this.cmbXB4AClockhour4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockhour4.FormattingEnabled = true;
            this.cmbXB4AClockhour4.Name = "cmbXB4AClockhour4";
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
            // cmbXB4AClockEnable4
            // 
            resources.ApplyResources(this.cmbXB4AClockEnable4, "cmbXB4AClockEnable4");
            this.cmbXB4AClockEnable4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockEnable4.FormattingEnabled = true;
            this.cmbXB4AClockEnable4.Name = "cmbXB4AClockEnable4";
            // 
            // cmbXB4AClockminute3
            // 
            resources.ApplyResources(this.cmbXB4AClockminute3, "cmbXB4AClockminute3");
            this.cmbXB4AClockminute3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockminute3.FormattingEnabled = true;
            this.cmbXB4AClockminute3.Name = "cmbXB4AClockminute3";
            // 
            // cmbXB4AClockhour3
            // 
            resources.ApplyResources(this.cmbXB4AClockhour3, "cmbXB4AClockhour3");
            this.cmbXB4AClockhour3.DropDownHeight = 350;
            this.cmbXB4AClockhour3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockhour3.FormattingEnabled = true;
            this.cmbXB4AClockhour3.Name = "cmbXB4AClockhour3";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // cmbXB4AClockEnable3
            // 
            resources.ApplyResources(this.cmbXB4AClockEnable3, "cmbXB4AClockEnable3");
            this.cmbXB4AClockEnable3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockEnable3.FormattingEnabled = true;
            this.cmbXB4AClockEnable3.Name = "cmbXB4AClockEnable3";
            // 
            // cmbXB4AClockminute2
            // 
            resources.ApplyResources(this.cmbXB4AClockminute2, "cmbXB4AClockminute2");
            this.cmbXB4AClockminute2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockminute2.FormattingEnabled = true;
            this.cmbXB4AClockminute2.Name = "cmbXB4AClockminute2";
            // 
            // cmbXB4AClockhour2
            // 
            resources.ApplyResources(this.cmbXB4AClockhour2, "cmbXB4AClockhour2");
            this.cmbXB4AClockhour2.DropDownHeight = 350;
            this.cmbXB4AClockhour2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockhour2.FormattingEnabled = true;
            this.cmbXB4AClockhour2.Name = "cmbXB4AClockhour2";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // cmbXB4AClockEnable2
            // 
            resources.ApplyResources(this.cmbXB4AClockEnable2, "cmbXB4AClockEnable2");
            this.cmbXB4AClockEnable2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockEnable2.FormattingEnabled = true;
            this.cmbXB4AClockEnable2.Name = "cmbXB4AClockEnable2";
            // 
            // cmbXB4AClockminute1
            // 
            resources.ApplyResources(this.cmbXB4AClockminute1, "cmbXB4AClockminute1");
            this.cmbXB4AClockminute1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockminute1.FormattingEnabled = true;
            this.cmbXB4AClockminute1.Name = "cmbXB4AClockminute1";
            // 
            // cmbXB4AClockhour1
            // 
            resources.ApplyResources(this.cmbXB4AClockhour1, "cmbXB4AClockhour1");
            this.cmbXB4AClockhour1.DropDownHeight = 350;
            this.cmbXB4AClockhour1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockhour1.FormattingEnabled = true;
            this.cmbXB4AClockhour1.Name = "cmbXB4AClockhour1";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // cmbXB4AClockEnable1
            // 
            resources.ApplyResources(this.cmbXB4AClockEnable1, "cmbXB4AClockEnable1");
            this.cmbXB4AClockEnable1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXB4AClockEnable1.FormattingEnabled = true;
            this.cmbXB4AClockEnable1.Name = "cmbXB4AClockEnable1";
            // 
            // grpXB1DateModel
            // 
            resources.ApplyResources(this.grpXB1DateModel, "grpXB1DateModel");
            this.grpXB1DateModel.Controls.Add(this.cmbXB1DateModel);
            this.grpXB1DateModel.Name = "grpXB1DateModel";
            this.grpXB1DateModel.TabStop = false;
            // 
            // grpXB3KETONEModel
            // 
            resources.ApplyResources(this.grpXB3KETONEModel, "grpXB3KETONEModel");
            this.grpXB3KETONEModel.Controls.Add(this.cmbXB3KETONEModel);
            this.grpXB3KETONEModel.Name = "grpXB3KETONEModel";
            this.grpXB3KETONEModel.TabStop = false;
            // 
            // grpX99OperateModel
            // 
            resources.ApplyResources(this.grpX99OperateModel, "grpX99OperateModel");
            this.grpX99OperateModel.Controls.Add(this.cmbX99OperateModel);
            this.grpX99OperateModel.Name = "grpX99OperateModel";
            this.grpX99OperateModel.TabStop = false;
            // 
            // grpXB2HypoModel
            // 
            resources.ApplyResources(this.grpXB2HypoModel, "grpXB2HypoModel");
            this.grpXB2HypoModel.Controls.Add(this.cmbXB2HypoModel);
            this.grpXB2HypoModel.Name = "grpXB2HypoModel";
            this.grpXB2HypoModel.TabStop = false;
            // 
            // UCDevice
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.grpX44TimeInfo);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCDevice";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpX44TimeInfo.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.grpXB4AClock.ResumeLayout(false);
            this.grpXB4AClock.PerformLayout();
            this.grpXB1DateModel.ResumeLayout(false);
            this.grpXB3KETONEModel.ResumeLayout(false);
            this.grpX99OperateModel.ResumeLayout(false);
            this.grpXB2HypoModel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
