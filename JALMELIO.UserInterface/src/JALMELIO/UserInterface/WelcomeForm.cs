using System;
using System.Windows.Forms;
using Valneno.Xml;

namespace JALMELIO.UserInterface
{
    /// <summary>
    /// The welcome window shown modally at the start; its timer closes it by itself.
    /// </summary>
    public partial class WelcomeForm : Form
    {
        public WelcomeForm()
        {
            InitializeComponent();
            this.lblTitle.Text = ConstConfig.GetValue("CompanyName");
        }

        #region 事件
        private void WelcomeForm_Shown(object sender, EventArgs e)
        {
            this.tmrClose.Start();
        }

        private void tmrClose_Tick(object sender, EventArgs e)
        {
            this.tmrClose.Stop();
            this.Close();
        }
        #endregion
    }
}
