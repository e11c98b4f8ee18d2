using System.Collections.Generic;
using System.Xml;

namespace Valneno.Communication.Manager
{
    /// <summary>
    /// A configuration node of a pipe: the class it configures (id), its role (name), an optional
    /// value, its settings (key and value) and its child nodes.
    /// </summary>
    public class Property : Node
    {
        public string value;
        public NodeList properties = new NodeList();
        private Dictionary<string, string> _settings = new Dictionary<string, string>();

        public Property(string id, string name)
        {
            this.id = id;
            this.name = name;
        }

        public Property(string id, string name, string value) : this(id, name)
        {
            this.value = value;
        }

        public void SetProperty(string key, string value)
        {
            _settings[key] = value;
        }

        /// <summary>
        /// The setting's value; null when it is not set.
        /// </summary>
        public string GetProperty(string key)
        {
            string value;
            return _settings.TryGetValue(key, out value) ? value : null;
        }

        public void AddProperty(Property property)
        {
            properties.Add(property);
        }

        public XmlElement ToXml(XmlDocument doc)
        {
            XmlElement element = doc.CreateElement("Property");
            element.SetAttribute("id", id);
            element.SetAttribute("name", name);
            if (value != null)
            {
                element.SetAttribute("value", value);
            }
            foreach (KeyValuePair<string, string> setting in _settings)
            {
                XmlElement item = doc.CreateElement("Set");
                item.SetAttribute("key", setting.Key);
                item.SetAttribute("value", setting.Value);
                element.AppendChild(item);
            }
            foreach (Property child in properties)
            {
                element.AppendChild(child.ToXml(doc));
            }
            return element;
        }
    }
}
