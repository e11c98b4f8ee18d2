namespace Valneno.Communication.Protocols
{
    /// <summary>
    /// An instrument protocol: its name and the parser that lists its ports.
    /// </summary>
    public abstract class Protocol
    {
        public abstract string FriendlyName { get; }

        protected abstract Parser ConstructParser();

        public Parser GetParser()
        {
            return ConstructParser();
        }
    }
}
