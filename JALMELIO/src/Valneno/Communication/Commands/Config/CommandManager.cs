using System;
using Valneno.Business.Communications;

namespace Valneno.Communication.Commands.Config
{
    /// <summary>
    /// The meter's commands: a command's code is the hex in its CommandId (X44TimeInfo = 0x44);
    /// field n of the command at ordinal i has the ParamId (i &lt;&lt; 16) | 0xFF00 + n, and its
    /// write's answer (i &lt;&lt; 16) | 0x9900. The byte lengths of the fields are those written in
    /// BracketDataConverter (0: the rest of the frame).
    /// </summary>
    public class CommandManager
    {
        private static readonly string[] _commandIds =
        {
            CommandId.X11Values, CommandId.X22HistoryValues, CommandId.X33TemperatureAndVoltage, CommandId.X44TimeInfo,
            CommandId.X55DeleteHistory, CommandId.X66MCUVersion, CommandId.X77MCUSN, CommandId.X78PCBASN, CommandId.X88Hypo,
            CommandId.X99OperateModel, CommandId.XAAConcUnit, CommandId.XBBbuttonInfo, CommandId.XCCConnet,
            CommandId.XDDCustomHistory, CommandId.XEEDefaultSet, CommandId.XB1DateModel, CommandId.XB2HypoModel,
            CommandId.XB3KETONEModel, CommandId.XB4AClock
        };

        private static readonly int[][] _lengths =
        {
            new int[] { 0 }, new int[] { 0 }, new int[] { 2, 2, 2 }, new int[] { 6 },
            new int[] { 1 }, new int[] { 0 }, new int[] { 0 }, new int[] { 0 }, new int[] { 1 },
            new int[] { 1 }, new int[] { 1 }, new int[] { 1 }, new int[0],
            new int[] { 0 }, new int[0], new int[] { 1 }, new int[] { 1 },
            new int[] { 1 }, new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 }
        };

        public byte GetCode(string commandId)
        {
            return Convert.ToByte(commandId.Substring(1, 2), 16);
        }

        /// <summary>
        /// The CommandId of a code; null for a code that is no command.
        /// </summary>
        public string GetCommandId(byte code)
        {
            return Array.Find(_commandIds, delegate (string id) { return GetCode(id) == code; });
        }

        /// <summary>
        /// The command's fields: ParamId and byte length (0: the rest of the frame), in order.
        /// </summary>
        public int[][] GetParams(string commandId)
        {
            int ordinal = Array.IndexOf(_commandIds, commandId);
            int[][] fields = new int[_lengths[ordinal].Length][];
            for (int n = 0; n < fields.Length; n++)
            {
                fields[n] = new int[] { (ordinal << 16) | 0xFF00 + n, _lengths[ordinal][n] };
            }
            return fields;
        }

        public int GetWriteResponseId(string commandId)
        {
            return (Array.IndexOf(_commandIds, commandId) << 16) | 0x9900;
        }
    }
}
