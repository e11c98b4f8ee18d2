using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using Valneno.Communication.Buses;
using Valneno.Communication.Interfaces;
using Valneno.Communication.Protocols;

namespace Valneno.Communication.Manager
{
    /// <summary>
    /// One line to instruments: its bus (impBus) and protocol (impProtocol) are named by class, and
    /// its properties configure them: the bus's node (id impBus), the protocol's node (id
    /// impProtocol) holding a node per port (id = the port's class) and the "Receiver" node whose
    /// value names the class that gets what no sender waits for. The pipe is built from these names
    /// when it is first used, and sits on top of its ports.
    /// </summary>
    public class Pipe : Node, IPort
    {
        public bool autoConnect;
        public bool autoReConnect;
        public bool valid;
        public string impBus;
        public string impProtocol;
        public NodeList properties = new NodeList();
        public List<string> instruments = new List<string>();

        private object _sync = new object();
        private CommBus _bus = null;
        private IReceiver _receiver = null;

        public IPort Lower { get; set; }
        public IPort Upper { get; set; }

        public void AddProperty(Property property)
        {
            properties.Add(property);
        }

        /// <summary>
        /// Builds the bus, the protocol's ports and the receiver from the configuration and opens the bus.
        /// </summary>
        public void Open()
        {
            lock (_sync)
            {
                if (_bus != null)
                {
                    return;
                }
                CommBus bus = (CommBus)FuncCreate(impBus);
                bus.Init((Property)properties[impBus]);
                Property protocolConfig = (Property)properties[impProtocol];
                Protocol protocol = (Protocol)FuncCreate(impProtocol);
                IPort lower = bus;
                foreach (IPort port in protocol.GetParser().GetPorts())
                {
                    port.Init(protocolConfig == null ? null : (Property)protocolConfig.properties[port.GetType().FullName]);
                    port.Lower = lower;
                    lower.Upper = port;
                    lower = port;
                }
                lower.Upper = this;
                this.Lower = lower;
                Property receiverConfig = protocolConfig == null ? null : (Property)protocolConfig.properties["Receiver"];
                _receiver = receiverConfig == null ? null : FuncCreate(receiverConfig.value) as IReceiver;
                bus.Open();
                _bus = bus;
            }
        }

        public void Close()
        {
            lock (_sync)
            {
                if (_bus != null)
                {
                    _bus.Close();
                    _bus = null;
                }
            }
        }

        public void Init(Property config)
        {
        }

        /// <summary>
        /// Sends down the ports (opening the pipe first) and returns the reply.
        /// </summary>
        public object Send(object data)
        {
            Open();
            return Lower.Send(data);
        }

        public void Receive(object data)
        {
            if (_receiver != null)
            {
                _receiver.Receive(id, data);
            }
        }

        public XmlElement ToXml(XmlDocument doc)
        {
            XmlElement element = doc.CreateElement("Pipe");
            element.SetAttribute("id", id);
            element.SetAttribute("name", name);
            element.SetAttribute("autoConnect", autoConnect.ToString());
            element.SetAttribute("autoReConnect", autoReConnect.ToString());
            element.SetAttribute("valid", valid.ToString());
            element.SetAttribute("impBus", impBus);
            element.SetAttribute("impProtocol", impProtocol);
            foreach (Property property in properties)
            {
                element.AppendChild(property.ToXml(doc));
            }
            foreach (string instrument in instruments)
            {
                XmlElement item = doc.CreateElement("Instrument");
                item.SetAttribute("id", instrument);
                element.AppendChild(item);
            }
            return element;
        }

        /// <summary>
        /// An object of the named class from the loaded assemblies: its GetInstance() when it is a
        /// singleton, else a new one.
        /// </summary>
        public static object FuncCreate(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                if (type != null)
                {
                    MethodInfo getInstance = type.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                    return getInstance != null ? getInstance.Invoke(null, null) : Activator.CreateInstance(type, true);
                }
            }
            throw new TypeLoadException(typeName);
        }
    }
}
