/*
 * Collects a new patient's details in a dialog. The constructor fills the sex and diabetes-type
 * lists and preselects each first entry. On OK, the click handler validates the fields, builds the
 * Patient from trimmed text, the combo selections converted back with ReParse, and the two picked
 * dates, then closes the dialog with OK. Any validation failure keeps the dialog open and returns
 * focus to the faulty field.
 */
using System;
using System.Windows.Forms;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Patients;
using Valneno.Business.Utils.Validations;
using Valneno.UI.Common.PC;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 新建病患: the new patient is built from the fields and handed to the caller, which stores it.
    /// </summary>
    public partial class FrmAddPatient : Form
    {
        /// <summary>
        /// Stays null until OK succeeds, so PatientForForm is null after Cancel.
        /// </summary>
        private Patient _patientForForm;

        public Patient PatientForForm
        {
            get { return _patientForForm; }
        }

        public FrmAddPatient()
        {
            InitializeComponent();

            cmbPatientSex.Items.AddRange(ComboxSex.name);
            // Preselecting index 0 keeps SelectedItem non-null when the OK handler calls ToString
            // on it.
            cmbPatientSex.SelectedIndex = 0;
            cmbDiabetesType.Items.AddRange(ComboxDiabetesType.name);
            cmbDiabetesType.SelectedIndex = 0;
        }

        #region 验证
        /// <summary>
        /// Id, last name and first name are required, and the id must be new; the first failure
        /// throws ValidationException with the control at fault.
        /// </summary>
        public void FuncCheckInfo()
        {
            string id = txtPatientId.Text.Trim();
            if (id == string.Empty)
            {
                throw new ValidationException(this.txtPatientId, SUserInterface.IDCantBeNull);
            }
            // The lookup uses the trimmed id, the same key the Patient is built with, so " 42 "
            // clashes with an existing "42".
            if (PatientManager.GetInstance().DicPatient.ContainsKey(id))
            {
                throw new ValidationException(this.txtPatientId, SUserInterface.ThisIDAlreadyExist);
            }
            if (txtPatientLastName.Text.Trim() == string.Empty)
            {
                throw new ValidationException(this.txtPatientLastName, SUserInterface.LastNameCantBeNull);
            }
            if (txtPatientFirstName.Text.Trim() == string.Empty)
            {
                throw new ValidationException(this.txtPatientFirstName, SUserInterface.FirstNameCantBeNull);
            }
        }
        #endregion

        #region EVENTS
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                FuncCheckInfo();
                // Date drops the pickers' time of day.
                _patientForForm = new Patient(txtPatientId.Text.Trim(), txtPatientFirstName.Text.Trim(), txtPatientLastName.Text.Trim(),
                    new ComboxSex().ReParse(cmbPatientSex.SelectedItem.ToString()), dtpPatientBirthday.Value.Date,
                    new ComboxDiabetesType().ReParse(cmbDiabetesType.SelectedItem.ToString()), dtpDiabetesConfirmDt.Value.Date);
                // Setting DialogResult closes the modal dialog; a validation exception skips this
                // line, so the form stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
            }
        }
        #endregion
    }
}
