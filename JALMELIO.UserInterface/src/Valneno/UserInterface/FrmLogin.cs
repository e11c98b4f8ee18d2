using System;
using System.Windows.Forms;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Doctors;
using Valneno.Business.Utils.Validations;
using Valneno.UI.Common.PC;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 医生登录: the id and password are checked against DoctorManager; a match becomes CurDoctor.
    /// </summary>
    public partial class FrmLogin : Form
    {
        private DoctorManager _doctorManager = DoctorManager.GetInstance();

        public FrmLogin()
        {
            InitializeComponent();

            // An empty Doctors table gets the chief doctor with an empty password, so that the
            // first login can add the other doctors.
            if (_doctorManager.DicDoctor.Count == 0)
            {
                _doctorManager.FuncAddDoctor(new Doctor(Consts.DefaultDoctorID, (int)eDoctorLevel.ChiefDoctor, string.Empty, string.Empty, string.Empty));
            }
            if (_doctorManager.DicDoctor.Count == 1 && _doctorManager.DicDoctor.ContainsKey(Consts.DefaultDoctorID))
            {
                this.txtId.Text = Consts.DefaultDoctorID;
            }
        }

        #region 登录验证
        /// <summary>
        /// Throws ValidationException with the control at fault; on success the doctor becomes
        /// DoctorManager.CurDoctor.
        /// </summary>
        public void FuncCheckLogin()
        {
            string id = this.txtId.Text.Trim();
            if (id == string.Empty)
            {
                throw new ValidationException(this.txtId, SUserInterface.IDCantBeNull);
            }
            Doctor doctor = _doctorManager.FuncGetDoctor(id);
            if (doctor == null)
            {
                throw new ValidationException(this.txtId, SUserInterface.InvalidId);
            }
            if (!doctor.FuncCheckPassword(this.txtPassword.Text))
            {
                throw new ValidationException(this.txtPassword, SUserInterface.PasswordDoNotMatch);
            }
            _doctorManager.CurDoctor = doctor;
        }
        #endregion

        #region EVENTS
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                FuncCheckLogin();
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
