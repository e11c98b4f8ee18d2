using Valneno.Communication.Commands.Config;
using Valneno.Communication.Converter;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Manager;

namespace Valneno.Communication.Commands
{
    /// <summary>
    /// The top port: turns a SendCommand into bytes and the bytes that come back into a
    /// RecvCommand, with the converter (setting "convert") and the command manager (setting
    /// "manager") named by class.
    /// </summary>
    public class CommandPort : IPort
    {
        private BracketDataConverter _converter;
        private CommandManager _manager;

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        public void Init(Property config)
        {
            _converter = (BracketDataConverter)Pipe.FuncCreate(config.GetProperty("convert"));
            _manager = (CommandManager)Pipe.FuncCreate(config.GetProperty("manager"));
        }

        public object Send(object data)
        {
            byte[] reply = Lower.Send(_converter.FuncToBytes((SendCommand)data, _manager)) as byte[];
            return reply == null ? null : _converter.FuncToCommand(reply, _manager);
        }

        public void Receive(object data)
        {
            RecvCommand command = _converter.FuncToCommand((byte[])data, _manager);
            if (command != null)
            {
                Upper.Receive(command);
            }
        }
    }
}
