namespace Valneno.Util.Sundry
{
    public static class StringUtil
    {
        /// <summary>
        /// Parses a decimal integer; throws FormatException or OverflowException like int.Parse.
        /// </summary>
        public static int ParseInt(string text)
        {
            return int.Parse(text);
        }

        /// <summary>
        /// Parses a byte; throws FormatException or OverflowException like byte.Parse.
        /// </summary>
        public static byte ParseByte(string text)
        {
            return byte.Parse(text);
        }
    }
}
