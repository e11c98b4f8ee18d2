/*
 * Checks user input for numeric ranges and string lengths. On the first problem found it throws
 * ValidationException, with the field name placed in front of a message; returning normally means
 * the input passed. Most overloads read and trim a WinForms control's Text, while one float
 * overload takes raw text and passes null as the control. Checks run in a fixed order: empty, then
 * parse (format, then overflow), then range or length. The static constructor replaces every
 * message template with a space followed by the matching SBusiness string before any method runs.
 */
using System;
using Valneno.Util.Sundry;
using System.Windows.Forms;

namespace Valneno.Business.Utils.Validations
{
    public static class Validator
    {
        /// <summary>
        /// All fifteen templates are overwritten in the static constructor before first use, so the
        /// text written here does not reach any message.
        /// </summary>
        private static string ERROR_INT_SHOULD_BETWEEN = "数值应该在{0}和{1}之间";
        private static string ERROR_FLOAT_SHOULD_BETWEEN = "数值应该在{0}和{1}之间";
        private static string ERROR_FLOAT_SHOULD_BETWEENLOPENRCLOSE = "数值应该在{0}和{1}之间(并且不等于{0})";
        private static string ERROR_DOUBLE_SHOULD_BETWEEN = "数值应该在{0}和{1}之间";
        private static string ERROR_BYTE_SHOULD_BETWEEN = "数值应该在{0}和{1}之间";
        private static string ERROR_STRING_LENGTH_SHOULD_BE = "字符串长度应该为{0}";
        private static string ERROR_STRING_LENGTH_SHOULD_BETWEEN = "字符串长度应该在{0}和{1}之间";        
        private static string ERROR_INT_FORMAT_ERROR = "格式错误,请输入整数";
        private static string ERROR_FLOAT_FORMAT_ERROR = "格式错误,请输入浮点数";
        private static string ERROR_DOUBLE_FORMAT_ERROR = "格式错误,请输入双精度浮点数";
        private static string ERROR_BYTE_FORMAT_ERROR = "格式错误,请输入字节";        
        private static string ERROR_INT_OVERFLOW = "数值超过整数范围";
        private static string ERROR_FLOAT_OVERFLOW = "数值超过浮点数范围";
        private static string ERROR_DOUBLE_OVERFLOW = "数值超过双精度浮点数范围";
        private static string ERROR_BYTE_OVERFLOW = "数值超过字节范围";

        static Validator()
        {
            // The leading space separates the template from fieldName, which each method joins
            // directly in front. The empty-input message uses ZCantBeNull without an added space.
            ERROR_INT_SHOULD_BETWEEN = " " + JALMELIO.Business.SBusiness.ERROR_SHOULD_BETWEEN;
            ERROR_FLOAT_SHOULD_BETWEEN = " " + JALMELIO.Business.SBusiness.ERROR_SHOULD_BETWEEN;
            ERROR_FLOAT_SHOULD_BETWEENLOPENRCLOSE = " " + JALMELIO.Business.SBusiness.ERROR_SHOULD_BETWEENLOPENRCLOSE;
            ERROR_DOUBLE_SHOULD_BETWEEN = " " + JALMELIO.Business.SBusiness.ERROR_SHOULD_BETWEEN;
            ERROR_BYTE_SHOULD_BETWEEN = " " + JALMELIO.Business.SBusiness.ERROR_SHOULD_BETWEEN;
            ERROR_STRING_LENGTH_SHOULD_BE = " " + JALMELIO.Business.SBusiness.ERROR_STRING_LENGTH_SHOULD_BE;
            ERROR_STRING_LENGTH_SHOULD_BETWEEN = " " + JALMELIO.Business.SBusiness.ERROR_STRING_LENGTH_SHOULD_BETWEEN;
            ERROR_INT_FORMAT_ERROR = " " + JALMELIO.Business.SBusiness.ERROR_INT_FORMAT_ERROR;
            ERROR_FLOAT_FORMAT_ERROR = " " + JALMELIO.Business.SBusiness.ERROR_FLOAT_FORMAT_ERROR;
            ERROR_DOUBLE_FORMAT_ERROR = " " + JALMELIO.Business.SBusiness.ERROR_DOUBLE_FORMAT_ERROR;
            ERROR_BYTE_FORMAT_ERROR = " " + JALMELIO.Business.SBusiness.ERROR_BYTE_FORMAT_ERROR;
            ERROR_INT_OVERFLOW = " " + JALMELIO.Business.SBusiness.ERROR_INT_OVERFLOW;
            ERROR_FLOAT_OVERFLOW= " " + JALMELIO.Business.SBusiness.ERROR_FLOAT_OVERFLOW;        
            ERROR_DOUBLE_OVERFLOW = " " + JALMELIO.Business.SBusiness.ERROR_DOUBLE_OVERFLOW;
            ERROR_BYTE_OVERFLOW = " " + JALMELIO.Business.SBusiness.ERROR_BYTE_OVERFLOW;
        }

