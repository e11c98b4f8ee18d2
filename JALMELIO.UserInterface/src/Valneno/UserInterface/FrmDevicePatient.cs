using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALMELIO.Business.Doctors;
using JALMELIO.Business.Patients;
using Valneno.UI.Common.PC;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 关联仪器与病患: the meter's id is shown, the patient chosen from the list; the caller stores
    /// the link.
    /// </summary>
    public partial class FrmDevicePatient : Form
    {
        public string PatientId
        {
            get
            {
                Patient p = this.cmbPatients.SelectedItem as Patient;
                return p != null ? p.Id : string.Empty;
            }
        }

        public FrmDevicePatient(string meterId, string patientId)
        {
            InitializeComponent();

            this.lblMeterId.Text = meterId;
            // The logged-in doctor's patients (a chief doctor's: all), as in the main window's list.
            Doctor curDoctor = DoctorManager.GetInstance().CurDoctor;
            Dictionary<string, Patient> dicPatient = curDoctor != null ? curDoctor.FuncQueryPatient(true) : PatientManager.GetInstance().DicPatient;
            foreach (Patient p in dicPatient.Values)
            {
                this.cmbPatients.Items.Add(p);
                if (p.Id == patientId)
                {
                    this.cmbPatients.SelectedItem = p;
                }
            }
        }

        #region EVENTS
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.cmbPatients.SelectedItem == null)
            {
                ValnenoMessageBox.ShowError(SUserInterface.NullPatient);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
