using System.Windows.Forms;

namespace Valneno.UserInterface
{
    /// <summary>
    /// The waiting window shown modally while a worker thread runs; the caller closes it.
    /// </summary>
    public partial class FrmHourglass : Form
    {
        public FrmHourglass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更改提示信息
        /// </summary>
        public void FuncChangeInfo(string info)
        {
            this.lblInfo.Text = info;
        }
    }
}
