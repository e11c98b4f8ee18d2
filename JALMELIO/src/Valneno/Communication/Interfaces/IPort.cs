using Valneno.Communication.Manager;

namespace Valneno.Communication.Interfaces
{
    /// <summary>
    /// One layer of a pipe: the bus at the bottom, the protocol's ports above it, the pipe on top.
    /// Send goes down and returns the reply as this layer reads it (null when none came);
    /// Receive comes up with what no sender waits for.
    /// </summary>
    public interface IPort
    {
        IPort Lower { get; set; }
        IPort Upper { get; set; }
        void Init(Property config);
        object Send(object data);
        void Receive(object data);
    }
}
