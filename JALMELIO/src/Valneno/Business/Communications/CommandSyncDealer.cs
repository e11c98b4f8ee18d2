/*
 * Sends one command at a time to an instrument and returns the decoded reply. Each method builds a
 * request with SendCommandParser, passes it with the instrument id to PortManager.Send, casts the
 * reply to RecvCommand and hands it to RecvCommandParser. Read methods, marked R, return the
 * decoded data object. Write methods, marked W, return the bool the parser derives from the reply.
 * A method returns only after Send has produced its reply, and nothing here catches exceptions
 * from sending or parsing.
 */
using Valneno.Communication.Commands;
using Valneno.Communication.Manager;

namespace Valneno.Business.Communications
{
    /// <summary>
    /// <para>CommandSyncDealer(同步处理器)：以同步方式向仪器发送命令并解析应答</para>
    /// </summary>
    public class CommandSyncDealer
    {
        /// <summary>
        /// Fetched when the dealer is constructed, so PortManager.GetInstance must succeed before
        /// any dealer can exist.
        /// </summary>
        PortManager portManager = PortManager.GetInstance();

        /// <summary>
        /// Each dealer owns its own pair of parsers; no parser is shared between dealers.
        /// </summary>
        SendCommandParser sendCommandParser = new SendCommandParser();
        RecvCommandParser recvCommandParser = new RecvCommandParser();

        public X11Values Cmd_SYNC_R_X11Values(string instrumentId)
        {
            // The cast throws InvalidCastException if Send returns some other type; a null reply
            // passes the cast and reaches the parser.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X11Values());
            // Read pattern: Cmd_R_ builds a request with no payload, and Cmd_RR_ turns the reply
            // into the data object.
            return recvCommandParser.Cmd_RR_X11Values(recvCommand);
        }

        public bool Cmd_SYNC_W_X11Values(string instrumentId, X11Values X11Values)
        {
            // Write pattern: Cmd_W_ serializes the caller's object and Cmd_WR_ reduces the reply
            // to a bool; the object is passed on unchecked, so a null argument goes straight to
            // the parser.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X11Values(X11Values));
            return recvCommandParser.Cmd_WR_X11Values(recvCommand);
        }

        /// <summary>
        /// The history is read in one exchange, and the request takes no arguments, so this call
        /// cannot ask for only part of it.
        /// </summary>
        public X22HistoryValues Cmd_SYNC_R_X22HistoryValues(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X22HistoryValues());
            return recvCommandParser.Cmd_RR_X22HistoryValues(recvCommand);
        }

        public bool Cmd_SYNC_W_X22HistoryValues(string instrumentId, X22HistoryValues X22HistoryValues)
        {
            // Same write pattern, with the whole X22HistoryValues object as the payload.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X22HistoryValues(X22HistoryValues));
            return recvCommandParser.Cmd_WR_X22HistoryValues(recvCommand);
        }

        public X33TemperatureAndVoltage Cmd_SYNC_R_X33TemperatureAndVoltage(string instrumentId)
        {
            // Returns whatever Cmd_RR_X33TemperatureAndVoltage builds from the single reply; no
            // retry or averaging happens here.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X33TemperatureAndVoltage());
            return recvCommandParser.Cmd_RR_X33TemperatureAndVoltage(recvCommand);
        }

