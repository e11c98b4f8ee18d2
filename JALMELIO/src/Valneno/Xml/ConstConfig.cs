using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Valneno.Xml
{
    /// <summary>
    /// Fixed settings of this build (company, edition), kept in Config\ConstConfig.xml beside
    /// the program as &lt;item key="..." value="..."/&gt; elements.
    /// </summary>
    public static class ConstConfig
    {
        private static object _sync = new object();
        private static XmlDocument _doc = null;

        /// <summary>
        /// The stored value of the key; string.Empty when the key is not there.
        /// </summary>
        public static string GetValue(string key)
        {
            lock (_sync)
            {
                _doc = FuncLoad(_doc, Path.Combine(Path.Combine(Application.StartupPath, "Config"), "ConstConfig.xml"));
                foreach (XmlNode node in _doc.DocumentElement.ChildNodes)
                {
                    XmlElement item = node as XmlElement;
                    if (item != null && item.GetAttribute("key") == key)
                    {
                        return item.GetAttribute("value");
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Loads the file once; a missing file gives an empty document.
        /// </summary>
        internal static XmlDocument FuncLoad(XmlDocument doc, string path)
        {
            if (doc != null)
            {
                return doc;
            }
            doc = new XmlDocument();
            if (File.Exists(path))
            {
                doc.Load(path);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                doc.AppendChild(doc.CreateElement("config"));
            }
            return doc;
        }
    }
}