        public static void ValidateInteger(Control control, string fieldName, int min, int max)
        {
            // Text is trimmed before checking, so surrounding spaces are ignored and
            // whitespace-only text is treated as empty.
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            int integer = 0;
            try
            {
                // Only FormatException and OverflowException are translated. Any other exception
                // from the parse propagates unchanged.
                integer = StringUtil.ParseInt(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName + ERROR_INT_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_INT_OVERFLOW);
            }
            // Both bounds are inclusive: with min 1 and max 10, the values 1 and 10 pass, while 0
            // and 11 throw.
            if (integer > max || integer < min)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_INT_SHOULD_BETWEEN, min, max));
            }
        }

        public static void ValidateFloat(Control control, string fieldName, float min, float max)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            float number = 0f;
            try
            {
                // float.Parse uses the current culture, so the accepted decimal separator follows
                // the machine's settings.
                number = float.Parse(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName +  ERROR_FLOAT_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_FLOAT_OVERFLOW);
            }
            // A parsed NaN fails neither comparison, so it returns normally.
            if (number > max || number < min)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_FLOAT_SHOULD_BETWEEN, min, max));
            }
        }

        public static void ValidateFloatLOpenRClose(Control control, string fieldName, float min, float max)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            float number = 0f;
            try
            {
                number = float.Parse(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName + ERROR_FLOAT_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_FLOAT_OVERFLOW);
            }
            // The lower bound is exclusive and the upper inclusive: with min 0 and max 5, 0
            // throws, while 0.1 and 5 pass.
            if (number > max || number <= min ) 
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_FLOAT_SHOULD_BETWEENLOPENRCLOSE, min, max));
            }
        }
        public static void ValidateFloatOpen(Control control, string fieldName, float min, float max)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            float number = 0f;
            try
            {
                number = float.Parse(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName + ERROR_FLOAT_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_FLOAT_OVERFLOW);
            }
            // Both bounds are exclusive: with min 0 and max 5, both 0 and 5 throw. The message
            // uses the same template as the inclusive float check.
            if (number >= max || number <= min)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_FLOAT_SHOULD_BETWEEN, min, max));
            }
        }

        /// <summary>
        /// Text is compared to empty without trimming, so whitespace-only text reaches the parse
        /// and is reported as a format error. A null text passes the empty check, and float.Parse
        /// then throws ArgumentNullException, which is not translated.
        /// </summary>
        public static void ValidateFloat(string text, string fieldName, float min, float max)
        {
            if (text == string.Empty)
            {
                throw new ValidationException(null, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            float number = 0f;
            try
            {
                number = float.Parse(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(null, fieldName + ERROR_FLOAT_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(null, fieldName + ERROR_FLOAT_OVERFLOW);
            }
            if (number > max || number < min)
            {
                throw new ValidationException(null, fieldName + string.Format(ERROR_FLOAT_SHOULD_BETWEEN, min, max));
            }
        }       

        public static void ValidateDouble(Control control, string fieldName, double min, double max)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            double number = 0d;
            try
            {
                // Follows the same empty, parse, range order as ValidateFloat, in double precision
                // and with the double-specific messages.
                number = double.Parse(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName + ERROR_DOUBLE_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_DOUBLE_OVERFLOW);
            }
            if (number > max || number < min)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_DOUBLE_SHOULD_BETWEEN, min, max));
            }
        }

        public static void ValidateByte(Control control, string fieldName, byte min, byte max)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            byte number = 0;
            try
            {
                number = StringUtil.ParseByte(text);
            }
            catch (FormatException)
            {
                throw new ValidationException(control, fieldName + ERROR_BYTE_FORMAT_ERROR);
            }
            catch (OverflowException)
            {
                throw new ValidationException(control, fieldName + ERROR_BYTE_OVERFLOW);
            }
            // Both bounds are inclusive bytes: with min 10 and max 20, 15 passes and 9 throws.
            if (number > max || number < min)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_BYTE_SHOULD_BETWEEN, min, max));
            }
        }

        public static void ValidateString(Control control, string fieldName, int length)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            // Length is counted after trimming: with length 4, "abcd " passes and "abc" throws.
            if (length != text.Length)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_STRING_LENGTH_SHOULD_BE, length));
            }
        }

        public static void ValidateString(Control control, string fieldName, int minLength, int maxLength)
        {
            string text = control.Text.Trim();
            if (text == string.Empty)
            {
                throw new ValidationException(control, fieldName + JALMELIO.Business.SBusiness.ZCantBeNull);
            }
            int length = text.Length;
            // Both bounds apply to the trimmed length and are inclusive: with 2 and 6, lengths 2
            // through 6 pass. Empty text is rejected first, so a minLength of 0 still does not
            // admit empty input.
            if (length < minLength || length > maxLength)
            {
                throw new ValidationException(control, fieldName + string.Format(ERROR_STRING_LENGTH_SHOULD_BETWEEN, minLength, maxLength));
            }
        }
    }
}
