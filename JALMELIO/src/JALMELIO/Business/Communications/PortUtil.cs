/*
 * Sets up one serial meter connection for a port id, once per id. It builds a Pipe whose link
 * config uses SPCommBus on that port at 9600 baud. Its protocol config nests router, sync, command
 * and receiver settings, and the pipe is handed to PortManager. It then creates an XTMeter
 * Instrument for that pipe in InstrumentManager and registers it against the pipe. Both managers
 * are saved last. If a pipe with the same id already exists, nothing is built, registered or
 * saved.
 */
using System;
using JALMELIO.Business.Commons;
using Valneno.Communication.Manager;
using Valneno.Instruments;
using Valneno.Xml;

namespace JALMELIO.Business.Communications
{
    public class PortUtil
    {
        public static void FuncAddPipes(string pipeId)
        {
            PortManager portManager = PortManager.GetInstance();
            // The duplicate check looks only at pipes. An id already present skips the instrument
            // creation and both saves as well.
            if (!portManager.pipes.Contains(pipeId))//不重复添加一样的管道
            {
                Pipe pipe = new Pipe();
                pipe.id = pipeId;
                pipe.name = pipeId;
                pipe.autoConnect = false;
                pipe.autoReConnect = false;
                pipe.valid = true;
                
                // Bus and protocol are named by full type-name strings. The config Property
                // objects below carry the same strings.
                pipe.impBus = "Valneno.Communication.Buses.SPCommBus";
                pipe.impProtocol = "Valneno.Business.Communications.XTMeters.XTMeterProtocol";

                Property linkConfig = new Property("Valneno.Communication.Buses.SPCommBus", "LinkConfig");
                linkConfig.SetProperty(Valneno.Communication.Buses.CommBus.PropertyName_Port, pipeId);
                linkConfig.SetProperty(Valneno.Communication.Buses.CommBus.PropertyName_Baud, "9600");

                Property protocolConfig = new Property("Valneno.Business.Communications.XTMeters.XTMeterProtocol", "Protocol");

                Property routerPortConfig = new Property("Valneno.Communication.Ports.ValnenoPorts.ValnenoRouterPort", "Valneno.Communication.Ports.ValnenoPorts.ValnenoRouterPort");
                routerPortConfig.SetProperty("address", "0x20");
                Property syncPortConfig = new Property("Valneno.Communication.Ports.SyncPorts.SyncPort", "Valneno.Communication.Ports.SyncPorts.SyncPort");
                // All settings are stored as strings, so the timeout and try count are converted
                // with ToString.
                syncPortConfig.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_Timeout, 3000.ToString());
                syncPortConfig.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_TryTimes, 1.ToString());
                syncPortConfig.SetProperty(Valneno.Communication.Ports.SyncPorts.SyncPort.PropertyName_Unique, "True");

                Property commandPortConfig = new Property("Valneno.Communication.Commands.CommandPort", "Valneno.Communication.Commands.CommandPort");
                commandPortConfig.SetProperty("convert", "Valneno.Communication.Converter.BracketDataConverter");
                commandPortConfig.SetProperty("manager", "Valneno.Communication.Commands.Config.CommandManager");
                
                Property receiverConfig = new Property("Receiver", "Receiver", "JALMELIO.Business.Runtimes.Runtimer");


                // The four port settings nest inside the protocol config. Only the link and
                // protocol configs attach directly to the pipe.
                protocolConfig.AddProperty(routerPortConfig);
                protocolConfig.AddProperty(syncPortConfig);
                protocolConfig.AddProperty(commandPortConfig);
                protocolConfig.AddProperty(receiverConfig);
                pipe.AddProperty(linkConfig);
                pipe.AddProperty(protocolConfig);


                portManager.AddPipe(pipe, false);

                //增加仪器对象
                String instId = Consts.XTInst + pipe.id;


                //为该设备，自动创建一个仪器对象。
                InstrumentManager instrumentManager = InstrumentManager.GetInstance();
                // Guards a null list so that the Add below has a list to add to.
                if (instrumentManager.instruments == null)
                {
                    instrumentManager.instruments = new NodeList();
                }
                Instrument inst = new Instrument();
                inst.id = instId;
                inst.address = 16;
                inst.name = inst.id;
                inst.desc = "";
                inst.type = "XTMeter";
                instrumentManager.instruments.Add(inst);


                // Runs after AddPipe and after the instrument is in the list, so both ids it links
                // already exist.
                portManager.RegisterInstrument(pipeId, instId, false);


                // Saving happens only on the new-pipe path, after the pipe, the instrument and
                // their registration are all in place.
                portManager.Save();
                instrumentManager.Save();
            }
        }
    }
}
