using System;
using System.Windows.Forms;

namespace Valneno.Business.Utils.Validations
{
    /// <summary>
    /// A value the user typed is not valid: carries the control that holds it and the message.
    /// </summary>
    public class ValidationException : Exception
    {
        private Control _control;

        public Control Control
        {
            get { return _control; }
        }

        public ValidationException(Control control, string message)
            : base(message)
        {
            _control = control;
        }
    }
}
