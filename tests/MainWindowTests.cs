/*
 * Drives the program's windows in the test process. Each test builds a control or form, hosts or
 * shows it without a modal loop, sets child controls found by name, and calls private click
 * handlers through Window.Answer, which returns the message-box texts those handlers raised.
 * Results are checked on the controls, on private fields read by reflection, and in the SQLite
 * database through Window.Db. The patient, doctor and device-link managers are process-wide
 * singletons, set up once by Window's static constructor. Each test makes a fresh patient so its
 * rows stay apart, and settings, units and port choices it changes are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using JALMELIO.Business;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;
using JALMELIO.UserInterface;
using Valneno.Business.Communications;
using Valneno.UserInterface;
using Valneno.Xml;
using Xunit;
using ZedGraph;

namespace JALMELIO.Tests
{
    /// <summary>
    /// The first commit's windows (MainForm, UCPatient, UCReports, FrmExport, UCDevice) shown
    /// non-modally and driven through their handlers; the message boxes they show are closed by a
    /// timer, which keeps their texts.
    /// </summary>
    static class Window
    {
        /// <summary>
        /// Non-public instance members; Answer adds Public when it looks up handlers.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Reads the localized texts from the resources of the assembly holding UCReports, so
        /// expected message texts come from the same table the windows take them from.
        /// </summary>
        static readonly ResourceManager Strings = new ResourceManager("Valneno.UserInterface.SUserInterface", typeof(UCReports).Assembly);

        /// <summary>
        /// Runs once, before the first use of any Window member, so every test finds the patient,
        /// doctor and device-link managers loaded.
        /// </summary>
        static Window()
        {
            PatientManager.GetInstance().Initialize();
            DoctorManager.GetInstance().Initialize();
            DevicePatientManager.GetInstance().Initialize();
        }

        public static string S(string name)
        {
            // ResourceManager.GetString returns null for a name the table lacks, and an equality
            // assert against it then fails.
            return Strings.GetString(name);
        }

        public static T Ctl<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match; an unknown name gives an empty
            // array and so an IndexOutOfRangeException.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a non-public instance field by its exact name; a wrong name gives a null
            // FieldInfo and a NullReferenceException.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        /// <summary>Runs the handler and returns the texts of the message boxes it showed.</summary>
        public static List<string> Answer(object owner, string handler, EventArgs e = null)
        {
            // Filled from the timer's Tick, which runs on this same UI thread, so no locking is
            // needed.
            List<string> shown = new List<string>();
            // A Windows Forms timer ticks only through a message loop. The modal loop of a message
            // box opened by the handler supplies one, so each box is closed from inside its own
            // Show call. If the handler shows no box, the timer never ticks before it is disposed
            // and the list stays empty.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The Mono WinForms message box is found by its form type name, and its text
                    // is read from its private msgbox_text field.
                    foreach (Form box in Application.OpenForms)
                    {
                        if (box.GetType().Name == "MessageBoxForm")
                        {
                            shown.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                            box.Close();
                            // One box per tick; a following box is taken at a later tick, so the
                            // list keeps the order in which the boxes appeared.
                            break;
                        }
                    }
                };
                timer.Start();
                // Invokes the handler synchronously with a null sender, so handlers must not rely
                // on it. An exception thrown by the handler arrives wrapped in a
                // TargetInvocationException.
                owner.GetType().GetMethod(handler, Private | BindingFlags.Public).Invoke(owner, new object[] { null, e ?? EventArgs.Empty });
            }
            return shown;
        }

        public static Form Host(Control control)
        {
            // Show is non-modal, so the control's handle is created while the test keeps running;
            // disposing the returned form also disposes the hosted control.
            Form host = new Form { Width = 1080, Height = 700 };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            host.Show();
            return host;
        }

        public static Patient NewPatient()
        {
            // The GUID gives a fresh id on every call, so each test has its own patient and its
            // own PatientResult table.
            Patient patient = new Patient("W-" + Guid.NewGuid().ToString("N"), "Ann", "Lee", eSex.Woman, new DateTime(1970, 5, 6), eDiabetesType.Type2, new DateTime(2010, 1, 1));
            // The patient is registered, its readings are queried, and it is made current, which
            // is the patient the windows read when they refresh.
            PatientManager.GetInstance().FuncNewPatient(patient);
            patient.FuncQueryResult();
            PatientManager.GetInstance().CurPatient = patient;
            return patient;
        }

        public static string Db(string sql, object value)
        {
            // Runs on the program's shared connection and returns the first column of the first
            // row as text; the SQL must name its one parameter @v.
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                command.Parameters.AddWithValue("@v", value);
                return Convert.ToString(command.ExecuteScalar());
            }
        }
    }

    public class MainWindowTests
    {
        /// <summary>
        /// The patient tab shows the current patient and its linked meters on refresh; each save is
        /// checked by its message text and finally by the Patients row.
        /// </summary>
        [Fact]
        public void PatientsTabRefusesAMissingNameAndUnorderedSlotsAndSavesRangesInTheShownUnit()
        {
            Patient patient = Window.NewPatient();
            string meter = "M-" + Guid.NewGuid().ToString("N");
            // Linking a new meter id to the patient is what makes it appear in lstDeviceIDs.
            DevicePatientManager.GetInstance().FuncSetPatientId(meter, patient.Id);
            UnitManager units = UnitManager.GetInstance();
            // With automatic unit off and mmol/L shown, the range box below is read in mmol/L; the
            // finally block sets mg/dL back for later tests.
            units.AutoUnit = false;
            units.ShowUnit = "mmol/L";
            UCPatient uc = new UCPatient();
            using (Window.Host(uc))
            {
                try
                {
                    uc.FuncRefreshPatient();
                    Assert.Equal(patient.Id, Window.Ctl<TextBox>(uc, "txtPatientId").Text);
                    Assert.Equal(meter, Window.Ctl<ListView>(uc, "lstDeviceIDs").Items[0].Text);

                    // A name of only a space counts as missing, and the save is refused with a
                    // single message.
                    Window.Ctl<TextBox>(uc, "txtPatientLastName").Text = " ";
                    Assert.Equal(new[] { Window.S("LastNameCantBeNull") }, Window.Answer(uc, "btnPatientSave_Click"));
                    Window.Ctl<TextBox>(uc, "txtPatientLastName").Text = "Rossi";
                    Window.Ctl<ComboBox>(uc, "cmbDiabetesType").SelectedIndex = 2;   // GDM
                    Window.Answer(uc, "btnPatientSave_Click");
                    Window.Ctl<NumericUpDown>(uc, "nudBefMealHigh").Value = 7.5m;
                    Window.Answer(uc, "btnGluRangeSave_Click");

                    // Before lunch earlier than after breakfast is refused; a night slot after
                    // midnight counts as the next day.
                    int befLunchHour = patient.PatientCustomCondition.befLunchHour;
                    // With 07:00 the refusal carries a single TimeInterleaving text, and the
                    // befLunchHour read just before stays unchanged.
                    Window.Ctl<DateTimePicker>(uc, "dtpBefLunch").Value = new DateTime(2000, 1, 1, 7, 0, 0);
                    Assert.Equal(new[] { Window.S("TimeInterleaving") }, Window.Answer(uc, "btnTimeSlotSave_Click"));
                    Assert.Equal(befLunchHour, patient.PatientCustomCondition.befLunchHour);
                    Window.Ctl<DateTimePicker>(uc, "dtpBefLunch").Value = new DateTime(2000, 1, 1, 11, 30, 0);
                    Window.Ctl<DateTimePicker>(uc, "dtpNight").Value = new DateTime(2000, 1, 1, 1, 30, 0);
                    Assert.Equal(new[] { Window.S("ChangeSuccessed") }, Window.Answer(uc, "btnTimeSlotSave_Click"));

                    // Worked numbers: the 7.5 mmol/L entered above is stored as 135.0, its mg/dL
                    // value, so ranges are kept in mg/dL whatever unit is shown. The 11:30 slot
                    // gives befLunchMinute 30, and the 01:30 night slot gives nightHour 1.
                    Assert.Equal("Rossi/GDM/135.0/30/1", Window.Db("SELECT lastName || '/' || diabetesType || '/' || BefMealHigh || '/' || befLunchMinute || '/' || nightHour FROM Patients WHERE id = @v;", patient.Id));
                }
                finally
                {
                    units.ShowUnit = "mg/dL";
                }
            }
        }

        [Fact]
        public void ReportsTabFillsTheLogbookAndStatisticsOfThePeriodAndSavesAReadingsComment()
        {
            Patient patient = Window.NewPatient();
            // Three readings fall inside the last seven days, one of them at 23:00 for the night
            // curve; the 300 reading twenty days back falls outside.
            patient.FuncManualAddResult(DateTime.Today.AddDays(-3).AddHours(7), 100);
            patient.FuncManualAddResult(DateTime.Today.AddDays(-1).AddHours(7), 150);
            patient.FuncManualAddResult(DateTime.Today.AddDays(-1).AddHours(23), 150);   // night
            patient.FuncManualAddResult(DateTime.Today.AddDays(-20).AddHours(7), 300);
            UCReports uc = new UCReports();
            using (Window.Host(uc))
            {
                // Choosing the period refreshes the logbook with one row per day that has
                // readings: three days back and yesterday, so two rows.
                Window.Ctl<ComboBox>(uc, "cmbQueryType").SelectedIndex = 1;   // last 7 days
                List<DataGridViewRow> days = Window.Field<DataGridView>(uc, "_dgvLogBook").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(2, days.Count);
                // Row 0 is the day three back, holding the 100 reading at 07:00; each cell keeps
                // its PatientResult in Tag.
                DataGridViewCell cell = days[0].Cells[1];                      // before breakfast
                Assert.Equal(100f, ((PatientResult)cell.Tag).BloodSugar);

                // The click selects that reading for the comment panel.
                Window.Answer(uc, "DgvLogBook_CellClick", new DataGridViewCellEventArgs(1, cell.RowIndex));
                Window.Ctl<TextBox>(uc, "txtLogBookInfo").Text = "after a run";
                Window.Ctl<CheckBox>(uc, "chkEnableInCalc").Checked = false;
                // The save shows no message. The comment and the enableInCalc flag (0 for
                // unchecked) are then read from the patient's own results table.
                Assert.Empty(Window.Answer(uc, "btnLogBookInfoSave_Click"));
                Assert.Equal("after a run/0", Window.Db("SELECT comment || '/' || enableInCalc FROM \"PatientResult" + patient.Id + "\" WHERE bloodSugar = @v;", 100));

                TabControl pages = Window.Ctl<TabControl>(uc, "tbCResults");
                pages.SelectedIndex = 2;
                Window.Ctl<CheckBox>(uc, "chkMealABNight").Checked = true;
                // With the night box ticked on the trend page, the curve keyed "7" is visible, and
                // its first point is the 150 read at 23:00.
                CurveItem night = Window.Field<ZedGraphControl>(uc, "_graphicMealABTrend").GraphPane.CurveList["7"];
                Assert.True(night.IsVisible);
                Assert.Equal(150.0, night.Points[0].Y);

                pages.SelectedIndex = 4;
                // The handler is called explicitly after the page change, before the statistics
                // grid is read.
                uc.tbCResults_SelectedIndexChanged(null, null);
                List<DataGridViewRow> rows = Window.Field<DataGridView>(uc, "_dgvStatistics").Rows.Cast<DataGridViewRow>().ToList();
                // Only enabled readings of the period count. The 100 was just excluded and the 300
                // lies outside the period, which leaves 150 and 150: average 150 over 2 readings.
                Assert.Equal(150.0, Convert.ToDouble(rows.First(r => Window.S("Average").Equals(r.Cells[0].Value)).Cells[1].Value));
                Assert.Equal(2.0, Convert.ToDouble(rows.First(r => Window.S("Readings").Equals(r.Cells[0].Value)).Cells[1].Value));

                // A change of patient, as the main window makes it, clears the selected reading.
                pages.SelectedIndex = 0;
                // A reading is selected again so the patient change has something to clear.
                Window.Answer(uc, "DgvLogBook_CellClick", new DataGridViewCellEventArgs(1, cell.RowIndex));
                // NewPatient makes the new patient current, and its results are calculated before
                // the handler refreshes.
                Window.NewPatient().FuncCalcute();
                uc.tbCResults_SelectedIndexChanged(null, null);
                Assert.Null(Window.Field<Panel>(uc, "pnlLogBookInfo").Tag);
                Assert.Equal("", Window.Ctl<TextBox>(uc, "txtLogBookInfo").Text);
            }
        }

        [Fact]
        public void ExportWindowKeepsThePagesAndWritesTheReportIntoTheChosenFolder()
        {
            Patient patient = Window.NewPatient();
            patient.FuncManualAddResult(DateTime.Today.AddDays(-2).AddHours(12), 180);
            patient.FuncCalcute();
            // The pie setting is saved on every toggle, so its old value is kept and restored in
            // finally.
            string pie = VarConfig.GetValue("pie");
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (FrmExport frm = new FrmExport())
                {
                    frm.Show();
                    CheckBox chkPie = Window.Ctl<CheckBox>(frm, "chkPie");
                    // Toggling the box writes the new state to VarConfig at once.
                    chkPie.Checked = !chkPie.Checked;
                    Assert.Equal(chkPie.Checked, bool.Parse(VarConfig.GetValue("pie")));

                    Window.Ctl<ComboBox>(frm, "cmbQueryType").SelectedIndex = 4;   // custom
                    // An enabled start picker shows the custom range is in effect.
                    Assert.True(Window.Ctl<DateTimePicker>(frm, "dtpStartTime").Enabled);
                    Window.Ctl<DateTimePicker>(frm, "dtpStartTime").Value = DateTime.Today.AddDays(-5);
                    Window.Ctl<DateTimePicker>(frm, "dtpEndTime").Value = DateTime.Today;
                    Window.Ctl<TextBox>(frm, "txtFolder").Text = folder;
                    Window.Ctl<TextBox>(frm, "txtFileName").Text = "report";
                    // Any message boxes the export raises are closed; only the file made from the
                    // folder, the name and .xls is checked.
                    Window.Answer(frm, "btnExport_Click");
                    Assert.True(File.Exists(Path.Combine(folder, "report.xls")));
                }
            }
            finally
            {
                VarConfig.SaveValue("pie", pie);
                // Removes the folder together with the report written into it.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MainWindowShowsTheChosenPatientOnItsTabsAndTheGeneralTab()
        {
            Patient patient = Window.NewPatient();
            // Both are process-wide singletons, so whatever this test attaches to them outlives
            // it, which the finally block undoes.
            Runtimer runtimer = Runtimer.GetInstance();
            MainForm main = MainForm.GetInstance();
            try
            {
                ComboBox patients = Window.Ctl<ComboBox>(main, "cmbPatients");
                // Clearing CurPatient first shows that the combo selection is what sets it.
                PatientManager.GetInstance().CurPatient = null;
                patients.SelectedItem = patient;
                Assert.Same(patient, PatientManager.GetInstance().CurPatient);

                Panel center = Window.Ctl<Panel>(main, "pnlMainCenter");
                // Each tab button puts its control into pnlMainCenter as Controls[0], and none of
                // these clicks raises a message box.
                Assert.Empty(Window.Answer(main, "btnPatient_Click"));
                Assert.Equal(patient.Id, Window.Ctl<TextBox>(center.Controls[0], "txtPatientId").Text);
                // A patient added on the patients tab has its readings loaded when the reports tab opens.
                Patient added = new Patient("W-" + Guid.NewGuid().ToString("N"), "Bo", "Ng", eSex.Man, new DateTime(1980, 1, 1), eDiabetesType.Type1, new DateTime(2015, 1, 1));
                PatientManager.GetInstance().FuncNewPatient(added);
                // The patient is registered with the manager and then handed to the main window's
                // list.
                main.FuncAddPatient(added);
                Assert.Empty(Window.Answer(main, "btnReport_Click"));
                Assert.NotNull(added.PatientResultManager);
                Assert.IsType<UCReports>(center.Controls[0]);
                Assert.Empty(Window.Answer(main, "btnDevice_Click"));
                Assert.IsType<UCDevice>(center.Controls[0]);
                Assert.Empty(Window.Answer(main, "btnGeneral_Click"));
                Assert.IsType<UCGeneral>(center.Controls[0]);
            }
            finally
            {
                // The main window is never shown here: its connect handler and the port choice its
                // meter tab read from the settings are taken back, so no later meter reaches it.
                FieldInfo field = typeof(Runtimer).GetField("DeviceConnectEvent", BindingFlags.NonPublic | BindingFlags.Instance);
                // The backing field of the field-like event shares its name. Handlers targeting
                // this window are removed from the combined delegate, and the result is written
                // back; Delegate.Remove yields null once the last handler goes.
                Delegate handlers = (Delegate)field.GetValue(runtimer);
                foreach (Delegate handler in handlers.GetInvocationList().Where(h => h.Target == main))
                {
                    handlers = Delegate.Remove(handlers, handler);
                }
                field.SetValue(runtimer, handlers);
                runtimer.AutoPipe = false;
                runtimer.ManualPipeCOM = string.Empty;
            }
        }
    }

    /// <summary>
    /// The meter stand-in for the meter tab, on a port name of its own: the port of MeterFixture
    /// may still be held by the pipe of that fixture's stand-in.
    /// </summary>
    public class DeviceTabMeter : MeterFixture
    {
        /// <summary>
        /// Unit mg/dL and a single reading; port name "ui" gives a device path apart from
        /// MeterFixture's default.
        /// </summary>
        public DeviceTabMeter() : base("ui", "mg/dL", "2024-05-01 07:30,112\n")
        {
        }
    }

    /// <summary>The meter tab against the meter stand-in.</summary>
    public class DeviceTabTests : IClassFixture<DeviceTabMeter>
    {
        readonly DeviceTabMeter _meter;
        /// <summary>
        /// Sends synchronous commands straight to the meter by its instrument name, so the test
        /// reads back what the tab wrote without going through the tab.
        /// </summary>
        readonly CommandSyncDealer _dealer = new CommandSyncDealer();

        public DeviceTabTests(DeviceTabMeter meter)
        {
            _meter = meter;
        }

        [Fact]
        public void DeviceTabSetsTheClockAndWritesNoHypoOrKetoneWhileAChoiceIsMissing()
        {
            // Both saved port settings are kept, because choosing the port on the tab writes them.
            string autoPipe = VarConfig.GetValue("autoPipe"), manualPipe = VarConfig.GetValue("manualPipe");
            Runtimer runtimer = Runtimer.GetInstance();
            UCDevice uc = new UCDevice();
            using (Window.Host(uc))
            {
                try
                {
                    Window.Ctl<RadioButton>(uc, "rdoManualCOM").Checked = true;
                    ComboBox ports = Window.Ctl<ComboBox>(uc, "cmbCOM");
                    // Picking the port sets the runtime's manual port and stores autoPipe as
                    // False.
                    ports.SelectedItem = _meter.Port;
                    Assert.Equal(_meter.Port, runtimer.ManualPipeCOM);
                    Assert.False(bool.Parse(VarConfig.GetValue("autoPipe")));
                    // Starts the connect check and waits up to 100 × 200 ms, 20 s, for a
                    // connection reporting this meter's serial; a timeout is caught by the assert
                    // after the loop.
                    runtimer.FuncCheckConnectEntrance();
                    for (int i = 0; i < 100 && !(runtimer.ConnectStatus == eConnectStatus.Connect && runtimer.McuID == _meter.Serial); i++)
                    {
                        Thread.Sleep(200);
                    }
                    Assert.Equal(_meter.Serial, runtimer.McuID);

                    // The patient line follows the meter's link, and is empty for a meter with none.
                    Patient patient = Window.NewPatient();
                    DevicePatientManager.GetInstance().FuncSetPatientId(_meter.Serial, patient.Id);
                    uc.FuncRefreshDeviceInfo();
                    Control lblPatient = Window.Ctl<Control>(uc, "lblPatientInfo");
                    Assert.Equal(patient.ToString(), lblPatient.Text);
                    DevicePatientManager.GetInstance().FuncSetPatientId(_meter.Serial, string.Empty);
                    uc.FuncRefreshDeviceInfo();
                    Assert.Equal("", lblPatient.Text);

                    DateTimePicker clock = Window.Ctl<DateTimePicker>(uc, "dtpX44TimeInfo");
                    // The clock is set to a fixed time, the picker is moved away, and the clock is
                    // read back. The read value must lie 0 to 5 s after the set time, allowing for
                    // the meter's clock running in between.
                    clock.Value = new DateTime(2030, 1, 2, 3, 4, 5);
                    Assert.Equal(new[] { Window.S("SetSucceeded") }, Window.Answer(uc, "btnX44TimeInfoSet_Click"));
                    clock.Value = new DateTime(2020, 1, 1);
                    Assert.Empty(Window.Answer(uc, "btnX44TimeInfoRead_Click"));
                    Assert.InRange((clock.Value - new DateTime(2030, 1, 2, 3, 4, 5)).TotalSeconds, 0, 5);

                    // Reading the meter info fills the setting combos from the meter before some
                    // of them are changed.
                    Assert.Empty(Window.Answer(uc, "btnMeterInfoRead_Click"));
                    // The ketone mode is read directly, so a different name can be chosen below
                    // and any write of it would show.
                    byte ketone = _dealer.Cmd_SYNC_R_XB3KETONEModel(_meter.Instrument).RWmodel;
                    Window.Ctl<ComboBox>(uc, "cmbX99OperateModel").SelectedItem = new TypeX99OperateModel().Parse(0x22);
                    // Index -1 leaves the hypo mode unchosen.
                    Window.Ctl<ComboBox>(uc, "cmbXB2HypoModel").SelectedIndex = -1;
                    ComboBox cmbKetone = Window.Ctl<ComboBox>(uc, "cmbXB3KETONEModel");
                    cmbKetone.SelectedItem = TypeXB3KETONEModel.name.First(n => n != new TypeXB3KETONEModel().Parse(ketone));
                    Window.Ctl<ComboBox>(uc, "cmbXB4AClockhour5").SelectedIndex = 23;   // the last alarm's hour, near the end of its frame
                    // A skipped group is not reported as set.
                    Assert.Equal(new[] { Window.S("PleaseSelectTheHypoMode") }, Window.Answer(uc, "btnMeterInfoSet_Click"));
                    // The direct reads show that the operate mode 0x22 and alarm hour 23 reached
                    // the meter, while the ketone mode kept its earlier value.
                    Assert.Equal(0x22, _dealer.Cmd_SYNC_R_X99OperateModel(_meter.Instrument).RWmodel);
                    Assert.Equal(ketone, _dealer.Cmd_SYNC_R_XB3KETONEModel(_meter.Instrument).RWmodel);
                    Assert.Equal(23, _dealer.Cmd_SYNC_R_XB4AClock(_meter.Instrument).RWhour5);
                }
                finally
                {
                    // Restores both settings and clears the runtime's port choice so later tests
                    // start without it.
                    VarConfig.SaveValue("autoPipe", autoPipe);
                    VarConfig.SaveValue("manualPipe", manualPipe);
                    runtimer.AutoPipe = false;
                    runtimer.ManualPipeCOM = string.Empty;
                }
            }
        }
    }
}
