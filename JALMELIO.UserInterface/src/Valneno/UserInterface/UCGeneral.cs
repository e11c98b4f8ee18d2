using System;
using System.Windows.Forms;
using JALMELIO.Business.Commons;
using JALMELIO.Business.Utils;
using Valneno.UI.Common.PC;
using Valneno.Xml;

namespace Valneno.UserInterface
{
    /// <summary>
    /// 常规设置: the language (VarConfig "Language", read at the next start) and the display unit.
    /// </summary>
    public partial class UCGeneral : UserControl
    {
        /// <summary>
        /// The languages the start applies, in the order of the language box's items.
        /// </summary>
        private static ESoftLanguage[] _languages = { ESoftLanguage.Auto, ESoftLanguage.Chinese, ESoftLanguage.English, ESoftLanguage.Poland, ESoftLanguage.Italian };
        private static string[] _units = { "mg/dL", "mmol/L" };
        private UnitManager _unitManager = UnitManager.GetInstance();

        public UCGeneral()
        {
            InitializeComponent();

            cmbUnit.Items.AddRange(_units);
            // An unknown stored language shows as Auto, which is what the start does with it.
            string language = VarConfig.GetValue("Language");
            int index = Array.FindIndex(_languages, l => l.ToString() == language);
            cmbLanguage.SelectedIndex = index < 0 ? 0 : index;
            cmbUnit.SelectedItem = _unitManager.ShowUnit;
            chkAutoUnit.Checked = _unitManager.AutoUnit;
        }

        #region 保存
        public void FuncSaveGeneral()
        {
            VarConfig.SaveValue("Language", _languages[cmbLanguage.SelectedIndex].ToString());
            if (cmbUnit.SelectedItem != null)
            {
                _unitManager.ShowUnit = cmbUnit.SelectedItem.ToString();
            }
            _unitManager.AutoUnit = chkAutoUnit.Checked;
        }
        #endregion

        #region EVENTS
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                FuncSaveGeneral();
                ValnenoMessageBox.ShowInfo(SUserInterface.SaveSucceeded);
            }
            catch (Exception ex)
            {
                ValnenoMessageBox.ShowError(ex.Message);
            }
        }
        #endregion
    }
}
