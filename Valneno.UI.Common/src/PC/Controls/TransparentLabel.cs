/*
 * A label that draws itself with a transparent back color, so its parent's painting shows around
 * the text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Valneno.UI.Common.PC.Controls
{
    public class TransparentLabel : Label
    {
        public TransparentLabel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
    }
}
