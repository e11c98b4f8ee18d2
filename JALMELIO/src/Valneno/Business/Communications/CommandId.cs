/*
 * Gathers one string constant per instrument command, each spelled exactly like its field name;
 * the names match the command types and method suffixes used in CommandSyncDealer, from X11Values
 * through XB4AClock.
 */
namespace Valneno.Business.Communications
{
    public class CommandId
    {
        public const string X11Values = "X11Values";
        public const string X22HistoryValues = "X22HistoryValues";
        public const string X33TemperatureAndVoltage = "X33TemperatureAndVoltage";
        public const string X44TimeInfo = "X44TimeInfo";
        public const string X55DeleteHistory = "X55DeleteHistory";
        public const string X66MCUVersion = "X66MCUVersion";
        public const string X77MCUSN = "X77MCUSN";
        public const string X78PCBASN = "X78PCBASN";
        public const string X88Hypo = "X88Hypo";
        public const string X99OperateModel = "X99OperateModel";
        public const string XAAConcUnit = "XAAConcUnit";
        public const string XBBbuttonInfo = "XBBbuttonInfo";
        /// <summary>
        /// The value keeps this exact spelling, so any text compared against it must use the same
        /// spelling.
        /// </summary>
        public const string XCCConnet = "XCCConnet";
        public const string XDDCustomHistory = "XDDCustomHistory";
        public const string XEEDefaultSet = "XEEDefaultSet";
        public const string XB1DateModel = "XB1DateModel";
        public const string XB2HypoModel = "XB2HypoModel";
        public const string XB3KETONEModel = "XB3KETONEModel";
        public const string XB4AClock = "XB4AClock";

    }
}
