using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Valneno.Xml
{
    /// <summary>
    /// Settings the program changes, kept in Config\VarConfig.xml beside the program as
    /// &lt;item key="..." value="..."/&gt; elements.
    /// </summary>
    public static class VarConfig
    {
        private static object _sync = new object();
        private static XmlDocument _doc = null;

        private static string FilePath
        {
            get { return Path.Combine(Path.Combine(Application.StartupPath, "Config"), "VarConfig.xml"); }
        }

        /// <summary>
        /// The stored value of the key; string.Empty when the key is not there.
        /// </summary>
        public static string GetValue(string key)
        {
            lock (_sync)
            {
                XmlElement item = FuncFindItem(key);
                return item == null ? string.Empty : item.GetAttribute("value");
            }
        }

        /// <summary>
        /// Stores the value of the key (adding the key when it is not there) and writes the file.
        /// </summary>
        public static void SaveValue(string key, string value)
        {
            lock (_sync)
            {
                XmlElement item = FuncFindItem(key);
                if (item == null)
                {
                    item = _doc.CreateElement("item");
                    item.SetAttribute("key", key);
                    _doc.DocumentElement.AppendChild(item);
                }
                item.SetAttribute("value", value ?? string.Empty);
                _doc.Save(FilePath);
            }
        }

        private static XmlElement FuncFindItem(string key)
        {
            _doc = ConstConfig.FuncLoad(_doc, FilePath);
            foreach (XmlNode node in _doc.DocumentElement.ChildNodes)
            {
                XmlElement item = node as XmlElement;
                if (item != null && item.GetAttribute("key") == key)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
