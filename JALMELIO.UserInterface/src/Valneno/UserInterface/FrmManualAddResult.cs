using System;
using System.Windows.Forms;
using JALMELIO.Business.Runtimes;
using JALMELIO.Business.Utils;
using Valneno.Business.Utils.Validations;
using Valneno.UI.Common.PC;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 手动添加结果: a reading's time and value, typed in the display unit and handed back in the
    /// stored unit (mg/dL).
    /// </summary>
    public partial class FrmManualAddResult : Form
    {
        private UnitManager _unitManager = UnitManager.GetInstance();
        private string _unit;
        private DateTime _dtTime;
        private float _value;

        public DateTime DtTime
        {
            get { return _dtTime; }
        }

        public float Value
        {
            get { return _value; }
        }

        public FrmManualAddResult()
        {
            InitializeComponent();

            // The same unit as the logbook shows: the meter's when AutoUnit is on.
            _unit = _unitManager.ShowUnit;
            if (_unitManager.AutoUnit)
            {
                _unit = Runtimer.GetInstance().Unit;
            }
            this.lblUnit.Text = _unit;
            this.dtpDate.Value = DateTime.Now.Date;
            this.dtpTime.Value = DateTime.Now;
        }

        #region 验证
        /// <summary>
        /// The value must be a number above 0 and at most 600 mg/dL (the charts' top), in the
        /// display unit; a failure throws ValidationException. On success DtTime and Value are set.
        /// </summary>
        public void FuncCheckValue()
        {
            Validator.ValidateFloatLOpenRClose(this.txtValue, SUserInterface.GlucoseValue, 0f, _unitManager.FuncGetShowValue(600f, _unit));
            _value = _unitManager.FuncGetDefaultValue(float.Parse(this.txtValue.Text.Trim()), _unit);
            _dtTime = this.dtpDate.Value.Date.AddHours(this.dtpTime.Value.Hour).AddMinutes(this.dtpTime.Value.Minute);
        }
        #endregion

        #region EVENTS
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                FuncCheckValue();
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
