/*
 * Drives the program's dialogs and settings tabs directly, without showing anything modally. Each
 * check fills a form's controls and calls its check or save method, or runs its button handler
 * through Window.Answer, then reads back the result from the form, the singleton managers or the
 * database rows that Window.Db queries. The tests share the managers and tables, so each one
 * creates its own records under ids from Uid. They reset any current doctor, display unit or
 * language they change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using JALMELIO.Business;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;
using JALMELIO.Business.Utils.Localizations;
using JALMELIO.UserInterface;
using Valneno.Business.Utils.Validations;
using Valneno.UserInterface;
using Valneno.Xml;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>
    /// The program's new windows (welcome, login, add and delete patient, manual reading, doctors
    /// and general tabs) through their own fields and handlers, on the shared database; no dialog
    /// is shown modally.
    /// </summary>
    public class UITests
    {
        /// <summary>
        /// RunClassConstructor runs Window's static constructor only if it has not run yet, so it
        /// is harmless when another class has already triggered it.
        /// </summary>
        static UITests()
        {
            // The managers are loaded from the database first, by Window's start-up.
            RuntimeHelpers.RunClassConstructor(typeof(Window).TypeHandle);
        }

        /// <summary>
        /// Runs the check, requires it to throw a ValidationException, and returns the control that
        /// the exception points to. Callers use Assert.Same on the result to show which field the
        /// form blames.
        /// </summary>
        static Control Fails(Action check)
        {
            return Assert.Throws<ValidationException>(check).Control;
        }

        /// <summary>
        /// Gives a prefix plus a dash and the first 8 hex digits of a new GUID, such as "D-"
        /// followed by eight characters. This keeps records apart on the shared database across
        /// tests and runs.
        /// </summary>
        static string Uid(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void WelcomeWindowClosesByItself()
        {
            WelcomeForm welcome = new WelcomeForm();
            welcome.Show();
            DateTime end = DateTime.Now.AddSeconds(10);
            // DoEvents pumps the message queue so that the form's own timer or handlers can hide
            // it. The ten-second limit ends the loop even if the form never closes.
            while (welcome.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.False(welcome.Visible);
        }

        [Fact]
        public void LoginChecksIdAndPasswordAndAnEmptyDoctorsTableGetsTheChief()
        {
            DoctorManager manager = DoctorManager.GetInstance();
            // The doctors are copied into a list before removal, so removing them does not change
            // the collection being enumerated. The list also lets them be added back afterwards.
            List<Doctor> saved = new List<Doctor>(manager.DicDoctor.Values);
            saved.ForEach(d => manager.FuncRemoveDoctor(d.Id));
            // With the doctors table emptied, building the login form is expected to create the
            // chief doctor under the default id and put that id in the id box.
            using (FrmLogin first = new FrmLogin())
            {
                Assert.Equal(Consts.DefaultDoctorID, Window.Ctl<TextBox>(first, "txtId").Text);
                Assert.Equal((int)eDoctorLevel.ChiefDoctor, manager.FuncGetDoctor(Consts.DefaultDoctorID).Level);
                // Even the empty password is stored hashed, and it logs in.
                Assert.NotEqual("", Window.Db("SELECT password FROM Doctors WHERE id=@v;", Consts.DefaultDoctorID));
                // Passing means no exception: the default chief logs in with an empty password.
                first.FuncCheckLogin();
            }
            saved.ForEach(d => manager.FuncAddDoctor(d));

            string id = Uid("D");
            manager.FuncAddDoctor(new Doctor(id, (int)eDoctorLevel.Doctor, "Last", "First", "pw"));
            Assert.NotEqual("pw", Window.Db("SELECT password FROM Doctors WHERE id=@v;", id));
            // A record saved before passwords were hashed holds the password as typed.
            string legacy = Uid("D");
            // Uses an initializer with no names, and the password is set as a property rather than
            // through the constructor used above. The login below still accepts "old" as typed.
            manager.FuncAddDoctor(new Doctor { Id = legacy, Level = (int)eDoctorLevel.Doctor, Password = "old" });
            using (FrmLogin login = new FrmLogin())
            {
                TextBox txtId = Window.Ctl<TextBox>(login, "txtId"), txtPassword = Window.Ctl<TextBox>(login, "txtPassword");
                // The checks run in a fixed order. A blank id or an unknown id blames the id box.
                // A known id with "PW" instead of "pw" blames the password box, so the password
                // match is case-sensitive.
                txtId.Text = " ";
                Assert.Same(txtId, Fails(login.FuncCheckLogin));
                txtId.Text = id + "x";
                Assert.Same(txtId, Fails(login.FuncCheckLogin));
                txtId.Text = id;
                txtPassword.Text = "PW";
                Assert.Same(txtPassword, Fails(login.FuncCheckLogin));
                txtPassword.Text = "pw";
                // Going through the OK handler shows that a successful check also sets
                // DialogResult to OK and makes the doctor the current one.
                Window.Answer(login, "btnOK_Click");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Same(manager.FuncGetDoctor(id), manager.CurDoctor);
                txtId.Text = legacy;
                txtPassword.Text = "old";
                login.FuncCheckLogin();
                Assert.Same(manager.FuncGetDoctor(legacy), manager.CurDoctor);
            }
        }

        [Fact]
        public void AddPatientRequiresANewIdAndBothNamesAndDeletePatientRemovesIt()
        {
            PatientManager manager = PatientManager.GetInstance();
            Doctor doctor = new Doctor(Uid("D"), (int)eDoctorLevel.Doctor, "Mori", "Eva", "pw");
            DoctorManager.GetInstance().FuncAddDoctor(doctor);
            // Makes this doctor the current one and loads its relations before the dialogs are
            // built.
            DoctorManager.GetInstance().CurDoctor = doctor;
            doctor.FuncLoadRelationDB();   // as the main window does for the doctor logged in
            string id = Uid("P");
            Patient patient;
            using (FrmAddPatient add = new FrmAddPatient())
            {
                TextBox txtId = Window.Ctl<TextBox>(add, "txtPatientId"), txtLast = Window.Ctl<TextBox>(add, "txtPatientLastName"), txtFirst = Window.Ctl<TextBox>(add, "txtPatientFirstName");
                // An empty form blames the id first, then the last name, then the first name, as
                // each field is filled in turn.
                Assert.Same(txtId, Fails(add.FuncCheckInfo));
                txtId.Text = id;
                Assert.Same(txtLast, Fails(add.FuncCheckInfo));
                txtLast.Text = "Rossi";
                Assert.Same(txtFirst, Fails(add.FuncCheckInfo));
                txtFirst.Text = "Anna";
                // Index 1 of the sex box is expected to give eSex.Woman, as asserted below.
                Window.Ctl<ComboBox>(add, "cmbPatientSex").SelectedIndex = 1;
                Window.Answer(add, "btnOK_Click");
                Assert.Equal(DialogResult.OK, add.DialogResult);
                // The patient is read before the form is disposed at the end of the using block.
                patient = add.PatientForForm;
            }
            Assert.Equal(new[] { id, "Rossi", "Anna" }, new[] { patient.Id, patient.LastName, patient.FirstName });
            Assert.Equal(eSex.Woman, patient.Sex);
            // The patient from the dialog is registered with the manager here. The second dialog's
            // check then finds its id already taken.
            manager.FuncNewPatient(patient);
            // As the patients tab's Add does: an ordinary doctor's new patient is his at once.
            doctor.FuncDiagnosePatient(patient.Id);
            using (FrmAddPatient again = new FrmAddPatient())
            {
                Window.Ctl<TextBox>(again, "txtPatientId").Text = id;
                Assert.Same(Window.Ctl<TextBox>(again, "txtPatientId"), Fails(again.FuncCheckInfo));
            }

            using (FrmDeletePatient delete = new FrmDeletePatient())
            {
                CheckedListBox list = Window.Ctl<CheckedListBox>(delete, "clbPatients");
                // Only the new patient is ticked, so the deleted list must hold exactly that one.
                list.SetItemChecked(list.Items.IndexOf(patient), true);
                Window.Answer(delete, "btnDelete_Click");
                Assert.Equal(new[] { patient }, delete.lstRemovedPatient);
            }
            Assert.Null(manager.FuncGetPatient(id));
            Assert.Equal("0", Window.Db("SELECT COUNT(*) FROM Patients WHERE id=@v;", id));
            // Clears the logged-in doctor so later tests start without one.
            DoctorManager.GetInstance().CurDoctor = null;
        }

        [Fact]
        public void ManualReadingIsCheckedInTheDisplayUnitAndHandedBackInMgdL()
        {
            UnitManager units = UnitManager.GetInstance();
            // Turning off the automatic unit makes the form check and show values in the chosen
            // mmol/L.
            units.AutoUnit = false;
            units.ShowUnit = "mmol/L";
            try
            {
                using (FrmManualAddResult frm = new FrmManualAddResult())
                {
                    TextBox txtValue = Window.Ctl<TextBox>(frm, "txtValue");
                    // An empty value, text, zero and a value too large all blame the value box.
                    foreach (string bad in new[] { "", "abc", "0", "33.4" })
                    {
                        txtValue.Text = bad;
                        Assert.Same(txtValue, Fails(frm.FuncCheckValue));
                    }
                    Window.Ctl<DateTimePicker>(frm, "dtpDate").Value = new DateTime(2024, 3, 5);
                    // The date comes from one picker and the time from the other, with the seconds
                    // dropped: 5 March 2024 and 07:45:30 give 07:45:00 on 5 March.
                    Window.Ctl<DateTimePicker>(frm, "dtpTime").Value = new DateTime(2000, 1, 1, 7, 45, 30);
                    txtValue.Text = "6.5";
                    Window.Answer(frm, "btnOK_Click");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    // 6.5 mmol/L comes back as 117 mg/dL, which is 6.5 times 18.
                    Assert.Equal(117f, frm.Value, 3);
                    Assert.Equal(new DateTime(2024, 3, 5, 7, 45, 0), frm.DtTime);
                }
            }
            finally
            {
                // Restores mg/dL even if an assertion fails. The automatic unit is left off.
                units.ShowUnit = "mg/dL";
            }
        }

        [Fact]
        public void DoctorTabSavesTheRecordAndAChiefAddsAndRemovesDoctors()
        {
            DoctorManager manager = DoctorManager.GetInstance();
            Doctor chief = new Doctor(Uid("C"), (int)eDoctorLevel.ChiefDoctor, "Bianchi", "Carlo", "old");
            manager.FuncAddDoctor(chief);
            manager.CurDoctor = chief;
            using (Form host = new Form())
            {
                UCDoctorInfos uc = new UCDoctorInfos();
                host.Controls.Add(uc);
                // The host is shown because a WinForms control reports Visible as false while its
                // parent is hidden. Showing it lets the test see that a chief gets the doctors
                // group.
                host.Show();
                uc.FuncRefreshDoctor();
                Assert.True(Window.Ctl<GroupBox>(uc, "grpDoctors").Visible);
                Window.Ctl<TextBox>(uc, "txtLastName").Text = "Verdi";
                Window.Ctl<TextBox>(uc, "txtPassword").Text = "new";
                // The confirmation box is still empty, so it does not match "new" and is blamed.
                Assert.Same(Window.Ctl<TextBox>(uc, "txtPasswordConfirm"), Fails(uc.FuncSaveDoctor));
                Window.Ctl<TextBox>(uc, "txtPasswordConfirm").Text = "new";
                uc.FuncSaveDoctor();
                Assert.Equal("Verdi", Window.Db("SELECT lastName FROM Doctors WHERE id=@v;", chief.Id));
                // The stored password differs from the typed one, yet the record still checks
                // "new", so it holds a hashed form.
                Assert.NotEqual("new", Window.Db("SELECT password FROM Doctors WHERE id=@v;", chief.Id));
                Assert.True(chief.FuncCheckPassword("new"));

                string id = Uid("D");
                Window.Ctl<TextBox>(uc, "txtNewId").Text = id;
                Window.Ctl<TextBox>(uc, "txtNewLastName").Text = "Gialli";
                Window.Ctl<TextBox>(uc, "txtNewFirstName").Text = "Lia";
                // With the new password empty, that box is blamed first; then mismatched "a" and
                // "b" blame the confirmation box.
                Assert.Same(Window.Ctl<TextBox>(uc, "txtNewPassword"), Fails(uc.FuncAddDoctor));
                Window.Ctl<TextBox>(uc, "txtNewPassword").Text = "a";
                Window.Ctl<TextBox>(uc, "txtNewPasswordConfirm").Text = "b";
                Assert.Same(Window.Ctl<TextBox>(uc, "txtNewPasswordConfirm"), Fails(uc.FuncAddDoctor));
                Window.Ctl<TextBox>(uc, "txtNewPasswordConfirm").Text = "a";
                uc.FuncAddDoctor();
                Assert.Equal("1", Window.Db("SELECT COUNT(*) FROM Doctors WHERE id=@v;", id));

                ListView list = Window.Ctl<ListView>(uc, "lvDoctors");
                foreach (ListViewItem item in list.Items)
                {
                    // Selects both the new doctor and the logged-in chief. After the removal, the
                    // new doctor is gone but the chief stays.
                    item.Selected = item.Text == id || item.Text == chief.Id;
                }
                uc.FuncRemoveDoctor();
                Assert.Null(manager.FuncGetDoctor(id));
                Assert.Equal("0", Window.Db("SELECT COUNT(*) FROM Doctors WHERE id=@v;", id));
                Assert.NotNull(manager.FuncGetDoctor(chief.Id));
                // Removed by its record, a doctor leaves the table too.
                manager.FuncRemoveDoctor(chief);
                Assert.Equal("0", Window.Db("SELECT COUNT(*) FROM Doctors WHERE id=@v;", chief.Id));
            }
        }

        [Fact]
        public void GeneralTabSavesTheLanguageAndTheDisplayUnitAndTheLanguageLoadsItsTexts()
        {
            string language = VarConfig.GetValue("Language");
            UnitManager units = UnitManager.GetInstance();
            Thread thread = Thread.CurrentThread;
            // The original cultures and language are kept so the finally block can restore them.
            CultureInfo culture = thread.CurrentCulture, uiCulture = thread.CurrentUICulture;
            try
            {
                using (UCGeneral uc = new UCGeneral())
                {
                    // Index 3 is expected to save the Poland language, as asserted below. The unit
                    // choice and the automatic flag go to UnitManager.
                    Window.Ctl<ComboBox>(uc, "cmbLanguage").SelectedIndex = 3;
                    Window.Ctl<ComboBox>(uc, "cmbUnit").SelectedItem = "mmol/L";
                    Window.Ctl<CheckBox>(uc, "chkAutoUnit").Checked = true;
                    uc.FuncSaveGeneral();
                }
                Assert.Equal(ESoftLanguage.Poland.ToString(), VarConfig.GetValue("Language"));
                Assert.Equal("mmol/L", units.ShowUnit);
                Assert.True(units.AutoUnit);

                // As the start sets the chosen language: windows and strings come translated.
                new ThreadLanguageSet().LanguageSet(thread);
                using (FrmLogin login = new FrmLogin())
                {
                    Assert.Equal("Anuluj", Window.Ctl<Button>(login, "btnCancel").Text);
                }
                Assert.Equal(new[] { "Zapisano.", "Dzisiaj" }, new[] { Window.S("SaveSucceeded"), SBusiness.Today });
            }
            finally
            {
                // Puts back the thread cultures, the saved language and the unit settings, so
                // later tests see the defaults again.
                thread.CurrentCulture = culture;
                thread.CurrentUICulture = uiCulture;
                VarConfig.SaveValue("Language", language);
                units.ShowUnit = "mg/dL";
                units.AutoUnit = false;
            }
        }

    }
}
