using Valneno.Communication.Manager;

namespace Valneno.Instruments
{
    /// <summary>
    /// An instrument that commands are sent to, by its id.
    /// </summary>
    public class Instrument : Node
    {
        public int address;
        public string desc;
        public string type;
    }
}
