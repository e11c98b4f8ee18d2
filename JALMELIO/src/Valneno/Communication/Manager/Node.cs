namespace Valneno.Communication.Manager
{
    /// <summary>
    /// An entry of the communication configuration, named by its id.
    /// </summary>
    public class Node
    {
        public string id;
        public string name;
    }
}
