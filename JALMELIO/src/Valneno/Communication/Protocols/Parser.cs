using Valneno.Communication.Interfaces;

namespace Valneno.Communication.Protocols
{
    /// <summary>
    /// Lists a protocol's ports, from the one on the bus up to the one under the pipe.
    /// </summary>
    public abstract class Parser
    {
        protected abstract IPort[] ConstructPorts();

        public IPort[] GetPorts()
        {
            return ConstructPorts();
        }
    }
}
