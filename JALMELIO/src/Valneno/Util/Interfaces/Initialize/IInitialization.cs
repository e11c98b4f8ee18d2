namespace Valneno.Util.Interfaces.Initialize
{
    /// <summary>
    /// A manager that loads its data (from the database) when the program starts.
    /// </summary>
    public interface IInitialization
    {
        void Initialize();
    }
}
