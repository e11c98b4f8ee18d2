using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using JALMELIO.Business;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;
using JALMELIO.UserInterface;
using Valneno.Business.Utils.Validations;
using Valneno.UserInterface;
using Valneno.Xml;
using Xunit;

namespace JALMELIO.Tests
{
    /// <summary>
    /// The program's new windows (J1, J2, J3, J4, J7, J8, J9, J10) through their own fields and
    /// handlers, on the shared database; no dialog is shown modally.
    /// </summary>
    public class UITests
    {
        static UITests()
        {
            // As the program's start does: the managers are loaded from the database first.
            PatientManager.GetInstance().Initialize();
            DoctorManager.GetInstance().Initialize();
            DevicePatientManager.GetInstance().Initialize();
        }

        static T Ctl<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static Control Fails(Action check)
        {
            return Assert.Throws<ValidationException>(check).Control;
        }

        static string Uid(string prefix)
        {
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        static string Db(string sql, string id)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, DataBaseConfig.GetInstance().Conn))
            {
                command.Parameters.AddWithValue("@id", id);
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        [Fact]
        public void WelcomeWindowClosesByItself()
        {
            WelcomeForm welcome = new WelcomeForm();
            welcome.Show();
            DateTime end = DateTime.Now.AddSeconds(10);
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
            List<Doctor> saved = new List<Doctor>(manager.DicDoctor.Values);
            saved.ForEach(d => manager.FuncRemoveDoctor(d.Id));
            using (FrmLogin first = new FrmLogin())
            {
                Assert.Equal(Consts.DefaultDoctorID, Ctl<TextBox>(first, "txtId").Text);
                Assert.Equal((int)eDoctorLevel.ChiefDoctor, manager.FuncGetDoctor(Consts.DefaultDoctorID).Level);
                Assert.Equal("", Db("SELECT password FROM Doctors WHERE id=@id;", Consts.DefaultDoctorID));
            }
            saved.ForEach(d => manager.FuncAddDoctor(d));

            string id = Uid("D");
            manager.FuncAddDoctor(new Doctor(id, (int)eDoctorLevel.Doctor, "Last", "First", "pw"));
            using (FrmLogin login = new FrmLogin())
            {
                TextBox txtId = Ctl<TextBox>(login, "txtId"), txtPassword = Ctl<TextBox>(login, "txtPassword");
                txtId.Text = " ";
                Assert.Same(txtId, Fails(login.FuncCheckLogin));
                txtId.Text = id + "x";
                Assert.Same(txtId, Fails(login.FuncCheckLogin));
                txtId.Text = id;
                txtPassword.Text = "PW";
                Assert.Same(txtPassword, Fails(login.FuncCheckLogin));
                txtPassword.Text = "pw";
                Click(login, "btnOK_Click");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Same(manager.FuncGetDoctor(id), manager.CurDoctor);
            }
        }

        [Fact]
        public void AddPatientRequiresANewIdAndBothNamesAndDeletePatientRemovesIt()
        {
            PatientManager manager = PatientManager.GetInstance();
            DoctorManager.GetInstance().CurDoctor = null;
            string id = Uid("P");
            Patient patient;
            using (FrmAddPatient add = new FrmAddPatient())
            {
                TextBox txtId = Ctl<TextBox>(add, "txtPatientId"), txtLast = Ctl<TextBox>(add, "txtPatientLastName"), txtFirst = Ctl<TextBox>(add, "txtPatientFirstName");
                Assert.Same(txtId, Fails(add.FuncCheckInfo));
                txtId.Text = id;
                Assert.Same(txtLast, Fails(add.FuncCheckInfo));
                txtLast.Text = "Rossi";
                Assert.Same(txtFirst, Fails(add.FuncCheckInfo));
                txtFirst.Text = "Anna";
                Ctl<ComboBox>(add, "cmbPatientSex").SelectedIndex = 1;
                Click(add, "btnOK_Click");
                Assert.Equal(DialogResult.OK, add.DialogResult);
                patient = add.PatientForForm;
            }
            Assert.Equal(new[] { id, "Rossi", "Anna" }, new[] { patient.Id, patient.LastName, patient.FirstName });
            Assert.Equal(eSex.Woman, patient.Sex);
            manager.FuncNewPatient(patient);
            using (FrmAddPatient again = new FrmAddPatient())
            {
                Ctl<TextBox>(again, "txtPatientId").Text = id;
                Assert.Same(Ctl<TextBox>(again, "txtPatientId"), Fails(again.FuncCheckInfo));
            }

            using (FrmDeletePatient delete = new FrmDeletePatient())
            {
                CheckedListBox list = Ctl<CheckedListBox>(delete, "clbPatients");
                list.SetItemChecked(list.Items.IndexOf(patient), true);
                Click(delete, "btnDelete_Click");
                Assert.Equal(new[] { patient }, delete.lstRemovedPatient);
            }
            Assert.Null(manager.FuncGetPatient(id));
            Assert.Equal("0", Db("SELECT COUNT(*) FROM Patients WHERE id=@id;", id));
        }

        [Fact]
        public void ManualReadingIsCheckedInTheDisplayUnitAndHandedBackInMgdL()
        {
            UnitManager units = UnitManager.GetInstance();
            units.AutoUnit = false;
            units.ShowUnit = "mmol/L";
            try
            {
                using (FrmManualAddResult frm = new FrmManualAddResult())
                {
                    TextBox txtValue = Ctl<TextBox>(frm, "txtValue");
                    foreach (string bad in new[] { "", "abc", "0", "33.4" })
                    {
                        txtValue.Text = bad;
                        Assert.Same(txtValue, Fails(frm.FuncCheckValue));
                    }
                    Ctl<DateTimePicker>(frm, "dtpDate").Value = new DateTime(2024, 3, 5);
                    Ctl<DateTimePicker>(frm, "dtpTime").Value = new DateTime(2000, 1, 1, 7, 45, 30);
                    txtValue.Text = "6.5";
                    Click(frm, "btnOK_Click");
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal(117f, frm.Value, 3);
                    Assert.Equal(new DateTime(2024, 3, 5, 7, 45, 0), frm.DtTime);
                }
            }
            finally
            {
                units.ShowUnit = "mg/dL";
            }
        }

        [Fact]
        public void DevicePatientOffersThePatientsWithTheLinkedOneChosen()
        {
            PatientManager manager = PatientManager.GetInstance();
            Patient patient = new Patient(Uid("P"), "Ida", "Neri", eSex.Woman, new DateTime(1970, 1, 1), eDiabetesType.Type2, new DateTime(2010, 1, 1));
            manager.FuncNewPatient(patient);
            DoctorManager.GetInstance().CurDoctor = null;
            string meter = Uid("M");
            using (FrmDevicePatient frm = new FrmDevicePatient(meter, patient.Id))
            {
                Assert.Equal(patient.Id, frm.PatientId);
                DevicePatientManager.GetInstance().FuncSetPatientId(meter, frm.PatientId);
            }
            Assert.Equal(patient.Id, DevicePatientManager.GetInstance().FuncGetPatientId(meter));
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
                host.Show();
                uc.FuncRefreshDoctor();
                Assert.True(Ctl<GroupBox>(uc, "grpDoctors").Visible);
                Ctl<TextBox>(uc, "txtLastName").Text = "Verdi";
                Ctl<TextBox>(uc, "txtPassword").Text = "new";
                Assert.Same(Ctl<TextBox>(uc, "txtPasswordConfirm"), Fails(uc.FuncSaveDoctor));
                Ctl<TextBox>(uc, "txtPasswordConfirm").Text = "new";
                uc.FuncSaveDoctor();
                Assert.Equal("Verdi/new", Db("SELECT lastName || '/' || password FROM Doctors WHERE id=@id;", chief.Id));

                string id = Uid("D");
                Ctl<TextBox>(uc, "txtNewId").Text = id;
                Ctl<TextBox>(uc, "txtNewLastName").Text = "Gialli";
                Ctl<TextBox>(uc, "txtNewFirstName").Text = "Lia";
                Assert.Same(Ctl<TextBox>(uc, "txtNewPassword"), Fails(uc.FuncAddDoctor));
                Ctl<TextBox>(uc, "txtNewPassword").Text = "a";
                Ctl<TextBox>(uc, "txtNewPasswordConfirm").Text = "b";
                Assert.Same(Ctl<TextBox>(uc, "txtNewPasswordConfirm"), Fails(uc.FuncAddDoctor));
                Ctl<TextBox>(uc, "txtNewPasswordConfirm").Text = "a";
                uc.FuncAddDoctor();
                Assert.Equal("1", Db("SELECT COUNT(*) FROM Doctors WHERE id=@id;", id));

                ListView list = Ctl<ListView>(uc, "lvDoctors");
                foreach (ListViewItem item in list.Items)
                {
                    item.Selected = item.Text == id || item.Text == chief.Id;
                }
                uc.FuncRemoveDoctor();
                Assert.Null(manager.FuncGetDoctor(id));
                Assert.Equal("0", Db("SELECT COUNT(*) FROM Doctors WHERE id=@id;", id));
                Assert.NotNull(manager.FuncGetDoctor(chief.Id));
            }
        }

        [Fact]
        public void GeneralTabSavesTheLanguageAndTheDisplayUnit()
        {
            string language = VarConfig.GetValue("Language");
            UnitManager units = UnitManager.GetInstance();
            try
            {
                using (UCGeneral uc = new UCGeneral())
                {
                    Ctl<ComboBox>(uc, "cmbLanguage").SelectedIndex = 3;
                    Ctl<ComboBox>(uc, "cmbUnit").SelectedItem = "mmol/L";
                    Ctl<CheckBox>(uc, "chkAutoUnit").Checked = true;
                    uc.FuncSaveGeneral();
                }
                Assert.Equal(ESoftLanguage.Poland.ToString(), VarConfig.GetValue("Language"));
                Assert.Equal("mmol/L", units.ShowUnit);
                Assert.True(units.AutoUnit);
            }
            finally
            {
                VarConfig.SaveValue("Language", language);
                units.ShowUnit = "mg/dL";
                units.AutoUnit = false;
            }
        }

        [Fact]
        public void HelpFileShipsInConfig()
        {
            string pdf = Path.Combine(Application.StartupPath, "Config", "Guideline for PIC Safe Gluco Monitor Software.pdf");
            Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
        }
    }
}
