/*
 * Shows and edits the logged-in doctor's own record and, when that doctor is a chief, lists every
 * doctor and lets them be added or removed. FuncRefreshDoctor fills all controls from
 * DoctorManager's CurDoctor and DicDoctor. The save, add and remove methods check the input,
 * change the manager's data, and then call FuncRefreshDoctor so the screen matches the manager
 * again. A failed check throws ValidationException naming the control at fault; the click handlers
 * show its message and move focus to that control, while any other exception only shows its
 * message.
 */
using System;
using System.Windows.Forms;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Doctors;
using Valneno.Business.Utils.Validations;
using Valneno.UI.Common.PC;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 医生信息: the logged-in doctor's record; a chief doctor also adds and removes doctors.
    /// </summary>
    public partial class UCDoctorInfos : UserControl
    {
        /// <summary>
        /// The shared DoctorManager instance holds every doctor and the logged-in one; this control
        /// keeps no doctor state of its own.
        /// </summary>
        private DoctorManager _doctorManager = DoctorManager.GetInstance();

        public UCDoctorInfos()
        {
            InitializeComponent();

            cmbLevel.Items.AddRange(ComboxDoctorLevel.name);
            cmbNewLevel.Items.AddRange(ComboxDoctorLevel.name);
            // Preselecting the first level means cmbNewLevel.SelectedItem has a value when
            // FuncAddDoctor reads it with ToString.
            cmbNewLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// 刷新医生信息
        /// </summary>
        public void FuncRefreshDoctor()
        {
            Doctor doctor = _doctorManager.CurDoctor;
            // With no logged-in doctor the controls are left exactly as they were.
            if (doctor == null)
            {
                return;
            }
            // Any level at or above ChiefDoctor counts as chief. The combo shows only Doctor or
            // ChiefDoctor, so a higher level is displayed as ChiefDoctor.
            bool chief = doctor.Level >= (int)eDoctorLevel.ChiefDoctor;
            lblDoctorId.Text = doctor.Id;
            cmbLevel.SelectedItem = new ComboxDoctorLevel().Parse(chief ? eDoctorLevel.ChiefDoctor : eDoctorLevel.Doctor);
            // Only a chief may change their own level; for anyone else the box stays fixed at
            // Doctor.
            cmbLevel.Enabled = chief;
            txtLastName.Text = doctor.LastName;
            txtFirstName.Text = doctor.FirstName;
            txtComment.Text = doctor.Comment;
            // The password boxes start empty on every refresh, so FuncSaveDoctor treats them as
            // "keep the old password" unless something is typed.
            txtPassword.Text = string.Empty;
            txtPasswordConfirm.Text = string.Empty;

            // The doctor list is filled for every doctor but is shown only to a chief.
            grpDoctors.Visible = chief;
            // The list is cleared first, so repeated refreshes do not add duplicate rows.
            lvDoctors.Items.Clear();
            foreach (Doctor d in _doctorManager.DicDoctor.Values)
            {
                // Each row's columns are the id, last name, first name, and level name, using the
                // same two-way chief/doctor split as the level box.
                ListViewItem item = new ListViewItem(d.Id);
                item.SubItems.Add(d.LastName);
                item.SubItems.Add(d.FirstName);
                item.SubItems.Add(d.Level >= (int)eDoctorLevel.ChiefDoctor ? LevelName(eDoctorLevel.ChiefDoctor) : LevelName(eDoctorLevel.Doctor));
                lvDoctors.Items.Add(item);
            }
        }

        private static string LevelName(eDoctorLevel level)
        {
            return new ComboxDoctorLevel().Parse(level);
        }

        #region 保存与增删
        /// <summary>
        /// Saves the logged-in doctor's record; a new password must match its confirmation (an
        /// empty one keeps the old password).
        /// </summary>
        public void FuncSaveDoctor()
        {
            Doctor doctor = _doctorManager.CurDoctor;
            // The two boxes are compared before anything changes, so a mismatch leaves the record
            // untouched. Two empty boxes match.
            if (txtPassword.Text != txtPasswordConfirm.Text)
            {
                throw new ValidationException(txtPasswordConfirm, SUserInterface.ThesePasswordsDontMatch);
            }
            if (txtPassword.Text != string.Empty)
            {
                doctor.Password = Doctor.FuncHashPassword(txtPassword.Text);
            }
            // ReParse turns the displayed level name back into a level. The value saved is
            // whichever of the two shown levels is selected.
            int level = (int)new ComboxDoctorLevel().ReParse(cmbLevel.SelectedItem.ToString());
            doctor.FuncChangeInfo(level, txtLastName.Text.Trim(), txtFirstName.Text.Trim(), txtComment.Text);
            // The refresh re-reads the saved record and empties the password boxes again.
            FuncRefreshDoctor();
        }

        /// <summary>
        /// Adds a doctor: id (new), last and first name and password required, the password
        /// confirmed; a failure throws ValidationException with the control at fault.
        /// </summary>
        public void FuncAddDoctor()
        {
            string id = txtNewId.Text.Trim();
            if (id == string.Empty)
            {
                throw new ValidationException(txtNewId, SUserInterface.IDCantBeNull);
            }
            // The duplicate check uses the trimmed id, so " 42" and "42" count as the same id.
            if (_doctorManager.FuncGetDoctor(id) != null)
            {
                throw new ValidationException(txtNewId, SUserInterface.ThisIDAlreadyExist);
            }
            if (txtNewLastName.Text.Trim() == string.Empty)
            {
                throw new ValidationException(txtNewLastName, SUserInterface.LastNameCantBeNull);
            }
            if (txtNewFirstName.Text.Trim() == string.Empty)
            {
                throw new ValidationException(txtNewFirstName, SUserInterface.FirstNameCantBeNull);
            }
            // The checks run in order, and the first one that fails throws; later fields are not
            // checked.
            if (txtNewPassword.Text == string.Empty)
            {
                throw new ValidationException(txtNewPassword, SUserInterface.PasswordCantBeNull);
            }
            if (txtNewPassword.Text != txtNewPasswordConfirm.Text)
            {
                throw new ValidationException(txtNewPasswordConfirm, SUserInterface.ThesePasswordsDontMatch);
            }
            int level = (int)new ComboxDoctorLevel().ReParse(cmbNewLevel.SelectedItem.ToString());
            _doctorManager.FuncAddDoctor(new Doctor(id, level, txtNewLastName.Text.Trim(), txtNewFirstName.Text.Trim(), txtNewPassword.Text));
            // The input boxes are cleared only after the doctor is added. On any failure the typed
            // values stay, so they can be corrected.
            txtNewId.Text = txtNewLastName.Text = txtNewFirstName.Text = txtNewPassword.Text = txtNewPasswordConfirm.Text = string.Empty;
            FuncRefreshDoctor();
        }

        /// <summary>
        /// Removes the selected doctors, except the logged-in one.
        /// </summary>
        public void FuncRemoveDoctor()
        {
            foreach (ListViewItem item in lvDoctors.SelectedItems)
            {
                // The logged-in doctor is skipped without a message, even when selected; the other
                // selected doctors are still removed.
                if (item.Text != _doctorManager.CurDoctor.Id)
                {
                    _doctorManager.FuncRemoveDoctor(item.Text);
                }
            }
            // The list is rebuilt from the manager, so removed doctors disappear from it.
            FuncRefreshDoctor();
        }
        #endregion

        #region EVENTS
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                FuncSaveDoctor();
                ValnenoMessageBox.ShowInfo(SUserInterface.SaveSucceeded);
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                // Focus moves to the control named by the exception, for example
                // txtPasswordConfirm when the passwords differ.
                ex.Control.Select();
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FuncAddDoctor();
            }
            catch (ValidationException ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
                ex.Control.Select();
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                FuncRemoveDoctor();
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }
        #endregion
    }
}
