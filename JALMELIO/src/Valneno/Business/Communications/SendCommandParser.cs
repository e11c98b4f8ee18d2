/*
 * Builds the requests sent to the meter, one fresh SendCommand per call. Read builders set only
 * the CommandId with write false, and write builders also store the caller's field bytes in values
 * under each field's ParamId. Nothing here touches the line: sent through PortManager.Send, a
 * command goes down its instrument's pipe to CommandPort, where BracketDataConverter turns it into
 * CODE KIND DATA. That converter adds DATA only for writes and walks the fields in GetParams
 * order, so the order of assignments here does not matter and an unset or null field is left out.
 * Byte lengths are not checked here, so the bytes go out as given.
 */
using Valneno.Communication.Commands;

namespace Valneno.Business.Communications
{
    /// <summary>
    /// Builds the requests: Cmd_R_* reads a command's fields, Cmd_W_* writes them.
    /// </summary>
    public class SendCommandParser
    {
        /// <summary>
        /// Shared by every builder: it sets the id and the kind, and leaves values as the new,
        /// empty dictionary from the Command field initializer, so no fields carry over between
        /// requests.
        /// </summary>
        private SendCommand FuncCommand(string commandId, bool write)
        {
            SendCommand command = new SendCommand();
            command.commandId = commandId;
            command.write = write;
            return command;
        }

        /// <summary>
        /// A read request has no fields, so the converter emits just the code and 0x52 (0x11 0x52
        /// here). The newest reading comes back as the rest of the reply's DATA, which is empty
        /// when the meter holds none.
        /// </summary>
        public SendCommand Cmd_R_X11Values()
        {
            return FuncCommand(CommandId.X11Values, false);
        }

        public SendCommand Cmd_W_X11Values(X11Values val)
        {
            SendCommand command = FuncCommand(CommandId.X11Values, true);
            command.values[ParamId.X11Values_ReadWrite_values] = val.RWvalues;
            return command;
        }

        /// <summary>
        /// The reply to this read holds the number of readings (2 bytes, big-endian). The meter
        /// then sends one more 0x22 'R' frame per reading, oldest first, and these come up through
        /// Receive when no sender waits for them.
        /// </summary>
        public SendCommand Cmd_R_X22HistoryValues()
        {
            return FuncCommand(CommandId.X22HistoryValues, false);
        }

        public SendCommand Cmd_W_X22HistoryValues(X22HistoryValues val)
        {
            SendCommand command = FuncCommand(CommandId.X22HistoryValues, true);
            command.values[ParamId.X22HistoryValues_ReadWrite_values] = val.RWvalues;
            return command;
        }

        public SendCommand Cmd_R_X33TemperatureAndVoltage()
        {
            return FuncCommand(CommandId.X33TemperatureAndVoltage, false);
        }

        /// <summary>
        /// Three 2-byte big-endian fields make 6 bytes of DATA. For 25.0 degrees C (250 tenths),
        /// 3300 mV and 5000 mV, the converter emits 0x33 0x57 00 FA 0C E4 13 88.
        /// </summary>
        public SendCommand Cmd_W_X33TemperatureAndVoltage(X33TemperatureAndVoltage val)
        {
            SendCommand command = FuncCommand(CommandId.X33TemperatureAndVoltage, true);
            command.values[ParamId.X33TemperatureAndVoltage_ReadWrite_temperature] = val.RWtemperature;
            command.values[ParamId.X33TemperatureAndVoltage_ReadWrite_jzVoltage] = val.RWjzVoltage;
            command.values[ParamId.X33TemperatureAndVoltage_ReadWrite_dcVoltage] = val.RWdcVoltage;
            return command;
        }

        public SendCommand Cmd_R_X44TimeInfo()
        {
            return FuncCommand(CommandId.X44TimeInfo, false);
        }

        /// <summary>
        /// X44 has one field, so RWyear must hold the whole 6-byte date-time YY MM DD hh mm ss,
        /// with YY = year - 2000. The meter answers 0x99 for a date-time that does not exist.
        /// </summary>
        public SendCommand Cmd_W_X44TimeInfo(X44TimeInfo val)
        {
            SendCommand command = FuncCommand(CommandId.X44TimeInfo, true);
            command.values[ParamId.X44TimeInfo_ReadWrite_year] = val.RWyear;
            return command;
        }