        public bool Cmd_SYNC_W_X33TemperatureAndVoltage(string instrumentId, X33TemperatureAndVoltage X33TemperatureAndVoltage)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X33TemperatureAndVoltage(X33TemperatureAndVoltage));
            return recvCommandParser.Cmd_WR_X33TemperatureAndVoltage(recvCommand);
        }

        public X44TimeInfo Cmd_SYNC_R_X44TimeInfo(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X44TimeInfo());
            return recvCommandParser.Cmd_RR_X44TimeInfo(recvCommand);
        }

        public bool Cmd_SYNC_W_X44TimeInfo(string instrumentId, X44TimeInfo X44TimeInfo)
        {
            // The bool from Cmd_WR_X44TimeInfo is the only sign this method gives of whether the
            // instrument accepted the new time.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X44TimeInfo(X44TimeInfo));
            return recvCommandParser.Cmd_WR_X44TimeInfo(recvCommand);
        }

        public X55DeleteHistory Cmd_SYNC_R_X55DeleteHistory(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X55DeleteHistory());
            return recvCommandParser.Cmd_RR_X55DeleteHistory(recvCommand);
        }

        public bool Cmd_SYNC_W_X55DeleteHistory(string instrumentId, X55DeleteHistory X55DeleteHistory)
        {
            // The request is built from the X55DeleteHistory object passed in, not from a fixed
            // message.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X55DeleteHistory(X55DeleteHistory));
            return recvCommandParser.Cmd_WR_X55DeleteHistory(recvCommand);
        }

        public X66MCUVersion Cmd_SYNC_R_X66MCUVersion(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X66MCUVersion());
            return recvCommandParser.Cmd_RR_X66MCUVersion(recvCommand);
        }

        public bool Cmd_SYNC_W_X66MCUVersion(string instrumentId, X66MCUVersion X66MCUVersion)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X66MCUVersion(X66MCUVersion));
            return recvCommandParser.Cmd_WR_X66MCUVersion(recvCommand);
        }

        public X77MCUSN Cmd_SYNC_R_X77MCUSN(string instrumentId)
        {
            // The two serial-number commands, X77MCUSN and X78PCBASN, each have their own read and
            // write pair built the same way.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X77MCUSN());
            return recvCommandParser.Cmd_RR_X77MCUSN(recvCommand);
        }

        public bool Cmd_SYNC_W_X77MCUSN(string instrumentId, X77MCUSN X77MCUSN)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X77MCUSN(X77MCUSN));
            return recvCommandParser.Cmd_WR_X77MCUSN(recvCommand);
        }

        public X78PCBASN Cmd_SYNC_R_X78PCBASN(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X78PCBASN());
            return recvCommandParser.Cmd_RR_X78PCBASN(recvCommand);
        }

        public bool Cmd_SYNC_W_X78PCBASN(string instrumentId, X78PCBASN X78PCBASN)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X78PCBASN(X78PCBASN));
            return recvCommandParser.Cmd_WR_X78PCBASN(recvCommand);
        }

        public X88Hypo Cmd_SYNC_R_X88Hypo(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X88Hypo());
            return recvCommandParser.Cmd_RR_X88Hypo(recvCommand);
        }

        public bool Cmd_SYNC_W_X88Hypo(string instrumentId, X88Hypo X88Hypo)
        {
            // Any validation of the X88Hypo values is left to Cmd_W_X88Hypo and the instrument's
            // reply; none happens here.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X88Hypo(X88Hypo));
            return recvCommandParser.Cmd_WR_X88Hypo(recvCommand);
        }

        public X99OperateModel Cmd_SYNC_R_X99OperateModel(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_X99OperateModel());
            return recvCommandParser.Cmd_RR_X99OperateModel(recvCommand);
        }

        public bool Cmd_SYNC_W_X99OperateModel(string instrumentId, X99OperateModel X99OperateModel)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_X99OperateModel(X99OperateModel));
            return recvCommandParser.Cmd_WR_X99OperateModel(recvCommand);
        }

        public XAAConcUnit Cmd_SYNC_R_XAAConcUnit(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XAAConcUnit());
            return recvCommandParser.Cmd_RR_XAAConcUnit(recvCommand);
        }

        public bool Cmd_SYNC_W_XAAConcUnit(string instrumentId, XAAConcUnit XAAConcUnit)
        {
            // The unit setting is written through the same path, and the caller must check the
            // returned bool.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XAAConcUnit(XAAConcUnit));
            return recvCommandParser.Cmd_WR_XAAConcUnit(recvCommand);
        }

        public XBBbuttonInfo Cmd_SYNC_R_XBBbuttonInfo(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XBBbuttonInfo());
            return recvCommandParser.Cmd_RR_XBBbuttonInfo(recvCommand);
        }


        public bool Cmd_SYNC_W_XBBbuttonInfo(string instrumentId, XBBbuttonInfo XBBbuttonInfo)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XBBbuttonInfo(XBBbuttonInfo));
            return recvCommandParser.Cmd_WR_XBBbuttonInfo(recvCommand);
        }

        public bool Cmd_SYNC_W_XCCConnet(string instrumentId, XCCConnet XCCConnet)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XCCConnet());
            return recvCommandParser.Cmd_WR_XCCConnet(recvCommand);
        }

        /// <summary>
        /// XCCConnet and XEEDefaultSet exist only as write methods; XDDCustomHistory, like the
        /// other commands, has both a read and a write.
        /// </summary>
        public XDDCustomHistory Cmd_SYNC_R_XDDCustomHistory(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XDDCustomHistory());
            return recvCommandParser.Cmd_RR_XDDCustomHistory(recvCommand);
        }

        public bool Cmd_SYNC_W_XDDCustomHistory(string instrumentId, XDDCustomHistory XDDCustomHistory)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XDDCustomHistory(XDDCustomHistory));
            return recvCommandParser.Cmd_WR_XDDCustomHistory(recvCommand);
        }

        public bool Cmd_SYNC_W_XEEDefaultSet(string instrumentId, XEEDefaultSet XEEDefaultSet)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XEEDefaultSet());
            return recvCommandParser.Cmd_WR_XEEDefaultSet(recvCommand);
        }

        public XB1DateModel Cmd_SYNC_R_XB1DateModel(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XB1DateModel());
            return recvCommandParser.Cmd_RR_XB1DateModel(recvCommand);
        }

        public bool Cmd_SYNC_W_XB1DateModel(string instrumentId, XB1DateModel XB1DateModel)
        {
            // Same write pattern, with the XB1DateModel object serialized by Cmd_W_XB1DateModel.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XB1DateModel(XB1DateModel));
            return recvCommandParser.Cmd_WR_XB1DateModel(recvCommand);
        }

        public XB2HypoModel Cmd_SYNC_R_XB2HypoModel(string instrumentId)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XB2HypoModel());
            return recvCommandParser.Cmd_RR_XB2HypoModel(recvCommand);
        }

        public bool Cmd_SYNC_W_XB2HypoModel(string instrumentId, XB2HypoModel XB2HypoModel)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XB2HypoModel(XB2HypoModel));
            return recvCommandParser.Cmd_WR_XB2HypoModel(recvCommand);
        }

        public XB3KETONEModel Cmd_SYNC_R_XB3KETONEModel(string instrumentId)
        {
            // Same read pattern as the other model commands, XB1 and XB2.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XB3KETONEModel());
            return recvCommandParser.Cmd_RR_XB3KETONEModel(recvCommand);
        }

        public bool Cmd_SYNC_W_XB3KETONEModel(string instrumentId, XB3KETONEModel XB3KETONEModel)
        {
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XB3KETONEModel(XB3KETONEModel));
            return recvCommandParser.Cmd_WR_XB3KETONEModel(recvCommand);
        }

        public XB4AClock Cmd_SYNC_R_XB4AClock(string instrumentId)
        {
            // XB4AClock closes the set: there is one read and write pair for each CommandId
            // constant except the two write-only commands.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_R_XB4AClock());
            return recvCommandParser.Cmd_RR_XB4AClock(recvCommand);
        }

        public bool Cmd_SYNC_W_XB4AClock(string instrumentId, XB4AClock XB4AClock)
        {
            // Like every write here, the result is decided only by Cmd_WR_XB4AClock's reading of
            // the reply.
            RecvCommand recvCommand = (RecvCommand)this.portManager.Send(instrumentId, this.sendCommandParser.Cmd_W_XB4AClock(XB4AClock));
            return recvCommandParser.Cmd_WR_XB4AClock(recvCommand);
        }
    }
}
