/*
 * Holds the shared instrument list in a single instance created on first request and writes it out
 * as XML. GetInstance and Save take the same static lock, so a save never overlaps creation of the
 * instance or another save. The list is null until something assigns it.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Valneno.Communication.Manager;

namespace Valneno.Instruments
{
    /// <summary>
    /// The known instruments; Save writes them into Config\Instruments.xml beside the program.
    /// </summary>
    public class InstrumentManager
    {
        private static object _sync = new object();
        private static InstrumentManager _instance = null;

        public NodeList instruments = null;

        private InstrumentManager()
        {
        }

        public static InstrumentManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new InstrumentManager();
                }
            }
            return _instance;
        }

        public void Save()
        {
            lock (_sync)
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("Instruments"));
                // A null list writes an empty Instruments element; each item is cast to
                // Instrument, so any other Node type in the list throws.
                foreach (Instrument inst in instruments ?? new NodeList())
                {
                    XmlElement element = doc.CreateElement("Instrument");
                    element.SetAttribute("id", inst.id);
                    element.SetAttribute("name", inst.name);
                    element.SetAttribute("address", inst.address.ToString());
                    element.SetAttribute("desc", inst.desc);
                    element.SetAttribute("type", inst.type);
                    doc.DocumentElement.AppendChild(element);
                }
                string folder = Path.Combine(Application.StartupPath, "Config");
                // Creates the Config folder when it is missing, so doc.Save does not fail for lack
                // of a directory.
                Directory.CreateDirectory(folder);
                doc.Save(Path.Combine(folder, "Instruments.xml"));
            }
        }
    }
}
