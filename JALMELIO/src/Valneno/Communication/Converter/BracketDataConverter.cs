/*
 * The XT meter's frames, as they go on the serial line (9600 baud, 8 data bits, no parity, 1 stop
 * bit), both ways:
 *
 *   0x5B  LEN  ADDR  CODE  KIND  DATA...  0x5D
 *
 *   0x5B, 0x5D  '[' and ']' (BracketPort).
 *   LEN   1 byte: the number of bytes from ADDR to the end of DATA (3 + the length of DATA).
 *   ADDR  1 byte: 0x20, the router's address (ValnenoRouterPort); a frame with another is dropped.
 *   CODE  1 byte: the command, the hex in its CommandId (X11Values = 0x11 ... XB4AClock = 0xB4).
 *   KIND  1 byte: 0x52 'R' read or 0x57 'W' write; a reply has the kind of its request.
 *   DATA  a read request: nothing. A write request and a read reply: the command's fields below,
 *         in ParamId order. A write reply: 1 byte, 0x88 written (Consts.WriteResponseSuccess) or
 *         0x99 refused (Consts.WriteResponseFail).
 *
 * The PC asks and the meter answers each request with one frame, within 3000 ms. Numbers of two
 * bytes are big-endian. A date-time is 6 bytes: YY MM DD hh mm ss, YY = year - 2000. A reading is
 * 8 bytes: its date-time, then the glucose in mg/dL (2 bytes). "Rest" is the rest of DATA.
 *
 *   X11Values          values (rest): the newest reading; nothing when the meter holds none
 *   X22HistoryValues   values (rest): the number of readings held (2 bytes); after this reply the
 *                      meter sends one more 0x22 'R' frame per reading, oldest first, with the
 *                      reading as values
 *   X33TemperatureAndVoltage  temperature (0.1 degree C, signed), jzVoltage, dcVoltage (mV): 2 bytes each
 *   X44TimeInfo        year (6): the meter's clock, a date-time
 *   X55DeleteHistory   model (1): writing 0x00 deletes every reading; read: 0x00 when the meter
 *                      holds no reading, else 0x01
 *   X66MCUVersion      version (rest): ASCII text
 *   X77MCUSN           sn (rest): the meter's serial number, ASCII text
 *   X78PCBASN          sn (rest): the board's serial number, ASCII text
 *   X88Hypo            hypo (1): the hypo limit in mg/dL, 40..120
 *   X99OperateModel    model (1): 0x11 basic, 0x22 advanced
 *   XAAConcUnit        unit (1): 0x00 mmol/L, 0x01 mg/dL
 *   XBBbuttonInfo      model (1): the button tone, 0x11 off, 0x22 on
 *   XCCConnet          write only, no fields: the PC's greeting
 *   XDDCustomHistory   values (rest): written, a date-time; read, as X22 (0xDD frames) for the
 *                      readings from that date-time on
 *   XEEDefaultSet      write only, no fields: hypo 70, model 0x11, tone 0x22, date, hypo and ketone
 *                      0x11, alarms 0x11 at 00:00
 *   XB1DateModel       model (1): 0x11 month-day, 0x22 day-month
 *   XB2HypoModel       model (1): the hypo warning, 0x11 off, 0x22 on
 *   XB3KETONEModel     model (1): the ketone reminder, 0x11 off, 0x22 on
 *   XB4AClock          enable1 hour1 minute1 ... enable5 hour5 minute5 (1 each): an alarm 0x11
 *                      off or 0x22 on, hour 0..23, minute 0..59
 *
 * The meter refuses (0x99) a write of what it only reports (X11, X22, X66, X77, X78, XAA),
 * a write of the wrong length, and a value outside those above (a date-time that does not exist).
 */
using System;
using System.Collections.Generic;
using Valneno.Communication.Commands;
using Valneno.Communication.Commands.Config;

namespace Valneno.Communication.Converter
{
    /// <summary>
    /// Turns a command into CODE KIND DATA and back (the layout above).
    /// </summary>
    public class BracketDataConverter
    {
        private const byte Read = 0x52;
        private const byte Write = 0x57;

        public byte[] FuncToBytes(SendCommand command, CommandManager manager)
        {
            List<byte> bytes = new List<byte>();
            bytes.Add(manager.GetCode(command.commandId));
            bytes.Add(command.write ? Write : Read);
            if (command.write)
            {
                foreach (int[] field in manager.GetParams(command.commandId))
                {
                    byte[] value;
                    if (command.values.TryGetValue(field[0], out value) && value != null)
                    {
                        bytes.AddRange(value);
                    }
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// The command in the bytes; null when they hold none. A field the bytes are too short
        /// for is left out.
        /// </summary>
        public RecvCommand FuncToCommand(byte[] bytes, CommandManager manager)
        {
            string commandId = bytes.Length < 2 ? null : manager.GetCommandId(bytes[0]);
            if (commandId == null)
            {
                return null;
            }
            RecvCommand command = new RecvCommand();
            command.commandId = commandId;
            command.write = bytes[1] == Write;
            int position = 2;
            if (command.write)
            {
                command.values[manager.GetWriteResponseId(commandId)] = FuncPart(bytes, position, bytes.Length - position);
                return command;
            }
            foreach (int[] field in manager.GetParams(commandId))
            {
                int length = field[1] == 0 ? bytes.Length - position : field[1];
                if (position + length > bytes.Length)
                {
                    break;
                }
                command.values[field[0]] = FuncPart(bytes, position, length);
                position += length;
            }
            return command;
        }

        private static byte[] FuncPart(byte[] bytes, int position, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(bytes, position, part, 0, length);
            return part;
        }
    }
}
