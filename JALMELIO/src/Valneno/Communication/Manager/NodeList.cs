/*
 * Finds configuration entries by id: the string indexer returns the first node with that id, or
 * null, and Contains tests for that null.
 */
using System.Collections.Generic;

namespace Valneno.Communication.Manager
{
    /// <summary>
    /// Configuration entries, found by id.
    /// </summary>
    public class NodeList : List<Node>
    {
        public bool Contains(string id)
        {
            return this[id] != null;
        }

        public Node this[string id]
        {
            get { return this.Find(delegate (Node node) { return node.id == id; }); }
        }
    }
}