        public SendCommand Cmd_R_X55DeleteHistory()
        {
            return FuncCommand(CommandId.X55DeleteHistory, false);
        }

        /// <summary>
        /// Writing model 0x00 deletes every reading. A read instead returns 0x00 when no reading is
        /// held, else 0x01.
        /// </summary>
        public SendCommand Cmd_W_X55DeleteHistory(X55DeleteHistory val)
        {
            SendCommand command = FuncCommand(CommandId.X55DeleteHistory, true);
            // A one-byte field is wrapped in a one-element array because values holds byte[].
            command.values[ParamId.X55DeleteHistory_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        public SendCommand Cmd_R_X66MCUVersion()
        {
            return FuncCommand(CommandId.X66MCUVersion, false);
        }

        public SendCommand Cmd_W_X66MCUVersion(X66MCUVersion val)
        {
            SendCommand command = FuncCommand(CommandId.X66MCUVersion, true);
            command.values[ParamId.X66MCUVersion_ReadWrite_version] = val.RWversion;
            return command;
        }

        public SendCommand Cmd_R_X77MCUSN()
        {
            return FuncCommand(CommandId.X77MCUSN, false);
        }

        public SendCommand Cmd_W_X77MCUSN(X77MCUSN val)
        {
            SendCommand command = FuncCommand(CommandId.X77MCUSN, true);
            command.values[ParamId.X77MCUSN_ReadWrite_sn] = val.RWsn;
            return command;
        }

        public SendCommand Cmd_R_X78PCBASN()
        {
            return FuncCommand(CommandId.X78PCBASN, false);
        }

        public SendCommand Cmd_W_X78PCBASN(X78PCBASN val)
        {
            SendCommand command = FuncCommand(CommandId.X78PCBASN, true);
            command.values[ParamId.X78PCBASN_ReadWrite_sn] = val.RWsn;
            return command;
        }

        public SendCommand Cmd_R_X88Hypo()
        {
            return FuncCommand(CommandId.X88Hypo, false);
        }

        /// <summary>
        /// One byte, the hypo limit in mg/dL; the meter answers 0x99 to a value outside 40..120.
        /// </summary>
        public SendCommand Cmd_W_X88Hypo(X88Hypo val)
        {
            SendCommand command = FuncCommand(CommandId.X88Hypo, true);
            command.values[ParamId.X88Hypo_ReadWrite_hypo] = new byte[] { val.RWhypo };
            return command;
        }

        public SendCommand Cmd_R_X99OperateModel()
        {
            return FuncCommand(CommandId.X99OperateModel, false);
        }

        public SendCommand Cmd_W_X99OperateModel(X99OperateModel val)
        {
            SendCommand command = FuncCommand(CommandId.X99OperateModel, true);
            command.values[ParamId.X99OperateModel_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        public SendCommand Cmd_R_XAAConcUnit()
        {
            return FuncCommand(CommandId.XAAConcUnit, false);
        }

        public SendCommand Cmd_W_XAAConcUnit(XAAConcUnit val)
        {
            SendCommand command = FuncCommand(CommandId.XAAConcUnit, true);
            command.values[ParamId.XAAConcUnit_ReadWrite_unit] = new byte[] { val.RWunit };
            return command;
        }

        public SendCommand Cmd_R_XBBbuttonInfo()
        {
            return FuncCommand(CommandId.XBBbuttonInfo, false);
        }

        public SendCommand Cmd_W_XBBbuttonInfo(XBBbuttonInfo val)
        {
            SendCommand command = FuncCommand(CommandId.XBBbuttonInfo, true);
            command.values[ParamId.XBBbuttonInfo_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        /// <summary>
        /// This is a write-only greeting with no fields, so DATA is empty: the converter emits 0xCC
        /// 0x57, and the reply carries the single write-response byte.
        /// </summary>
        public SendCommand Cmd_W_XCCConnet()
        {
            return FuncCommand(CommandId.XCCConnet, true);
        }

        public SendCommand Cmd_R_XDDCustomHistory()
        {
            return FuncCommand(CommandId.XDDCustomHistory, false);
        }

        /// <summary>
        /// RWvalues is a 6-byte date-time. Reading afterwards reports, as 0xDD frames in the same
        /// way as X22, the readings from that date-time on.
        /// </summary>
        public SendCommand Cmd_W_XDDCustomHistory(XDDCustomHistory val)
        {
            SendCommand command = FuncCommand(CommandId.XDDCustomHistory, true);
            command.values[ParamId.XDDCustomHistory_ReadWrite_values] = val.RWvalues;
            return command;
        }

        /// <summary>
        /// No fields: this asks the meter to restore the defaults the frame layout lists, such as
        /// hypo 70, mode 0x11 and tone 0x22.
        /// </summary>
        public SendCommand Cmd_W_XEEDefaultSet()
        {
            return FuncCommand(CommandId.XEEDefaultSet, true);
        }

        public SendCommand Cmd_R_XB1DateModel()
        {
            return FuncCommand(CommandId.XB1DateModel, false);
        }

        public SendCommand Cmd_W_XB1DateModel(XB1DateModel val)
        {
            SendCommand command = FuncCommand(CommandId.XB1DateModel, true);
            command.values[ParamId.XB1DateModel_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        public SendCommand Cmd_R_XB2HypoModel()
        {
            return FuncCommand(CommandId.XB2HypoModel, false);
        }

        public SendCommand Cmd_W_XB2HypoModel(XB2HypoModel val)
        {
            SendCommand command = FuncCommand(CommandId.XB2HypoModel, true);
            command.values[ParamId.XB2HypoModel_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        public SendCommand Cmd_R_XB3KETONEModel()
        {
            return FuncCommand(CommandId.XB3KETONEModel, false);
        }

        public SendCommand Cmd_W_XB3KETONEModel(XB3KETONEModel val)
        {
            SendCommand command = FuncCommand(CommandId.XB3KETONEModel, true);
            command.values[ParamId.XB3KETONEModel_ReadWrite_model] = new byte[] { val.RWmodel };
            return command;
        }

        public SendCommand Cmd_R_XB4AClock()
        {
            return FuncCommand(CommandId.XB4AClock, false);
        }

        /// <summary>
        /// These are fifteen one-byte fields, enable, hour and minute for each of five alarms. The
        /// converter orders them as GetParams lists them, not by these assignments, so alarm 1 set
        /// on at 07:30 starts DATA with 22 07 1E.
        /// </summary>
        public SendCommand Cmd_W_XB4AClock(XB4AClock val)
        {
            SendCommand command = FuncCommand(CommandId.XB4AClock, true);
            command.values[ParamId.XB4AClock_ReadWrite_enable1] = new byte[] { val.RWenable1 };
            command.values[ParamId.XB4AClock_ReadWrite_hour1] = new byte[] { val.RWhour1 };
            command.values[ParamId.XB4AClock_ReadWrite_minute1] = new byte[] { val.RWminute1 };
            command.values[ParamId.XB4AClock_ReadWrite_enable2] = new byte[] { val.RWenable2 };
            command.values[ParamId.XB4AClock_ReadWrite_hour2] = new byte[] { val.RWhour2 };
            command.values[ParamId.XB4AClock_ReadWrite_minute2] = new byte[] { val.RWminute2 };
            command.values[ParamId.XB4AClock_ReadWrite_enable3] = new byte[] { val.RWenable3 };
            command.values[ParamId.XB4AClock_ReadWrite_hour3] = new byte[] { val.RWhour3 };
            command.values[ParamId.XB4AClock_ReadWrite_minute3] = new byte[] { val.RWminute3 };
            command.values[ParamId.XB4AClock_ReadWrite_enable4] = new byte[] { val.RWenable4 };
            command.values[ParamId.XB4AClock_ReadWrite_hour4] = new byte[] { val.RWhour4 };
            command.values[ParamId.XB4AClock_ReadWrite_minute4] = new byte[] { val.RWminute4 };
            command.values[ParamId.XB4AClock_ReadWrite_enable5] = new byte[] { val.RWenable5 };
            command.values[ParamId.XB4AClock_ReadWrite_hour5] = new byte[] { val.RWhour5 };
            command.values[ParamId.XB4AClock_ReadWrite_minute5] = new byte[] { val.RWminute5 };
            return command;
        }
    }
}
