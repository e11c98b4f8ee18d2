using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Valneno.Communication.Manager
{
    /// <summary>
    /// The pipes and the instruments registered on them; a command for an instrument goes down
    /// the pipe it is registered on. Save writes the pipes into Config\Pipes.xml beside the program.
    /// </summary>
    public class PortManager
    {
        private static object _sync = new object();
        private static PortManager _instance = null;

        public NodeList pipes = new NodeList();

        private PortManager()
        {
        }

        public static PortManager GetInstance()
        {
            lock (_sync)
            {
                if (_instance == null)
                {
                    _instance = new PortManager();
                }
            }
            return _instance;
        }

        public void AddPipe(Pipe pipe, bool save)
        {
            lock (_sync)
            {
                pipes.Add(pipe);
            }
            if (save)
            {
                Save();
            }
        }

        public void RegisterInstrument(string pipeId, string instrumentId, bool save)
        {
            lock (_sync)
            {
                Pipe pipe = (Pipe)pipes[pipeId];
                if (pipe != null && !pipe.instruments.Contains(instrumentId))
                {
                    pipe.instruments.Add(instrumentId);
                }
            }
            if (save)
            {
                Save();
            }
        }

        /// <summary>
        /// Sends the command to the instrument and returns its reply; null when the instrument is
        /// on no pipe or no reply came.
        /// </summary>
        public object Send(string instrumentId, object command)
        {
            Pipe target = null;
            lock (_sync)
            {
                foreach (Pipe pipe in pipes)
                {
                    if (pipe.instruments.Contains(instrumentId))
                    {
                        target = pipe;
                    }
                }
            }
            return target == null ? null : target.Send(command);
        }

        /// <summary>
        /// Closes the pipe's bus; the next command sent on it opens it again.
        /// </summary>
        public void ClosePipe(string pipeId)
        {
            Pipe pipe;
            lock (_sync)
            {
                pipe = (Pipe)pipes[pipeId];
            }
            if (pipe != null)
            {
                pipe.Close();
            }
        }

        public void Save()
        {
            lock (_sync)
            {
                XmlDocument doc = new XmlDocument();
                doc.AppendChild(doc.CreateElement("Pipes"));
                foreach (Pipe pipe in pipes)
                {
                    doc.DocumentElement.AppendChild(pipe.ToXml(doc));
                }
                string folder = Path.Combine(Application.StartupPath, "Config");
                Directory.CreateDirectory(folder);
                doc.Save(Path.Combine(folder, "Pipes.xml"));
            }
        }
    }
}
