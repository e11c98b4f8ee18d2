using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 删除病患: the checked patients are removed from the database; lstRemovedPatient tells the
    /// caller which ones, so that it can drop them from its list.
    /// </summary>
    public partial class FrmDeletePatient : Form
    {
        public List<Patient> lstRemovedPatient = new List<Patient>();

        public FrmDeletePatient()
        {
            InitializeComponent();

            // The logged-in doctor's patients (a chief doctor's: all), as in the main window's list.
            Doctor curDoctor = DoctorManager.GetInstance().CurDoctor;
            Dictionary<string, Patient> dicPatient = curDoctor != null ? curDoctor.FuncQueryPatient(true) : PatientManager.GetInstance().DicPatient;
            foreach (Patient p in dicPatient.Values)
            {
                this.clbPatients.Items.Add(p);
            }
        }

        #region EVENTS
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (Patient p in this.clbPatients.CheckedItems)
            {
                lstRemovedPatient.Add(p);
            }
            foreach (Patient p in lstRemovedPatient)
            {
                PatientManager.GetInstance().FuncRemovePatient(p.Id);
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
