using System.Collections.Generic;

namespace Valneno.Communication.Commands
{
    /// <summary>
    /// A command to or from an instrument: its id (a CommandId), whether it is a write, and its
    /// fields' bytes by ParamId.
    /// </summary>
    public class Command
    {
        public string commandId;
        public bool write;
        public Dictionary<int, byte[]> values = new Dictionary<int, byte[]>();
    }

    /// <summary>
    /// A request sent to an instrument.
    /// </summary>
    public class SendCommand : Command
    {
    }

    /// <summary>
    /// A reply or report received from an instrument; a write's answer is under its
    /// WriteResponse ParamId.
    /// </summary>
    public class RecvCommand : Command
    {
    }
}
