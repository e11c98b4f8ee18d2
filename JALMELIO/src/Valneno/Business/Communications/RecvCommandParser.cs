/*
 * Turns a received reply into the typed value objects of CommandValues, or into a yes/no for a
 * write. Each Cmd_RR_ method first asks FuncIsRead whether the reply is a read reply of its
 * command that holds every needed parameter. If it does, the method copies those parameters into a
 * fresh object and sets received; if not, it returns the fresh object untouched. Each Cmd_WR_
 * method hands its command id and response parameter to FuncIsWritten. The parser keeps no state,
 * so one instance can serve every reply in any order.
 */
using JALMELIO.Business.Commons;
using Valneno.Communication.Commands;

namespace Valneno.Business.Communications
{
    /// <summary>
    /// Reads the replies: Cmd_RR_* gives a read's fields (received set when the reply holds them),
    /// Cmd_WR_* whether the meter took a write.
    /// </summary>
    public class RecvCommandParser
    {
        /// <summary>
        /// Whether the reply is the read reply of the command and holds the fields.
        /// </summary>
        private bool FuncIsRead(RecvCommand recvCommand, string commandId, params int[] paramIds)
        {
            // Rejects a null reply, a write reply and a reply for another command before it looks
            // at any value. The string comparison is exact, so a command id that differs only in
            // case does not match.
            if (recvCommand == null || recvCommand.write || recvCommand.commandId != commandId)
            {
                return false;
            }
            // Every listed parameter must be present. One missing parameter makes the whole reply
            // count as not received, so callers never get a partly filled object. With no
            // parameter ids this loop is skipped.
            foreach (int paramId in paramIds)
            {
                if (!recvCommand.values.ContainsKey(paramId))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether the reply is the write reply of the command and says written (0x88).
        /// </summary>
        private bool FuncIsWritten(RecvCommand recvCommand, string commandId, int paramId)
        {
            byte[] value;
            // True only when every check passes: a write reply, the same command id, the response
            // parameter present, and exactly one byte equal to Consts.WriteResponseSuccess. A
            // two-byte value that starts with that byte still gives false, and so does any other
            // single byte.
            return recvCommand != null && recvCommand.write && recvCommand.commandId == commandId
                && recvCommand.values.TryGetValue(paramId, out value) && value.Length == 1 && value[0] == Consts.WriteResponseSuccess;
        }

        public X11Values Cmd_RR_X11Values(RecvCommand recvCommand)
        {
            // The object is always returned, never null. When the checks fail, RWvalues stays null
            // and received stays false, so callers must test received before using the bytes.
            X11Values val = new X11Values();
            if (FuncIsRead(recvCommand, CommandId.X11Values, ParamId.X11Values_ReadWrite_values))
            {
                // The field refers to the same array that the reply holds, not to a copy, so a
                // change made through either one shows in both.
                val.RWvalues = recvCommand.values[ParamId.X11Values_ReadWrite_values];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X11Values(RecvCommand recvCommand)
        {
            // A write reply is checked on its own response parameter, not on the read parameter
            // used above.
            return FuncIsWritten(recvCommand, CommandId.X11Values, ParamId.X11Values_WriteResponse_ResponseValue);
        }

        public X22HistoryValues Cmd_RR_X22HistoryValues(RecvCommand recvCommand)
        {
            X22HistoryValues val = new X22HistoryValues();
            if (FuncIsRead(recvCommand, CommandId.X22HistoryValues, ParamId.X22HistoryValues_ReadWrite_values))
            {
                // The bytes are kept as received. This method does not split them into the count
                // and the reading frames.
                val.RWvalues = recvCommand.values[ParamId.X22HistoryValues_ReadWrite_values];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X22HistoryValues(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X22HistoryValues, ParamId.X22HistoryValues_WriteResponse_ResponseValue);
        }

        public X33TemperatureAndVoltage Cmd_RR_X33TemperatureAndVoltage(RecvCommand recvCommand)
        {
            X33TemperatureAndVoltage val = new X33TemperatureAndVoltage();
            // All three parameters are required. If the reply lacks the dc voltage, for instance,
            // the temperature and RWjzVoltage are not copied either.
            if (FuncIsRead(recvCommand, CommandId.X33TemperatureAndVoltage, ParamId.X33TemperatureAndVoltage_ReadWrite_temperature, ParamId.X33TemperatureAndVoltage_ReadWrite_jzVoltage, ParamId.X33TemperatureAndVoltage_ReadWrite_dcVoltage))
            {
                val.RWtemperature = recvCommand.values[ParamId.X33TemperatureAndVoltage_ReadWrite_temperature];
                val.RWjzVoltage = recvCommand.values[ParamId.X33TemperatureAndVoltage_ReadWrite_jzVoltage];
                val.RWdcVoltage = recvCommand.values[ParamId.X33TemperatureAndVoltage_ReadWrite_dcVoltage];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X33TemperatureAndVoltage(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X33TemperatureAndVoltage, ParamId.X33TemperatureAndVoltage_WriteResponse_ResponseValue);
        }

        public X44TimeInfo Cmd_RR_X44TimeInfo(RecvCommand recvCommand)
        {
            X44TimeInfo val = new X44TimeInfo();
            if (FuncIsRead(recvCommand, CommandId.X44TimeInfo, ParamId.X44TimeInfo_ReadWrite_year))
            {
                // The whole clock value arrives under the year parameter and is copied as one
                // array, with no check of its length.
                val.RWyear = recvCommand.values[ParamId.X44TimeInfo_ReadWrite_year];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X44TimeInfo(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X44TimeInfo, ParamId.X44TimeInfo_WriteResponse_ResponseValue);
        }

        public X55DeleteHistory Cmd_RR_X55DeleteHistory(RecvCommand recvCommand)
        {
            X55DeleteHistory val = new X55DeleteHistory();
            if (FuncIsRead(recvCommand, CommandId.X55DeleteHistory, ParamId.X55DeleteHistory_ReadWrite_model))
            {
                // Only the first byte of the value array is taken. On failure RWmodel stays 0x00,
                // which is also the code the meter sends when it holds no readings, so only
                // received tells the two cases apart.
                val.RWmodel = recvCommand.values[ParamId.X55DeleteHistory_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X55DeleteHistory(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X55DeleteHistory, ParamId.X55DeleteHistory_WriteResponse_ResponseValue);
        }

        public X66MCUVersion Cmd_RR_X66MCUVersion(RecvCommand recvCommand)
        {
            X66MCUVersion val = new X66MCUVersion();
            if (FuncIsRead(recvCommand, CommandId.X66MCUVersion, ParamId.X66MCUVersion_ReadWrite_version))
            {
                // Kept as raw ASCII bytes; this method does not turn them into text.
                val.RWversion = recvCommand.values[ParamId.X66MCUVersion_ReadWrite_version];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X66MCUVersion(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X66MCUVersion, ParamId.X66MCUVersion_WriteResponse_ResponseValue);
        }

        public X77MCUSN Cmd_RR_X77MCUSN(RecvCommand recvCommand)
        {
            X77MCUSN val = new X77MCUSN();
            if (FuncIsRead(recvCommand, CommandId.X77MCUSN, ParamId.X77MCUSN_ReadWrite_sn))
            {
                // Raw ASCII bytes, as in the version reply; the board's serial number below is
                // parsed the same way.
                val.RWsn = recvCommand.values[ParamId.X77MCUSN_ReadWrite_sn];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X77MCUSN(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X77MCUSN, ParamId.X77MCUSN_WriteResponse_ResponseValue);
        }

        public X78PCBASN Cmd_RR_X78PCBASN(RecvCommand recvCommand)
        {
            X78PCBASN val = new X78PCBASN();
            if (FuncIsRead(recvCommand, CommandId.X78PCBASN, ParamId.X78PCBASN_ReadWrite_sn))
            {
                val.RWsn = recvCommand.values[ParamId.X78PCBASN_ReadWrite_sn];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X78PCBASN(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X78PCBASN, ParamId.X78PCBASN_WriteResponse_ResponseValue);
        }

        public X88Hypo Cmd_RR_X88Hypo(RecvCommand recvCommand)
        {
            X88Hypo val = new X88Hypo();
            if (FuncIsRead(recvCommand, CommandId.X88Hypo, ParamId.X88Hypo_ReadWrite_hypo))
            {
                // RWhypo is one byte, so the limit held here can only range from 0 to 255 mg/dL.
                val.RWhypo = recvCommand.values[ParamId.X88Hypo_ReadWrite_hypo][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X88Hypo(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X88Hypo, ParamId.X88Hypo_WriteResponse_ResponseValue);
        }

        public X99OperateModel Cmd_RR_X99OperateModel(RecvCommand recvCommand)
        {
            X99OperateModel val = new X99OperateModel();
            if (FuncIsRead(recvCommand, CommandId.X99OperateModel, ParamId.X99OperateModel_ReadWrite_model))
            {
                // The byte is expected to be one of the TypeX99OperateModel codes, 0x11 or 0x22.
                // This method does not check it against that list.
                val.RWmodel = recvCommand.values[ParamId.X99OperateModel_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_X99OperateModel(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.X99OperateModel, ParamId.X99OperateModel_WriteResponse_ResponseValue);
        }

        public XAAConcUnit Cmd_RR_XAAConcUnit(RecvCommand recvCommand)
        {
            XAAConcUnit val = new XAAConcUnit();
            if (FuncIsRead(recvCommand, CommandId.XAAConcUnit, ParamId.XAAConcUnit_ReadWrite_unit))
            {
                // On failure RWunit stays 0x00, which is also the mmol/L code. received is
                // therefore the only way to tell a real mmol/L reply from no reply.
                val.RWunit = recvCommand.values[ParamId.XAAConcUnit_ReadWrite_unit][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XAAConcUnit(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XAAConcUnit, ParamId.XAAConcUnit_WriteResponse_ResponseValue);
        }

        public XBBbuttonInfo Cmd_RR_XBBbuttonInfo(RecvCommand recvCommand)
        {
            XBBbuttonInfo val = new XBBbuttonInfo();
            if (FuncIsRead(recvCommand, CommandId.XBBbuttonInfo, ParamId.XBBbuttonInfo_ReadWrite_model))
            {
                val.RWmodel = recvCommand.values[ParamId.XBBbuttonInfo_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XBBbuttonInfo(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XBBbuttonInfo, ParamId.XBBbuttonInfo_WriteResponse_ResponseValue);
        }

        /// <summary>
        /// XCCConnet has no read form here, so only its write reply is checked.
        /// </summary>
        public bool Cmd_WR_XCCConnet(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XCCConnet, ParamId.XCCConnet_WriteResponse_ResponseValue);
        }

        public XDDCustomHistory Cmd_RR_XDDCustomHistory(RecvCommand recvCommand)
        {
            XDDCustomHistory val = new XDDCustomHistory();
            if (FuncIsRead(recvCommand, CommandId.XDDCustomHistory, ParamId.XDDCustomHistory_ReadWrite_values))
            {
                // Parsed like X22: the whole byte array is copied as it stands.
                val.RWvalues = recvCommand.values[ParamId.XDDCustomHistory_ReadWrite_values];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XDDCustomHistory(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XDDCustomHistory, ParamId.XDDCustomHistory_WriteResponse_ResponseValue);
        }

        public bool Cmd_WR_XEEDefaultSet(RecvCommand recvCommand)
        {
            // Like XCCConnet, this command only has a write reply here.
            return FuncIsWritten(recvCommand, CommandId.XEEDefaultSet, ParamId.XEEDefaultSet_WriteResponse_ResponseValue);
        }

        public XB1DateModel Cmd_RR_XB1DateModel(RecvCommand recvCommand)
        {
            XB1DateModel val = new XB1DateModel();
            if (FuncIsRead(recvCommand, CommandId.XB1DateModel, ParamId.XB1DateModel_ReadWrite_model))
            {
                // The byte is expected to be one of the TypeXB1DateModel codes; an unlisted code
                // is still copied as it stands.
                val.RWmodel = recvCommand.values[ParamId.XB1DateModel_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XB1DateModel(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XB1DateModel, ParamId.XB1DateModel_WriteResponse_ResponseValue);
        }

        public XB2HypoModel Cmd_RR_XB2HypoModel(RecvCommand recvCommand)
        {
            XB2HypoModel val = new XB2HypoModel();
            if (FuncIsRead(recvCommand, CommandId.XB2HypoModel, ParamId.XB2HypoModel_ReadWrite_model))
            {
                // The byte is expected to be 0x11 or 0x22, matching TypeXB2HypoModel. The ketone
                // and button replies are read the same way.
                val.RWmodel = recvCommand.values[ParamId.XB2HypoModel_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XB2HypoModel(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XB2HypoModel, ParamId.XB2HypoModel_WriteResponse_ResponseValue);
        }

        public XB3KETONEModel Cmd_RR_XB3KETONEModel(RecvCommand recvCommand)
        {
            XB3KETONEModel val = new XB3KETONEModel();
            if (FuncIsRead(recvCommand, CommandId.XB3KETONEModel, ParamId.XB3KETONEModel_ReadWrite_model))
            {
                val.RWmodel = recvCommand.values[ParamId.XB3KETONEModel_ReadWrite_model][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XB3KETONEModel(RecvCommand recvCommand)
        {
            return FuncIsWritten(recvCommand, CommandId.XB3KETONEModel, ParamId.XB3KETONEModel_WriteResponse_ResponseValue);
        }

        public XB4AClock Cmd_RR_XB4AClock(RecvCommand recvCommand)
        {
            XB4AClock val = new XB4AClock();
            // All fifteen parameters must be present: enable, hour and minute for each of the five
            // alarms. If any one is missing, every field stays 0 and received stays false.
            if (FuncIsRead(recvCommand, CommandId.XB4AClock, ParamId.XB4AClock_ReadWrite_enable1, ParamId.XB4AClock_ReadWrite_hour1, ParamId.XB4AClock_ReadWrite_minute1, ParamId.XB4AClock_ReadWrite_enable2, ParamId.XB4AClock_ReadWrite_hour2, ParamId.XB4AClock_ReadWrite_minute2, ParamId.XB4AClock_ReadWrite_enable3, ParamId.XB4AClock_ReadWrite_hour3, ParamId.XB4AClock_ReadWrite_minute3, ParamId.XB4AClock_ReadWrite_enable4, ParamId.XB4AClock_ReadWrite_hour4, ParamId.XB4AClock_ReadWrite_minute4, ParamId.XB4AClock_ReadWrite_enable5, ParamId.XB4AClock_ReadWrite_hour5, ParamId.XB4AClock_ReadWrite_minute5))
            {
                // Each field takes the first byte of its own parameter. Hour and minute bytes line
                // up with the codes of TypeXB4AClockHour and TypeXB4AClockMinute, and the enable
                // bytes with TypeXB4AClock.
                val.RWenable1 = recvCommand.values[ParamId.XB4AClock_ReadWrite_enable1][0];
                val.RWhour1 = recvCommand.values[ParamId.XB4AClock_ReadWrite_hour1][0];
                val.RWminute1 = recvCommand.values[ParamId.XB4AClock_ReadWrite_minute1][0];
                val.RWenable2 = recvCommand.values[ParamId.XB4AClock_ReadWrite_enable2][0];
                val.RWhour2 = recvCommand.values[ParamId.XB4AClock_ReadWrite_hour2][0];
                val.RWminute2 = recvCommand.values[ParamId.XB4AClock_ReadWrite_minute2][0];
                val.RWenable3 = recvCommand.values[ParamId.XB4AClock_ReadWrite_enable3][0];
                val.RWhour3 = recvCommand.values[ParamId.XB4AClock_ReadWrite_hour3][0];
                val.RWminute3 = recvCommand.values[ParamId.XB4AClock_ReadWrite_minute3][0];
                val.RWenable4 = recvCommand.values[ParamId.XB4AClock_ReadWrite_enable4][0];
                val.RWhour4 = recvCommand.values[ParamId.XB4AClock_ReadWrite_hour4][0];
                val.RWminute4 = recvCommand.values[ParamId.XB4AClock_ReadWrite_minute4][0];
                val.RWenable5 = recvCommand.values[ParamId.XB4AClock_ReadWrite_enable5][0];
                val.RWhour5 = recvCommand.values[ParamId.XB4AClock_ReadWrite_hour5][0];
                val.RWminute5 = recvCommand.values[ParamId.XB4AClock_ReadWrite_minute5][0];
                val.received = true;
            }
            return val;
        }

        public bool Cmd_WR_XB4AClock(RecvCommand recvCommand)
        {
            // A single response byte covers the whole write of all five alarms; the result does
            // not show which alarm failed.
            return FuncIsWritten(recvCommand, CommandId.XB4AClock, ParamId.XB4AClock_WriteResponse_ResponseValue);
        }
    }
}
