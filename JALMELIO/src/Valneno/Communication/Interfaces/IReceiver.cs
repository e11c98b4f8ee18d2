namespace Valneno.Communication.Interfaces
{
    /// <summary>
    /// A pipe's Receiver: gets the commands that arrive on the pipe when no sender waits for them.
    /// </summary>
    public interface IReceiver
    {
        void Receive(string pipeId, object data);
    }
}
